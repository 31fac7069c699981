/*
 * Backs a WQM alert-information view with a CmpWqmAlertInformationHelper built from the
 * CmpTtxModel and ICmpTtxService. The helper is the binding source until Dispose clears the
 * DataContext.
 */
using System.Windows.Controls;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;

namespace FenteVo.Modules.TableTops.Views
{
    public partial class CmpWqmAlertInformation : ICmpWqmAlertInformation
    {
        CmpWqmAlertInformationHelper helper;

        public CmpWqmAlertInformation(CmpTtxModel model, ICmpTtxService service)
        {
            InitializeComponent();
            // The helper is given this view as well as the shared model and service.
            helper = new CmpWqmAlertInformationHelper(this, model, service);
            DataContext = helper;
        }

        public void Dispose()
        { 
            DataContext = null;
        }
    }
}
