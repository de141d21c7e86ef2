/*
 * Client proxy for a SOAP RPC discovery service. Each public method packs its arguments into an
 * object array, passes them with an operation name to the inherited Invoke or BeginInvoke, and
 * casts the first returned item to the result type. Synchronous calls block until the reply
 * arrives. Each Begin method starts the same request, and its matching End method must be given
 * the returned IAsyncResult to collect the value or any error. The only state is the inherited
 * Url, which the constructor sets to a default and Form1 replaces from its text box before each
 * search.
 */
using System;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.ComponentModel;

namespace PowerPointCtrl2.DiscoveryService {

  /// <summary>
  /// The binding attribute ties the class to the service's SOAP binding, and DebuggerStepThrough
  /// makes the debugger step over these methods rather than into them.
  /// </summary>
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [WebServiceBindingAttribute(Name = "pocketDiscoveryServiceSoapBinding", Namespace = "http://127.0.0.1:8080/axis/services/pocketDiscoveryService")]
  public class PocketDiscoveryImplService : System.Web.Services.Protocols.SoapHttpClientProtocol {
    public PocketDiscoveryImplService() {
      // This is only a default: every call goes to whatever Url holds at call time, so setting Url
      // later redirects all following calls.
      this.Url = "http://127.0.0.1:8080/axis/services/pocketDiscoveryService";
    }
    [return: SoapElement("registerDiscoveryServiceReturn")]
    [SoapRpcMethodAttribute("", RequestNamespace = "http://127.0.0.1:8080/axis/services/pocketDiscoveryService", ResponseNamespace = "http://127.0.0.1:8080/axis/services/pocketDiscoveryService")]
    public bool registerDiscoveryService(string url) {
      // results[0] is the reply's return element, and unboxing it to bool throws if the reply
      // carries no value.
      object[] results = this.Invoke("registerDiscoveryService", new object[] {
            url});
      return ((bool)(results[0]));
    }

    public System.IAsyncResult BeginregisterDiscoveryService(string url, System.AsyncCallback callback, object asyncState) {
      return this.BeginInvoke("registerDiscoveryService", new object[] {
            url}, callback, asyncState);
    }

    /// <summary>
    /// Must be given the IAsyncResult from BeginregisterDiscoveryService; EndInvoke waits for the
    /// call to complete if it is still running and rethrows any failure.
    /// </summary>
    public bool EndregisterDiscoveryService(System.IAsyncResult asyncResult) {
      object[] results = this.EndInvoke(asyncResult);
      return ((bool)(results[0]));
    }

    [return: SoapElement("registerServiceReturn")]
    [SoapRpcMethodAttribute("", RequestNamespace = "http://127.0.0.1:8080/axis/services/pocketDiscoveryService", ResponseNamespace = "http://127.0.0.1:8080/axis/services/pocketDiscoveryService")]
    public bool registerService(string tagId, string url) {
      object[] results = this.Invoke("registerService", new object[] {
            tagId,
            url});
      return ((bool)(results[0]));
    }

    public System.IAsyncResult BeginregisterService(string tagId, string url, System.AsyncCallback callback, object asyncState) {
      return this.BeginInvoke("registerService", new object[] {
            tagId,
            url}, callback, asyncState);
    }

    public bool EndregisterService(System.IAsyncResult asyncResult) {
      object[] results = this.EndInvoke(asyncResult);
      return ((bool)(results[0]));
    }

    [return: SoapElement("registerServiceReturn")]
    [System.Web.Services.WebMethodAttribute(MessageName = "registerService1")]
    [SoapRpcMethodAttribute("", RequestNamespace = "http://127.0.0.1:8080/axis/services/pocketDiscoveryService", ResponseNamespace = "http://127.0.0.1:8080/axis/services/pocketDiscoveryService")]
    public bool registerService(string url) {
      // Invoke is given "registerService1", the MessageName set above, rather than the C# name, so
      // this one-argument overload goes out as its own operation; the two names must stay equal.
      object[] results = this.Invoke("registerService1", new object[] {
            url});
      return ((bool)(results[0]));
    }

    public System.IAsyncResult BeginregisterService1(string url, System.AsyncCallback callback, object asyncState) {
      return this.BeginInvoke("registerService1", new object[] {
            url}, callback, asyncState);
    }

    public bool EndregisterService1(System.IAsyncResult asyncResult) {
      object[] results = this.EndInvoke(asyncResult);
      return ((bool)(results[0]));
    }

    [return: SoapElement("registerServiceReturn")]
    [System.Web.Services.WebMethodAttribute(MessageName = "registerService2")]
    [SoapRpcMethodAttribute("", RequestNamespace = "http://127.0.0.1:8080/axis/services/pocketDiscoveryService", ResponseNamespace = "http://127.0.0.1:8080/axis/services/pocketDiscoveryService")]
    public bool registerService(
      string tagId,
      string uuId,
      string name,
      string type,
      string protocol,
      string descriptionUrl,
      string serviceUrl) {
      // The seven strings go out in exactly this order as the parameters of the registerService2
      // operation.
      object[] results = this.Invoke("registerService2", new object[] {
            tagId,
            uuId,
            name,
            type,
            protocol,
            descriptionUrl,
            serviceUrl});
      return ((bool)(results[0]));
    }

    public System.IAsyncResult BeginregisterService2(
      string tagId,
      string uuId,
      string name,
      string type,
      string protocol,
      string descriptionUrl,
      string serviceUrl,
      System.AsyncCallback callback,
      object asyncState) {
      return this.BeginInvoke("registerService2", new object[] {
            tagId,
            uuId,
            name,
            type,
            protocol,
            descriptionUrl,
            serviceUrl}, callback, asyncState);
    }

    public bool EndregisterService2(System.IAsyncResult asyncResult) {
      object[] results = this.EndInvoke(asyncResult);
      return ((bool)(results[0]));
    }

    [return: SoapElement("getServiceReturn")]
    [SoapRpcMethodAttribute("", RequestNamespace = "http://127.0.0.1:8080/axis/services/pocketDiscoveryService", ResponseNamespace = "http://127.0.0.1:8080/axis/services/pocketDiscoveryService")]
    public string getService(string searchString) {
      // Returns the raw reply string; Form1 parses it as space-separated pairs and treats two
      // fixed texts as no results.
      object[] results = this.Invoke("getService", new object[] {
            searchString});
      return ((string)(results[0]));
    }

    public System.IAsyncResult BegingetService(string searchString, System.AsyncCallback callback, object asyncState) {
      return this.BeginInvoke("getService", new object[] {
            searchString}, callback, asyncState);
    }

    public string EndgetService(System.IAsyncResult asyncResult) {
      object[] results = this.EndInvoke(asyncResult);
      return ((string)(results[0]));
    }

    [return: SoapElement("removeServiceReturn")]
    [SoapRpcMethodAttribute("", RequestNamespace = "http://127.0.0.1:8080/axis/services/pocketDiscoveryService", ResponseNamespace = "http://127.0.0.1:8080/axis/services/pocketDiscoveryService")]
    public bool removeService(string removeString) {
      // A SOAP fault from the server surfaces here as an exception, not as false.
      object[] results = this.Invoke("removeService", new object[] {
            removeString});
      return ((bool)(results[0]));
    }

    public System.IAsyncResult BeginremoveService(string removeString, System.AsyncCallback callback, object asyncState) {
      return this.BeginInvoke("removeService", new object[] {
            removeString}, callback, asyncState);
    }

    public bool EndremoveService(System.IAsyncResult asyncResult) {
      object[] results = this.EndInvoke(asyncResult);
      return ((bool)(results[0]));
    }
  }
}
