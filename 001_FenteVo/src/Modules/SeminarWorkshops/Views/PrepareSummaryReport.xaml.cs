/*
 * Code-behind for the summary-report step. PrepareSummaryReportHelper, given this view, the
 * document helper and the SwModel, is the DataContext. Unlike the other step views, this one takes
 * no ISwService.
 */
using FenteVo.Modules.SeminarWorkshops.Helpers;
using FenteVo.Source;
using FenteVo.Source.Constants;
using FenteVo.Source.UI;
using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Views {
  public partial class PrepareSummaryReport : UserControl, IPrepareSummaryReport {
    private PrepareSummaryReportHelper helper;

    public PrepareSummaryReport () { }
    public PrepareSummaryReport (IPrepareSummaryReportDocumentHelper docHelper, SwModel model) {
      InitializeComponent ();

      helper = new PrepareSummaryReportHelper (this, docHelper, model);
      DataContext = helper;
    }

    public void SetDefaults (Exercise exercise) {
      // Both panels are collapsed before one is chosen, so Workshop or Seminar shows only its own
      // panel and any other value shows neither.
      workshop.Visibility = System.Windows.Visibility.Collapsed;
      seminar.Visibility = System.Windows.Visibility.Collapsed;

      if (exercise == Exercise.Workshop) {
        workshop.Visibility = System.Windows.Visibility.Visible;
      } else if (exercise == Exercise.Seminar) {
        seminar.Visibility = System.Windows.Visibility.Visible;
      }
    }

    public void Dispose () {
      // The helper is disposed, then DataContext is dropped so bindings release it.
      helper.Dispose ();
      DataContext = null;
    }
  }
}
