using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PowerPointCtrl2.DiscoveryService;
using PowerPointCtrl2.Stubs;
using Xunit;

namespace PowerPointCtrl2.Tests {
  /// <summary>
  /// Drives the program as a user does: Form1's handlers, its controls by name, and the stand-ins
  /// on ports of their own (discovery on 18080 with slideshows on 18081 and 18082; an empty
  /// discovery on 18083).
  /// </summary>
  public class Form1Tests : IDisposable {
    private const string UrlFile = "\\discoveryServiceUrl.txt";
    private const string Discovery = "http://127.0.0.1:18080/axis/services/pocketDiscoveryService";
    private const string EmptyDiscovery = "http://127.0.0.1:18083/axis/services/pocketDiscoveryService";
    private static readonly SlideshowStub[] Slideshows = ServiceStubs.Start(18080, 18081, 18082);
    /// <summary>
    /// Returns an empty array; the point is the discovery service on 18083 with no slideshow
    /// registered in it.
    /// </summary>
    private static readonly SlideshowStub[] None = ServiceStubs.Start(18083);
    /// <summary>
    /// xUnit makes a new instance for each test, so the file is saved before every test and
    /// restored after it.
    /// </summary>
    private readonly byte[] keptUrlFile = File.Exists(UrlFile) ? File.ReadAllBytes(UrlFile) : null;

    /// <summary>
    /// Gives the user's discovery URL file back as it was before the test.
    /// </summary>
    public void Dispose() {
      if (this.keptUrlFile == null) {
        File.Delete(UrlFile);
      } else {
        File.WriteAllBytes(UrlFile, this.keptUrlFile);
      }
    }

    [Fact]
    public void ProgramOpensItsWindow() {
      List<string> opened = new List<string>();
      using (Timer timer = new Timer()) {
        timer.Tick += delegate {
          foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) {
            // Records the window title and the page texts of tabControl1, searched in nested
            // controls too.
            opened.Add(form.Text + ": " + string.Join(", ", form.Controls.Find("tabControl1", true).OfType<TabControl>()
              .SelectMany(tabs => tabs.TabPages.Cast<TabPage>()).Select(page => page.Text)));
            form.Close();
          }
        };
        timer.Start();
        // Main is non-public, static and has no parameters. The timer only ticks inside a message
        // loop, so the test relies on Main running one until its window closes.
        typeof(Form1).Assembly.GetType("PowerPointCtrl2.Program")
          .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
      }
      Assert.Equal(new[] { "Shared PPT Control: Setup, Control" }, opened);
    }

    [Fact]
    public void SearchListsTheSlideshowsAndClearsTheSynchronizedOnes() {
      Form1 form = Searched(Discovery);
      // Fills the synchronized list first, so the assertion below shows that searching empties it.
      MoveAllRight(form);
      Click(form, "searchButton_Click");
      Assert.Equal(Slideshows.Select(s => s.Url), List(form, "availableServices"));
      Assert.Empty(List(form, "synchronizedServices"));
    }

    [Fact]
    public void MovesAServiceOverAndBack() {
      Form1 form = Searched(Discovery);
      Control<ListBox>(form, "availableServices").SelectedIndex = 0;
      Click(form, "moveRight_Click");
      // Moving index 0 right leaves only the second slideshow available.
      Assert.Equal(new[] { Slideshows[1].Url }, List(form, "availableServices"));
      Assert.Equal(new[] { Slideshows[0].Url }, List(form, "synchronizedServices"));
      Control<ListBox>(form, "synchronizedServices").SelectedIndex = 0;
      Click(form, "moveLeft_Click");
      // A service moved back is added at the end, so the order is now reversed.
      Assert.Equal(new[] { Slideshows[1].Url, Slideshows[0].Url }, List(form, "availableServices"));
      Assert.Empty(List(form, "synchronizedServices"));
    }

    [Fact]
    public void ControlButtonsDriveEverySynchronizedSlideshowPastOneUnreachable() {
      string unreachable = "http://127.0.0.1:18089/axis/services/slideshowService";
      Form1 form = Searched(Discovery);
      // The unreachable URL goes first, so every command meets it before the real slideshows.
      Control<ListBox>(form, "availableServices").Items.Insert(0, unreachable);
      MoveAllRight(form);
      List<string> boxes = Boxes(() => {
        Click(form, "startButton_Click");
        Click(form, "nextButton_Click");
        Click(form, "nextButton_Click");
        Click(form, "previousButton_Click");
        Assert.All(Slideshows, s => Assert.True(s.Running && s.Slide == 2));
        Click(form, "stopButton_Click");
      });
      Assert.All(Slideshows, s => Assert.False(s.Running));
      // Five clicks give five error boxes for the unreachable URL, and the later slideshows are
      // still driven.
      Assert.Equal(5, boxes.Count(box => box.StartsWith(unreachable + ": ")));
    }

