/*
 * Hosts the other alert information view. The view builds its helper from the model and service
 * and makes it the binding source. Dispose only clears DataContext.
 */
using System.Windows.Controls;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Views
{
    /// <summary>
    /// Interaction logic for OtherAlertInformation.xaml
    /// </summary>
    public partial class OtherAlertInformation : IOtherAlertInformation
    {
        private OtherAlertInformationHelper helper;

        public OtherAlertInformation(TtxModel model, ITtxService service)
        {
            InitializeComponent();
            // Created after InitializeComponent, so the helper can reach the named controls.
            helper = new OtherAlertInformationHelper(this, model, service);
            DataContext = helper;
        }

        public void Dispose()
        {
            DataContext = null;
        }
    }
}
