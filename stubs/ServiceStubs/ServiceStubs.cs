// Stand-ins for the services that Shared PPT Control talks to, which can't be had here: one
// discovery service and the slideshow services it lists, all on 127.0.0.1.
// Usage: ServiceStubs.exe [discoveryPort [slideshowPort ...]] (default: 8080 8081 8082).
using System;
using System.Linq;
using System.Threading;
using PowerPointCtrl2.DiscoveryService;

namespace PowerPointCtrl2.Stubs {
  public static class ServiceStubs {
    public static void Main(string[] args) {
      int[] ports = args.Length > 0 ? args.Select(int.Parse).ToArray() : new int[] { 8080, 8081, 8082 };
      Start(ports[0], ports.Skip(1).ToArray());
      Thread.Sleep(Timeout.Infinite);
    }

    /// <summary>
    /// Starts a discovery stand-in and a slideshow stand-in on each of slideshowPorts, registered in
    /// it as slideShowService through the program's own proxy.
    /// </summary>
    public static SlideshowStub[] Start(int discoveryPort, params int[] slideshowPorts) {
      DiscoveryStub discovery = new DiscoveryStub(discoveryPort);
      Console.WriteLine("discovery service: " + discovery.Url);
      PocketDiscoveryImplService proxy = new PocketDiscoveryImplService();
      proxy.Url = discovery.Url;
      SlideshowStub[] slideshows = slideshowPorts.Select(port => new SlideshowStub(port)).ToArray();
      foreach (SlideshowStub slideshow in slideshows) {
        proxy.registerService("tag" + slideshow.Port, "uuid" + slideshow.Port, "slideShowService", "slideshow",
          "soap", slideshow.Url + "?wsdl", slideshow.Url);
        Console.WriteLine("slideshow service: " + slideshow.Url);
      }
      return slideshows;
    }
  }
}
