/*
 * Phs alert information step: a helper built from this view, the shared FfsModel and the service
 * becomes the binding source. ShowHideOtherField sets the visibility of the OtherDataStreamType
 * field.
 */
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.FunctionalFullScale.Services;
using FenteVo.Modules.FunctionalFullScale.Helpers;
using FenteVo.Source.UI;
using System.Windows;

namespace FenteVo.Modules.FunctionalFullScale.Views
{
    /// <summary>
    /// Interaction logic for PhsAlertInformation.xaml
    /// </summary>
    public partial class PhsAlertInformation : System.Windows.Controls.UserControl, IPhsAlertInformation
    {
        PhsAlertInformationHelper helper;

        public PhsAlertInformation(FfsModel model, IFfsService service)
        {
            InitializeComponent();
            helper = new PhsAlertInformationHelper(this, model, service);
            DataContext = helper;

            // This call runs after binding, so the other field starts collapsed on every load,
            // whatever the model holds.
            ShowHideOtherField(Visibility.Collapsed);
        }

        public void ShowHideOtherField(Visibility otherVisibility)
        {
            OtherDataStreamType.Visibility = otherVisibility;
        }

        public void Dispose()
        {
            DataContext = null;
        }
    }
}
