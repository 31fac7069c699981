/*
 * View for scenario evidence information, bound to a helper that receives this view, the model and
 * the service. Nothing else happens in the view; Dispose just detaches the helper by clearing the
 * DataContext.
 */
using System.Windows;
using FenteVo.Modules.FunctionalFullScale.Helpers;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.FunctionalFullScale.Services;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.FunctionalFullScale.Views
{
    /// <summary>
    /// Interaction logic for ScEvidenceInformation.xaml
    /// </summary>
    public partial class ScEvidenceInformation : IScEvidenceInformation
    {
        private readonly ScEvidenceInformationHelper helper;
        public ScEvidenceInformation(FfsModel model, IFfsService service)
        {
            InitializeComponent();
            helper = new ScEvidenceInformationHelper(this, model, service);
            DataContext = helper;
        }
        public void Dispose()
        {
	        // The helper field still holds the helper; only the binding source is removed.
	        DataContext = null;
        }
    }
}
