/*
 * Binds the hot-wash view to a HotWashHelper built from the TtxModel. Dispose detaches the
 * bindings by clearing the DataContext.
 */
using System.Windows.Controls;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Views
{
    public partial class HotWash : IHotWash
    {
        HotWashHelper helper;

        public HotWash(TtxModel model)
        {
            InitializeComponent();
            helper = new HotWashHelper(this, model);
            DataContext = helper;
        }

        public void Dispose()
        {
            DataContext = null;
        }
    }
}
