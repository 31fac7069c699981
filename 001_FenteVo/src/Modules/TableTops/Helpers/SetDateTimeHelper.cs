using System;
using FenteVo.Source.UI;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Views;

namespace FenteVo.Modules.TableTops.Helpers
{
    /// <summary>
    /// Helper for the <see cref="SetDateTime"/> view.
    /// </summary>
    public class SetDateTimeHelper : BaseViewHelper<ISetDateTime, TtxModel>
    {

        /// <summary>
        /// default the start time for the ttx and the end time to start time (today)
        /// </summary>
        public SetDateTimeHelper(ISetDateTime view, TtxModel model)
            : base(view, model)
        {
            // Only missing times get a default, so a reopened exercise keeps its stored times.
            // Both defaults are midnight today, so end equals start until it is edited.
            if (model.Ttx.TtxStartTime == null)
                model.Ttx.TtxStartTime = DateTime.Today;
            if (model.Ttx.TtxEndTime == null)
                model.Ttx.TtxEndTime = DateTime.Today;
        }
    }
}
