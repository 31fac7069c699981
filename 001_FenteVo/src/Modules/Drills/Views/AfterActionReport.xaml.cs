/*
 * Code-behind for a user control that shows an after-action report. The constructor wraps itself,
 * the document helper and the drill model in an AfterActionReportHelper bound as DataContext.
 * SetDefaults switches between two button sets by exercise type, and Dispose clears the binding.
 */
using System.Windows.Controls;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Drills.Views
{
	public partial class AfterActionReport : UserControl, IAfterActionReport
    {
        private AfterActionReportHelper helper;

		public AfterActionReport(IAfterActionReportDocumentHelper docHelper, DrillModel model)
		{
			InitializeComponent();
            helper = new AfterActionReportHelper(this, docHelper, model);
            this.DataContext = helper;
		}

	    public void SetDefaults(ExerciseType exerciseType)
	    {
	    	// Both controls are reset first, so a non-SC call after an SC call restores the
	    	// default buttons.
	    	this.scButtons.Visibility = System.Windows.Visibility.Collapsed;
	    	this.btnActReport.Visibility = System.Windows.Visibility.Visible;
	    	if (exerciseType == ExerciseType.ScDrill)
	    	{
		    	this.scButtons.Visibility = System.Windows.Visibility.Visible;
		    	this.btnActReport.Visibility = System.Windows.Visibility.Collapsed;
	    	}
	    }

	    public void Dispose()
	    {
		    this.DataContext = null;
	    }
    }
}
