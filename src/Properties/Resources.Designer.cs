using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace PowerPointCtrl2.Properties {

  [DebuggerNonUserCodeAttribute()]
  internal class Resources {
    private static ResourceManager resourceMan;
    private static CultureInfo resourceCulture;

    internal Resources() {
    }

    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager {
      get {
        if (object.ReferenceEquals(resourceMan, null)) {
          ResourceManager temp = new ResourceManager("PowerPointCtrl2.Properties.Resources", typeof(Resources).Assembly);
          resourceMan = temp;
        }
        return resourceMan;
      }
    }

    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    internal static CultureInfo Culture {
      get {
        return resourceCulture;
      }
      set {
        resourceCulture = value;
      }
    }
  }
}
