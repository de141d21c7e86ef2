// Stand-in: not the real SOAP server. A minimal SOAP 1.1 RPC/encoded endpoint over HTTP, written
// from the client proxies in src/, on which the discovery and slideshow stand-ins are built.
using System;
using System.Collections.Generic;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace PowerPointCtrl2.Stubs {
  /// <summary>
  /// Serves one service at http://127.0.0.1:port/axis/services/name: each POST is answered by Call,
  /// with the operation's name and its parameters by name.
  /// </summary>
  public abstract class SoapStub {
    private const string Envelope = "http://schemas.xmlsoap.org/soap/envelope/";
    private HttpListener listener = new HttpListener();

    protected SoapStub(int port, string name) {
      this.Port = port;
      this.Url = "http://127.0.0.1:" + port + "/axis/services/" + name;
      this.listener.Prefixes.Add(this.Url + "/");
      this.listener.Start();
      Thread thread = new Thread(this.Serve);
      thread.IsBackground = true;
      thread.Start();
    }

    public int Port { get; private set; }

    public string Url { get; private set; }

    /// <summary>
    /// Answers one operation: a string or a bool goes back as its Return element, null as an empty
    /// response.
    /// </summary>
    protected abstract object Call(string operation, Dictionary<string, string> args);

    private void Serve() {
      while (true) {
        HttpListenerContext context = this.listener.GetContext();
        XmlDocument request = new XmlDocument();
        request.Load(context.Request.InputStream);
        XmlElement operation = (XmlElement)request.SelectSingleNode("/*/*[local-name()='Body']/*");
        Dictionary<string, string> args = new Dictionary<string, string>();
        foreach (XmlNode node in operation.SelectNodes("*")) {
          args[node.LocalName] = node.InnerText;
        }
        object result = this.Call(operation.LocalName, args);
        string value = "";
        if (result != null) {
          value = "<" + operation.LocalName + "Return xsi:type=\"xsd:" + (result is bool ? "boolean" : "string")
            + "\">" + SecurityElement.Escape(result is bool ? result.ToString().ToLower() : (string)result)
            + "</" + operation.LocalName + "Return>";
        }
        byte[] body = new UTF8Encoding(false).GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>"
          + "<soapenv:Envelope xmlns:soapenv=\"" + Envelope + "\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\""
          + " xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"><soapenv:Body>"
          + "<ns:" + operation.LocalName + "Response xmlns:ns=\"" + operation.NamespaceURI + "\""
          + " soapenv:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\">" + value
          + "</ns:" + operation.LocalName + "Response></soapenv:Body></soapenv:Envelope>");
        context.Response.ContentType = "text/xml; charset=utf-8";
        context.Response.ContentLength64 = body.Length;
        context.Response.OutputStream.Write(body, 0, body.Length);
        context.Response.Close();
      }
    }
  }
}
