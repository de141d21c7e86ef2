/*
 * SOAP RPC client for a slideshow service with four operations: start, stop, next and previous.
 * None of them takes arguments or returns a value. Each synchronous method sends an empty argument
 * array through Invoke and blocks until the call finishes. Each Begin/End pair does the same
 * asynchronously, with End rethrowing any failure. SlideshowServiceWrapper replaces the
 * constructor's default Url with a discovered service URL.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace PowerPointCtrl2.SlideshowService {

  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [WebServiceBindingAttribute(Name = "slideshowServiceSoapBinding", Namespace = "http://203.0.113.10:8080/axis/services/slideshowService")]
  public class SlideshowImplService : System.Web.Services.Protocols.SoapHttpClientProtocol {
    public SlideshowImplService() {
      // This is only a default; every call goes to whatever Url holds when it is made.
      this.Url = "http://203.0.113.10:8080/axis/services/slideshowService";
    }
    [SoapRpcMethodAttribute("", RequestNamespace = "http://osgi.example", ResponseNamespace = "http://203.0.113.10:8080/axis/services/slideshowService")]
    public void startSlideshow() {
      // The reply carries no value, so the returned array is discarded; errors reach the caller as
      // exceptions, which Form1 catches per service.
      this.Invoke("startSlideshow", new object[0]);
    }

    public System.IAsyncResult BeginstartSlideshow(System.AsyncCallback callback, object asyncState) {
      return this.BeginInvoke("startSlideshow", new object[0], callback, asyncState);
    }

    public void EndstartSlideshow(System.IAsyncResult asyncResult) {
      // Waits for the call begun by BeginstartSlideshow if it is still running.
      this.EndInvoke(asyncResult);

    }
    [SoapRpcMethodAttribute("", RequestNamespace = "http://osgi.example", ResponseNamespace = "http://203.0.113.10:8080/axis/services/slideshowService")]
    public void stopSlideshow() {
      this.Invoke("stopSlideshow", new object[0]);
    }

    public System.IAsyncResult BeginstopSlideshow(System.AsyncCallback callback, object asyncState) {
      return this.BeginInvoke("stopSlideshow", new object[0], callback, asyncState);
    }

    public void EndstopSlideshow(System.IAsyncResult asyncResult) {
      this.EndInvoke(asyncResult);
    }

    [SoapRpcMethodAttribute("", RequestNamespace = "http://osgi.example", ResponseNamespace = "http://203.0.113.10:8080/axis/services/slideshowService")]
    public void nextSlide() {
      this.Invoke("nextSlide", new object[0]);
    }

    public System.IAsyncResult BeginnextSlide(System.AsyncCallback callback, object asyncState) {
      return this.BeginInvoke("nextSlide", new object[0], callback, asyncState);
    }

    public void EndnextSlide(System.IAsyncResult asyncResult) {
      this.EndInvoke(asyncResult);
    }
    [SoapRpcMethodAttribute("", RequestNamespace = "http://osgi.example", ResponseNamespace = "http://203.0.113.10:8080/axis/services/slideshowService")]
    public void previousSlide() {
      this.Invoke("previousSlide", new object[0]);
    }

    public System.IAsyncResult BeginpreviousSlide(System.AsyncCallback callback, object asyncState) {
      return this.BeginInvoke("previousSlide", new object[0], callback, asyncState);
    }

    public void EndpreviousSlide(System.IAsyncResult asyncResult) {
      this.EndInvoke(asyncResult);
    }
  }
}
