/*
 * Alert information step for other alert sources: the constructor builds the markup and passes
 * this view, the shared FfsModel and the service to a helper that becomes the binding source.
 * Dispose only detaches the bindings by clearing DataContext.
 */
using System.Windows.Controls;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.FunctionalFullScale.Services;
using FenteVo.Modules.FunctionalFullScale.Helpers;
using FenteVo.Source.UI;

namespace FenteVo.Modules.FunctionalFullScale.Views
{
    /// <summary>
    /// Interaction logic for OtherAlertInformation.xaml
    /// </summary>
    public partial class OtherAlertInformation : UserControl, IOtherAlertInformation
    {
        OtherAlertInformationHelper helper;

        public OtherAlertInformation(FfsModel model, IFfsService service)
        {
            InitializeComponent();
            helper = new OtherAlertInformationHelper(this, model, service);
            // Bindings such as Model.OtherDetail.AlertTime go through the helper.
            DataContext = helper;
        }

        public void Dispose()
        {
            DataContext = null;
        }
    }
}
