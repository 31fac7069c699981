/*
 * Backs a site characterization view with a CmpSiteCharaterizationHelper made from the CmpTtxModel
 * and ICmpTtxService. The helper becomes the binding source, and Dispose clears the DataContext so
 * bindings no longer reach it.
 */
using System.Windows.Controls;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Views
{
    public partial class CmpSiteCharaterization : ICmpSiteCharaterization
    {
        CmpSiteCharaterizationHelper helper;

        public CmpSiteCharaterization(CmpTtxModel model, ICmpTtxService service)
        {
            InitializeComponent();
            // InitializeComponent has already run, so the XAML elements exist before the helper,
            // which is handed this view, is created.
            helper = new CmpSiteCharaterizationHelper(this, model, service);
            DataContext = helper;
        }

        public void Dispose()
        {
            DataContext = null;
        }
    }
}
