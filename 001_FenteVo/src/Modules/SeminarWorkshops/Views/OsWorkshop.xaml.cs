/*
 * Shows the OS workshop exercise. Each constructor sets the title and makes a new
 * OsWorkshopHelper, bound to this view, the DataContext that drives it.
 */
using FenteVo.Modules.SeminarWorkshops.Helpers;
using FenteVo.Modules.Shared.Services;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source;
using FenteVo.Source.UI;

namespace FenteVo.Modules.SeminarWorkshops.Views {
  public class OsWorkshop : Exercise, IOsWorkshop {

    private OsWorkshopHelper helper;

    public OsWorkshop () {
      SetTitle ("OS Workshop Development and Documentation");
      helper = new OsWorkshopHelper (this);
      DataContext = helper;
    }
    public OsWorkshop (int swId, int step) {
      SetTitle ("OS Workshop Development and Documentation");
      // swId and step pass straight to the helper, which interprets them.
      helper = new OsWorkshopHelper (this, swId, step);
      DataContext = helper;
    }

    public override void Dispose () {
      // The helper is released first, then DataContext is set to null.
      helper.Dispose ();
      DataContext = null;
    }
  }
}
