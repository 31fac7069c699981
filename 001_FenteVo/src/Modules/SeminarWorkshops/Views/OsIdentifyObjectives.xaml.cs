/*
 * Code-behind for the OS variant of the objectives step, with OsIdentifyObjectivesHelper as the
 * DataContext. SelectObjective sets the list selection and reveals the objective description.
 * SetDefaults clears both, so the description stays hidden until an objective is selected again.
 */
using FenteVo.Modules.SeminarWorkshops.Helpers;
using FenteVo.Modules.SeminarWorkshops.Services;
using FenteVo.Source;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using System;
using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Views {
  public partial class OsIdentifyObjectives : UserControl, IOsIdentifyObjectives {
    private OsIdentifyObjectivesHelper helper;

    public OsIdentifyObjectives () { }
    public OsIdentifyObjectives (SwModel model, ISwService service) {
      InitializeComponent ();

      helper = new OsIdentifyObjectivesHelper (this, model, service);
      DataContext = helper;
    }

    public void SelectObjective (PritavikObjective objective) {
      list.SelectedItem = objective;
      // Shows the description panel only once an objective has been chosen.
      ObjDescription.Visibility = System.Windows.Visibility.Visible;
    }

    public void SetDefaults (Exercise exercise) {
      workshop1.Visibility = System.Windows.Visibility.Collapsed; seminar1.Visibility = System.Windows.Visibility.Collapsed;
      workshopText.Visibility = System.Windows.Visibility.Collapsed; seminarText.Visibility = System.Windows.Visibility.Collapsed;
      // Hidden rather than Collapsed keeps the description's space in the layout while its content
      // is not shown.
      ObjDescription.Visibility = System.Windows.Visibility.Hidden;
      list.SelectedItem = null;

      if (exercise == Exercise.Workshop) {
        workshop1.Visibility = System.Windows.Visibility.Visible;
        workshopText.Visibility = System.Windows.Visibility.Visible;
      } else if (exercise == Exercise.Seminar) {
        seminar1.Visibility = System.Windows.Visibility.Visible;
        seminarText.Visibility = System.Windows.Visibility.Visible;
      }
    }

    /// <summary>
    /// Because this is an explicit interface implementation, Dispose can be called only through an
    /// IDisposable reference, not on an OsIdentifyObjectives variable.
    /// </summary>
    void IDisposable.Dispose () {
      helper.Dispose ();
      DataContext = null;
    }
  }
}
