/*
 * Code-behind for an alert-selection view that builds a CmpComponentAlertHelper from the model and
 * service, passing itself in, and binds to it; Dispose disposes the helper and then clears the
 * data context.
 */
using System.Windows.Controls;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Views
{
    public partial class CmpComponentAlertSelection : UserControl, ICmpComponentAlertSelection
    {
        private CmpComponentAlertHelper helper;

        public CmpComponentAlertSelection(CmpTtxModel model, ICmpTtxService service)
        {
            InitializeComponent();

            helper = new CmpComponentAlertHelper(this, model, service);
            DataContext = helper;
        }

        #region IDispose Implementation

        public void Dispose()
        {
            helper.Dispose();
            DataContext = null;
        }

        #endregion IDispose Implementation
    }
}
