/*
 * Code-behind for the objectives step. IdentifyObjectivesHelper, created with this view, the
 * SwModel and the ISwService, is bound as the DataContext. The view only switches between the
 * workshop and seminar guidance text and releases the helper on Dispose.
 */
using FenteVo.Modules.SeminarWorkshops.Helpers;
using FenteVo.Modules.SeminarWorkshops.Services;
using FenteVo.Source;
using FenteVo.Source.Constants;
using FenteVo.Source.UI;
using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Views {
  public partial class IdentifyObjectives : UserControl, IIdentifyObjectives {
    private IdentifyObjectivesHelper helper;

    public IdentifyObjectives () { }
    public IdentifyObjectives (SwModel model, ISwService service) {
      InitializeComponent ();

      helper = new IdentifyObjectivesHelper (this, model, service);
      DataContext = helper;
    }

    public void SetDefaults (Exercise exercise) {
      // Both texts are collapsed first, so at most one is ever visible and any other Exercise
      // value shows neither.
      workshopText.Visibility = System.Windows.Visibility.Collapsed;
      seminarText.Visibility = System.Windows.Visibility.Collapsed;

      if (exercise == Exercise.Workshop) {
        workshopText.Visibility = System.Windows.Visibility.Visible;
      } else if (exercise == Exercise.Seminar) {
        seminarText.Visibility = System.Windows.Visibility.Visible;
      }
    }

    public void Dispose () {
      helper.Dispose ();
      DataContext = null;
    }
  }
}
