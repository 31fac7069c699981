using System.Linq;
using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Views
{
    /// <summary>
    /// Exercise shell for the water quality monitoring tabletop; the helper drives its steps.
    /// </summary>
    public class WqmTtx : Exercise, IWqmTtx
    {
        private WqmTtxHelper helper;

        /// <summary>
        /// Class constructor
        /// </summary>
        public WqmTtx()
        {
            SetTitle("WQM Tabletop Exercise");
            helper = new WqmTtxHelper(this);
            DataContext = helper;
        }

        /// <summary>
        /// Overload of the constructor taking an exercise id and a step
        /// </summary>
        public WqmTtx(int ttxId, int step)
        {
            SetTitle("WQM TableTop Exercise");
            // Resumes an existing exercise at the given step rather than starting a new one.
            helper = new WqmTtxHelper(this, ttxId, step);
            DataContext = helper;
        }

        #region IView Implementation
        /// <summary>
        /// Dispose method from interface 
        /// </summary>
        public override void Dispose()
        {
            // Dispose the helper before clearing the binding that points at it.
            helper.Dispose();
            DataContext = null;
        }
        #endregion
    }
}
