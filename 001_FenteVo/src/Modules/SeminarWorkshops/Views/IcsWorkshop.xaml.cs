/*
 * Shows the ICS workshop exercise. The view only sets its fixed title and hands all state and
 * logic to an IcsWorkshopHelper, which it uses as its binding source.
 */
using FenteVo.Modules.SeminarWorkshops.Helpers;
using FenteVo.Modules.Shared.Services;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source;
using FenteVo.Source.UI;

namespace FenteVo.Modules.SeminarWorkshops.Views {
  public class IcsWorkshop : Exercise, IIcsWorkshop {
    private IcsWorkshopHelper helper;

    public IcsWorkshop () {
      SetTitle ("ICS Workshop Development and Documentation");
      helper = new IcsWorkshopHelper (this);
      DataContext = helper;
    }
    /// <summary>
    /// swId and step go to the helper unchanged; what they select is decided there.
    /// </summary>
    public IcsWorkshop (int swId, int step) {
      SetTitle ("ICS Workshop Development and Documentation");
      helper = new IcsWorkshopHelper (this, swId, step);
      DataContext = helper;
    }

    public override void Dispose () {
      // The helper is disposed first, then DataContext is cleared so bindings stop pointing at it.
      helper.Dispose ();
      DataContext = null;
    }
  }
}
