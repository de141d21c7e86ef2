/*
 * Drives a handheld form that finds slideshow services through the discovery client and sends each
 * slide command to every service the user has picked. A search saves the typed discovery URL to a
 * file, queries for slideshow services, and fills the left list with their URLs as plain strings.
 * Moving an entry right wraps it in a SlideshowServiceWrapper that holds its own proxy. The left
 * list always holds strings and the right list holds wrappers, and the casts in the move, menu and
 * control handlers rely on that split.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PowerPointCtrl2 {
  /// <summary>
  /// Pairs one slideshow proxy with its URL; ToString gives the URL, so the list box shows it and
  /// error messages can name the failing service.
  /// </summary>
  class SlideshowServiceWrapper {
    private String url;
    private SlideshowService.SlideshowImplService proxy;

    public SlideshowServiceWrapper(string url) {
      this.url = url;
      this.proxy = new SlideshowService.SlideshowImplService();
      this.proxy.Url = url;
    }

    public void PreviousSlide() {
      this.proxy.previousSlide();
    }

    public void NextSlide() {
      this.proxy.nextSlide();
    }

    public void StartSlideShow() {
      this.proxy.startSlideshow();
    }

    public void StopSlideShow() {
      this.proxy.stopSlideshow();
    }

    override public string ToString() {
      return this.url;
    }
  }

  public partial class Form1 : Form {
    private DiscoveryService.PocketDiscoveryImplService discoveryService;
    /// <summary>
    /// The field initializer runs before the constructor body, so the file helper is ready when the
    /// constructor reads the saved URL.
    /// </summary>
    private FileAccess urlFile = new FileAccess();

    public Form1() {
      InitializeComponent();
      this.discoveryService = new DiscoveryService.PocketDiscoveryImplService();

      // Checking Exists first means a missing file produces no error box, and a null read leaves
      // the designer's default URL in place.
      String url = this.urlFile.Exists() ? this.urlFile.ReadLineAndClose() : null;
      if (url != null) {
        this.dsUrl.Text = url;
      }
    }

    private String[] searchForPPTServices() {
      try {
        // The URL is read from the text box on every search, so an edited URL applies without a
        // restart.
        this.discoveryService.Url = this.dsUrl.Text;
        this.searchButton.Text = "Searching...";
        this.searchButton.Enabled = false;
        String foundServices = this.discoveryService.getService("name:slideShowService");
        this.searchButton.Text = "Search";
        this.searchButton.Enabled = true;
        if (!"No matching services".Equals(foundServices)
            && !"Error: Unknown service protocol".Equals(foundServices)
            && foundServices != null && foundServices.Length > 0) {
          // The reply is read as space-separated pairs, and only the first item of each pair is
          // kept. For "a x b y", it yields ["a", "b"].
          // Trailing spaces are dropped, and with an odd count the last item still gets its slot.
          String[] splitted = foundServices.TrimEnd(' ').Split(' ');
          // Five items give (5 + 1) / 2 = 3 slots, filled from indices 0, 2 and 4.
          String[] resultArray = new string[(splitted.Length + 1) / 2];
          for (int i = 0; i < splitted.Length; i += 2) {
            resultArray[i / 2] = splitted[i];
          }
          return resultArray;
        } else {
          return new String[0];
        }
      } catch (Exception exc) {
        // The button is restored here as well, because the failing call may have thrown before the
        // reset above ran.
        MessageBox.Show("Could not search for ppt services");
        MessageBox.Show(exc.Message);
        MessageBox.Show(exc.StackTrace);
        this.searchButton.Text = "Search";
        this.searchButton.Enabled = true;
        return new String[0];
      }

    }

    private void searchButton_Click(object sender, EventArgs e) {
      // The URL is saved before the search, so it is kept even if the search then fails.
      this.urlFile.WriteLineAndClose(this.dsUrl.Text);
      this.availableServices.Items.Clear();
      // Clearing the right list too drops every chosen service and its proxy, so a new search
      // starts the selection over.
      this.synchronizedServices.Items.Clear();
      String[] pptServices = searchForPPTServices();
      foreach (String servicePath in pptServices) {
        this.availableServices.Items.Add(servicePath);
      }
    }

    private void moveRight_Click(object sender, EventArgs e) {
      String servicePath = (String)this.availableServices.SelectedItem;
      if (servicePath != null) {
        this.synchronizedServices.Items.Add(new SlideshowServiceWrapper(servicePath));
        this.availableServices.Items.Remove(this.availableServices.SelectedItem);
      }
    }

    private void moveLeft_Click(object sender, EventArgs e) {
      SlideshowServiceWrapper slideshowService = (SlideshowServiceWrapper)this.synchronizedServices.SelectedItem;
      if (slideshowService != null) {
        // Only the URL string goes back, which keeps the left list string-only.
        this.availableServices.Items.Add(slideshowService.ToString());
        this.synchronizedServices.Items.Remove(this.synchronizedServices.SelectedItem);
      }
    }

    private void nextButton_Click(object sender, EventArgs e) {
      // Calls run one by one on the UI thread; a service that fails is shown in a message box, and
      // the remaining services are still reached.
      foreach (SlideshowServiceWrapper s in this.synchronizedServices.Items) {
        try {
          s.NextSlide();
        } catch (Exception exc) {
          MessageBox.Show(s + ": " + exc.Message);
        }
      }
    }

    private void previousButton_Click(object sender, EventArgs e) {
      foreach (SlideshowServiceWrapper s in this.synchronizedServices.Items) {
        try {
          s.PreviousSlide();
        } catch (Exception exc) {
          MessageBox.Show(s + ": " + exc.Message);
        }
      }
    }

    private void startButton_Click(object sender, EventArgs e) {
      foreach (SlideshowServiceWrapper s in this.synchronizedServices.Items) {
        try {
          s.StartSlideShow();
        } catch (Exception exc) {
          MessageBox.Show(s + ": " + exc.Message);
        }
      }
    }

    private void stopButton_Click(object sender, EventArgs e) {
      foreach (SlideshowServiceWrapper s in this.synchronizedServices.Items) {
        try {
          s.StopSlideShow();
        } catch (Exception exc) {
          MessageBox.Show(s + ": " + exc.Message);
        }
      }
    }

    private void menuItem1_Click(object sender, EventArgs e) {
      String servicePath = (String)this.availableServices.SelectedItem;
      if (servicePath != null) {
        MessageBox.Show(servicePath);
      }
    }

    private void menuItem2_Click(object sender, EventArgs e) {
      SlideshowServiceWrapper slideshowService = (SlideshowServiceWrapper)this.synchronizedServices.SelectedItem;
      if (slideshowService != null) {
        MessageBox.Show(slideshowService.ToString());
      }
    }
  }

}
