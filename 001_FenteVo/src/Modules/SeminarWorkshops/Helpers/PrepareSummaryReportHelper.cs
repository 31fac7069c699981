using System;
using System.Windows.Input;

using FenteVo.Modules.SeminarWorkshops.Models;
using FenteVo.Modules.SeminarWorkshops.Views;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using FenteVo.Source.Models;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
	/// <summary>
	/// Contains specific business logic for preparing a summary report.
	/// </summary>
	public class PrepareSummaryReportHelper : BaseViewHelper<IPrepareSummaryReport, SwModel>
    {
        /// <summary>
        /// Supplied by each seminar's workflow. This class never chooses the report type itself.
        /// </summary>
        private IPrepareSummaryReportDocumentHelper docHelper;

		/// <summary>
		/// Initializes a new instance of the <see cref="PrepareSummaryReportHelper" /> class.
		/// </summary>
		/// <param name="view">A reference to the view.</param>
        /// <param name="docHelper">A reference to the document helper.</param>
        /// <param name="model">A reference to the model.</param>
		public PrepareSummaryReportHelper(IPrepareSummaryReport view, IPrepareSummaryReportDocumentHelper docHelper, SwModel model)
            :base(view, model)
        {
            this.docHelper = docHelper;
			// Uses BusyActionCommand, unlike the plain ActionCommand in the objectives helper.
			SummaryReportClicked = new BusyActionCommand(new Action<object>(HandleSummaryReportClicked));
			view.SetDefaults(ApplicationModel.Exercise);
		}

        /// <summary>
        /// Handles when the Summary Report is clicked.
        /// </summary>
        /// <param name="parameter">The event parameter.</param>
        public void HandleSummaryReportClicked(object parameter)
        {
            // The model is read at click time, so the report reflects its state then. A null
            // docHelper fails here, not in the constructor.
            docHelper.DisplaySummaryReport(Model);
        }

        /// <summary>
        /// Adds nothing to the base disposal.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose(); 
        }
        #region Commands

        public ICommand SummaryReportClicked { get; set; }

        #endregion
    }
}
