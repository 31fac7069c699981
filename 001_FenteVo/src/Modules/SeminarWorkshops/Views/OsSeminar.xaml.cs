/*
 * Shows the OS seminar exercise. The view sets its title and builds an OsSeminarHelper, which
 * serves as DataContext and owns the exercise state.
 */
using FenteVo.Modules.SeminarWorkshops.Helpers;
using FenteVo.Modules.Shared.Services;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source;
using FenteVo.Source.UI;

namespace FenteVo.Modules.SeminarWorkshops.Views {
  public class OsSeminar : Exercise, IOsSeminar {

    private OsSeminarHelper helper;

    public OsSeminar () {
      SetTitle ("OS Seminar Development and Documentation");
      helper = new OsSeminarHelper (this);
      DataContext = helper;
    }
    public OsSeminar (int swId, int step) {
      SetTitle ("OS Seminar Development and Documentation");
      // swId and step are forwarded untouched; the helper decides what they select.
      helper = new OsSeminarHelper (this, swId, step);
      DataContext = helper;
    }

    public override void Dispose () {
      // The helper is disposed first, then the binding source is cleared.
      helper.Dispose ();
      DataContext = null;
    }
  }
}
