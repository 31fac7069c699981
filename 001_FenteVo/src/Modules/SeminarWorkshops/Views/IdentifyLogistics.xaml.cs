/*
 * Code-behind for the logistics step of a seminar or workshop. An IdentifyLogisticsHelper is built
 * from this view, the shared SwModel and the ISwService, and becomes the DataContext. The view
 * itself handles only two things: which heading and text are visible, and how the data grid
 * responds to the keyboard. New current cells go straight into edit mode, and the Delete key asks
 * for confirmation before a row is removed.
 */
using FenteVo.Modules.SeminarWorkshops.Helpers;
using FenteVo.Modules.SeminarWorkshops.Services;
using FenteVo.Source;
using FenteVo.Source.Constants;
using FenteVo.Source.UI;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Views {
  public partial class IdentifyLogistics : UserControl, IIdentifyLogistics {
    private IdentifyLogisticsHelper helper;

    public IdentifyLogistics () { }
    public IdentifyLogistics (SwModel model, ISwService service) {
      InitializeComponent ();

      helper = new IdentifyLogisticsHelper (this, model, service);
      DataContext = helper;
    }

    public void SetDefaults (Exercise exercise, ExerciseType type) {
      // All four elements are collapsed first. A repeat call therefore never shows both variants,
      // and an Exercise value other than Workshop or Seminar leaves all four hidden.
      workshopTitle.Visibility = System.Windows.Visibility.Collapsed;
      seminarTitle.Visibility = System.Windows.Visibility.Collapsed;
      workshopText.Visibility = System.Windows.Visibility.Collapsed;
      seminarText.Visibility = System.Windows.Visibility.Collapsed;

      if (exercise == Exercise.Workshop) {
        workshopTitle.Visibility = System.Windows.Visibility.Visible;
        workshopText.Visibility = System.Windows.Visibility.Visible;
      } else if (exercise == Exercise.Seminar) {
        seminarTitle.Visibility = System.Windows.Visibility.Visible;
        seminarText.Visibility = System.Windows.Visibility.Visible;
      }
    }

    public void Dispose () {
      helper.Dispose ();
      DataContext = null;
    }

    private void DataGrid_CurrentCellChanged (object sender, EventArgs e) {
      DataGrid dt = sender as DataGrid;
      // Starting the edit on the new current cell lets the user type into it at once. If a cell
      // holds keyboard focus, it then passes that focus on to the next element.
      dt.BeginEdit ();

      DataGridCell focusedCell = Keyboard.FocusedElement as DataGridCell;
      if (focusedCell != null) {
        TraversalRequest req = new TraversalRequest (FocusNavigationDirection.Next);
        focusedCell.MoveFocus (req);
      }
    }

    /// <summary>
    /// On OK the key stays unhandled and the grid deletes the row itself. Cancel marks it handled,
    /// so the grid never sees it. Delete typed in a cell being edited goes to the editor without
    /// the prompt. Other keys pass through.
    /// </summary>
    private void DataGrid_PreviewKeyDown (object sender, KeyEventArgs e) {
      DependencyObject source = e.OriginalSource as DependencyObject;
      while (source != null && !(source is DataGridCell)) source = VisualTreeHelper.GetParent (source);
      DataGridCell cell = source as DataGridCell;
      if (e.Key == Key.Delete && (cell == null || !cell.IsEditing)) {
        if (MessageBox.Show ("Are you sure to delete this record?", "", MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK) {
          e.Handled = false;
        } else {
          e.Handled = true;
        }
      }
    }
  }
}
