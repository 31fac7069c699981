/*
 * Shows the NIMS seminar exercise. The constructors set the title and create a NimsSeminarHelper
 * bound to this view as DataContext, so the helper owns the step data.
 */
using FenteVo.Modules.SeminarWorkshops.Helpers;
using FenteVo.Modules.Shared.Services;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source;
using FenteVo.Source.UI;

namespace FenteVo.Modules.SeminarWorkshops.Views {
  public class NimsSeminar : Exercise, INimsSeminar {

    private NimsSeminarHelper helper;

    public NimsSeminar () {
      SetTitle ("NIMS Seminar Development and Documentation");
      helper = new NimsSeminarHelper (this);
      DataContext = helper;
    }
    public NimsSeminar (int swId, int step) {
      SetTitle ("NIMS Seminar Development and Documentation");
      // swId and step reach the helper as given; their meaning lies in the helper.
      helper = new NimsSeminarHelper (this, swId, step);
      DataContext = helper;
    }
    public override void Dispose () {
      // The helper is released before the DataContext is cleared.
      helper.Dispose ();
      DataContext = null;
    }
  }
}