    [Fact]
    public void FullUrlShowsTheSelectedServiceOnly() {
      Form1 form = Searched(Discovery);
      // With nothing selected, neither menu item shows a box.
      Assert.Empty(Boxes(() => { Click(form, "menuItem1_Click"); Click(form, "menuItem2_Click"); }));
      Control<ListBox>(form, "availableServices").SelectedIndex = 1;
      Assert.Equal(new[] { Slideshows[1].Url }, Boxes(() => Click(form, "menuItem1_Click")));
      MoveAllRight(form);
      Control<ListBox>(form, "synchronizedServices").SelectedIndex = 0;
      Assert.Equal(new[] { Slideshows[0].Url }, Boxes(() => Click(form, "menuItem2_Click")));
    }

    [Fact]
    public void SearchOfADiscoveryWithNoSlideshowListsNothing() {
      Form1 form = null;
      Assert.Empty(Boxes(() => form = Searched(EmptyDiscovery)));
      Assert.Empty(List(form, "availableServices"));
    }

    [Fact]
    public void SearchWithNoUrlShowsTheErrorAndGivesTheButtonBack() {
      Form1 form = null;
      List<string> boxes = Boxes(() => form = Searched(""));
      // An empty URL gives three boxes; only the first one's text is checked.
      Assert.Equal(3, boxes.Count);
      Assert.Equal("Could not search for ppt services", boxes[0]);
      Assert.Equal("Search", Control<Button>(form, "searchButton").Text);
      Assert.True(Control<Button>(form, "searchButton").Enabled);
    }

    [Fact]
    public void DiscoveryProxyRegistersFindsAndRemovesServices() {
      ServiceStubs.Start(18084);
      PocketDiscoveryImplService proxy = new PocketDiscoveryImplService();
      proxy.Url = "http://127.0.0.1:18084/axis/services/pocketDiscoveryService";
      Assert.True(proxy.registerService("http://a"));
      Assert.True(proxy.registerService("tag-b", "http://b"));
      Assert.True(proxy.registerService("tag-c", "uu-c", "slideShowService", "slideshow", "soap", "http://c?wsdl", "http://c"));
      Assert.True(proxy.registerDiscoveryService("http://d"));
      // Only the URL was given, so the missing uuId is read as "" and leaves a trailing space.
      Assert.Equal("http://b ", proxy.getService("tagId:tag-b"));
      Assert.Equal("http://c uu-c", proxy.getService("uuId:uu-c"));
      Assert.Equal("http://d ", proxy.getService("name:pocketDiscoveryService"));
      Assert.Equal("Error: Unknown service protocol", proxy.getService("url:http://a"));
      Assert.True(proxy.removeService("tagId:tag-b"));
      // The first removal took the only match, so the second one finds nothing and returns false.
      Assert.False(proxy.removeService("tagId:tag-b"));
      Assert.Equal("No matching services", proxy.getService("tagId:tag-b"));
    }

    [Fact]
    public void TheSearchedUrlIsTheNextFormsUrl() {
      // With no saved file, the form falls back to the default discovery URL on port 8080.
      File.Delete(UrlFile);
      Form1 first = null;
      Assert.Empty(Boxes(() => first = new Form1()));
      Assert.Equal("http://127.0.0.1:8080/axis/services/pocketDiscoveryService", Control<TextBox>(first, "dsUrl").Text);
      Searched(EmptyDiscovery);
      Assert.Equal(EmptyDiscovery, Control<TextBox>(new Form1(), "dsUrl").Text);
    }

    private static Form1 Searched(string url) {
      Form1 form = new Form1();
      Control<TextBox>(form, "dsUrl").Text = url;
      Click(form, "searchButton_Click");
      return form;
    }

    private static void MoveAllRight(Form1 form) {
      // Each move takes index 0, so the loop ends once the available list is empty.
      while (List(form, "availableServices").Any()) {
        Control<ListBox>(form, "availableServices").SelectedIndex = 0;
        Click(form, "moveRight_Click");
      }
    }

    private static void Click(Form1 form, string handler) {
      // Handlers are private instance methods, called with the form as sender, as a click would
      // call them.
      typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
        .Invoke(form, new object[] { form, EventArgs.Empty });
    }

    private static T Control<T>(Form1 form, string name) where T : Control {
      // Single throws unless exactly one control, at any depth, has the name.
      return (T)form.Controls.Find(name, true).Single();
    }

    private static IEnumerable<string> List(Form1 form, string name) {
      // A copied list, so later moves don't change the snapshot being asserted.
      return Control<ListBox>(form, name).Items.Cast<object>().Select(item => item.ToString()).ToList();
    }

    /// <summary>
    /// Runs action while a timer closes each form other than Form1 that it opens, and returns the
    /// messages those forms showed (Mono's message box keeps its text in msgbox_text).
    /// </summary>
    private static List<string> Boxes(Action action) {
      List<string> messages = new List<string>();
      using (Timer timer = new Timer()) {
        timer.Tick += delegate {
          // ToList takes a copy first, since closing a form changes OpenForms while it is being
          // enumerated.
          foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is Form1)).ToList()) {
            messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
            box.Close();
          }
        };
        timer.Start();
        // The action runs on this thread, so ticks only fire while it pumps messages, such as when
        // a modal box is open.
        action();
      }
      return messages;
    }
  }
}
