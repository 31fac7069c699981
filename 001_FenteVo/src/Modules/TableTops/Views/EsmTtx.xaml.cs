/*
 * Exercise window for the ESM tabletop. Each constructor sets a title and builds an EsmTtxHelper
 * as binding source. The second constructor passes an exercise id and step to the helper. Dispose
 * disposes the helper and then clears the DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.TableTops.Helpers;

namespace FenteVo.Modules.TableTops.Views
{
    public partial class EsmTtx : Exercise, IEsmTtx
    {
        EsmTtxHelper helper;
        
        public EsmTtx()
        {
            SetTitle("ESM Tabletop Exercise");
            helper = new EsmTtxHelper(this);
            DataContext = helper;
        }

        public EsmTtx(int ttxId, int step)
        {
            SetTitle("ESM TableTop Exercise");
            // ttxId and step are forwarded to the helper as given.
            helper = new EsmTtxHelper(this, ttxId, step);
            DataContext = helper;
        }

        public override void Dispose()
        {
            helper.Dispose();
            DataContext = null;
        }
    }
}
