using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.TableTops.Helpers;

namespace FenteVo.Modules.TableTops.Views
{
    /// <summary>
    /// Presents the PHS tabletop exercise as an Exercise that sets its title and binds to a
    /// PhsTtxHelper. Use the parameterless constructor to start fresh, or pass an exercise id and
    /// step.
    /// </summary>
    public class PhsTtx : Exercise, IPhsTtx
    {
        private PhsTtxHelper helper;

        public PhsTtx()
        {
            SetTitle("PHS Tabletop Exercise");
            helper = new PhsTtxHelper(this);
            DataContext = helper;
        }

        public PhsTtx(int ttxId, int step)
        {
            SetTitle("PHS TableTop Exercise");
            // Passes the id and step to the helper, which starts the exercise at that point.
            helper = new PhsTtxHelper(this, ttxId, step);
            DataContext = helper;
        }

        /// <summary>
        /// Disposes the helper, then drops the bindings by clearing DataContext.
        /// </summary>
        public override void Dispose()
        {
            helper.Dispose();
            DataContext = null;
        }
    }
}
