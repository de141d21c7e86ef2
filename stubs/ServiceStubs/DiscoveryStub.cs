// Stand-in: not the real discovery service. An in-memory registry, written from the calls that
// PocketDiscoveryImplService in src/ makes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace PowerPointCtrl2.Stubs {
  /// <summary>
  /// Holds services as fields by name (tagId, uuId, name, type, protocol, descriptionUrl,
  /// serviceUrl) and finds them by "kind:value".
  /// </summary>
  public class DiscoveryStub : SoapStub {
    private static readonly string[] Kinds = { "name", "tagId", "uuId", "type" };
    private List<Dictionary<string, string>> services = new List<Dictionary<string, string>>();

    public DiscoveryStub(int port) : base(port, "pocketDiscoveryService") {
    }

    protected override object Call(string operation, Dictionary<string, string> args) {
      switch (operation) {
        case "registerDiscoveryService":
          args["name"] = "pocketDiscoveryService";
          goto case "registerService";
        case "registerService":
          if (args.ContainsKey("url")) {
            args["serviceUrl"] = args["url"];
          }
          this.services.Add(args);
          return true;
        case "getService":
          List<Dictionary<string, string>> found = this.Find(args["searchString"]);
          if (found == null) {
            return "Error: Unknown service protocol";
          }
          if (found.Count == 0) {
            return "No matching services";
          }
          return string.Join(" ", found.Select(s => Field(s, "serviceUrl") + " " + Field(s, "uuId")));
        case "removeService":
          found = this.Find(args["removeString"]) ?? new List<Dictionary<string, string>>();
          this.services.RemoveAll(found.Contains);
          return found.Count > 0;
      }
      return null;
    }

    /// <summary>
    /// The services whose field kind is value, or null when kind is none that can be searched.
    /// </summary>
    private List<Dictionary<string, string>> Find(string query) {
      string[] parts = query.Split(new char[] { ':' }, 2);
      if (parts.Length < 2 || !Kinds.Contains(parts[0])) {
        return null;
      }
      return this.services.Where(s => Field(s, parts[0]) == parts[1]).ToList();
    }

    private static string Field(Dictionary<string, string> service, string field) {
      string value;
      return service.TryGetValue(field, out value) ? value : "";
    }
  }
}
