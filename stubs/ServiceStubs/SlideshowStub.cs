// Stand-in: not the real slideshow service, nor the presentation program it drives. It keeps
// whether a show runs and its current slide, written from the calls SlideshowImplService in src/
// makes.
using System;
using System.Collections.Generic;

namespace PowerPointCtrl2.Stubs {
  public class SlideshowStub : SoapStub {
    public SlideshowStub(int port) : base(port, "slideshowService") {
    }

    public bool Running { get; private set; }

    public int Slide { get; private set; }

    protected override object Call(string operation, Dictionary<string, string> args) {
      switch (operation) {
        case "startSlideshow":
          this.Running = true;
          this.Slide = 1;
          break;
        case "stopSlideshow":
          this.Running = false;
          break;
        case "nextSlide":
          if (this.Running) {
            this.Slide++;
          }
          break;
        case "previousSlide":
          if (this.Running && this.Slide > 1) {
            this.Slide--;
          }
          break;
      }
      Console.WriteLine("slideshow " + this.Port + ": slide " + this.Slide + ", " + (this.Running ? "running" : "stopped"));
      return null;
    }
  }
}
