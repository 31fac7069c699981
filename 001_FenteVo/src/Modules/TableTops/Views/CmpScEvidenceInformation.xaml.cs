/*
 * Backs an evidence-information view with a CmpScEvidenceInformationHelper built from the shared
 * CmpTtxModel and ICmpTtxService. XAML bindings resolve against that helper, and Dispose clears
 * the DataContext to detach them.
 */
using System.Windows.Controls;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;

namespace FenteVo.Modules.TableTops.Views
{
    public partial class CmpScEvidenceInformation : ICmpScEvidenceInformation
    {
        CmpScEvidenceInformationHelper helper;

        public CmpScEvidenceInformation(CmpTtxModel model, ICmpTtxService service)
        {
            InitializeComponent();
            // The helper receives this view along with the model and service, and is set as the
            // binding source only after it is fully built.
            helper = new CmpScEvidenceInformationHelper(this, model, service);
            DataContext = helper;
        }

        public void Dispose()
        {
            DataContext = null;
        }
    }
}
