/*
 * Hosts the site characterization tabletop as an Exercise whose helper is the binding source; the
 * second constructor also passes a tabletop id and a step to the helper.
 */
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.TableTops.Helpers;

namespace FenteVo.Modules.TableTops.Views
{
    /// <summary>
    /// Exercise shell for the site characterization tabletop; the helper drives its steps.
    /// </summary>
    public class ScTtx : Exercise, IScTtx
    {
        private ScTtxHelper helper;

        public ScTtx()
        {
            SetTitle("SC Tabletop Exercise");
            helper = new ScTtxHelper(this);
            DataContext = helper;
        }

        public ScTtx(int ttxId, int step)
        {
            SetTitle("SC TableTop Exercise");
            helper = new ScTtxHelper(this, ttxId, step);
            DataContext = helper;
        }

        public override void Dispose()
        {
            // Releases the helper, then clears the binding source.
            helper.Dispose();
            DataContext = null;
        }
    }
}
