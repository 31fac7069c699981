/*
 * View for water-quality alert information, bound to a helper built from this view, the model and
 * the service. Dispose only clears the DataContext, leaving the helper undisposed.
 */
using System.Windows.Controls;
using FenteVo.Modules.FunctionalFullScale.Helpers;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.FunctionalFullScale.Services;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.FunctionalFullScale.Views
{
    public partial class WqmAlertInformation : IWqmAlertInformation
    {
		private readonly WqmAlertInformationHelper helper;
		public WqmAlertInformation(FfsModel model, IFfsService service)
        {
            InitializeComponent();
	        helper = new WqmAlertInformationHelper(this, model, service);
			DataContext = helper;
        }

	    public void Dispose()
	    {
			DataContext = null;
	    }
    }
}
