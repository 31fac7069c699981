/*
 * Binds the conduct step of a tabletop to a ConductTtxHelper built from the TtxModel. Dispose
 * detaches it by clearing the DataContext.
 */
using System.Windows.Controls;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Views
{
    public partial class ConductTtx : IConductTtx
    {
        ConductTtxHelper helper;

        public ConductTtx(TtxModel model)
        {
            InitializeComponent();
            helper = new ConductTtxHelper(this, model);
            DataContext = helper;
        }

        public void Dispose()
        {
            DataContext = null;
        }
    }
}
