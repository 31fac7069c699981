/*
 * When the helper is constructed, it fills a missing start or end time with today's date at
 * midnight and leaves times already set as they are.
 */
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.FunctionalFullScale.Views;
using FenteVo.Source.UI;
using System;

namespace FenteVo.Modules.FunctionalFullScale.Helpers
{
    public class SetDateTimeHelper : BaseViewHelper<ISetDateTime, FfsModel>
    {
        public SetDateTimeHelper(ISetDateTime view, FfsModel model)
            : base(view, model)
        {
            if (model.Ffs.FfsStartTime == null)
            {
                model.Ffs.FfsStartTime = DateTime.Today;
            }

            if (model.Ffs.FfsEndTime == null)
            {
                model.Ffs.FfsEndTime = DateTime.Today;
            }
        }
    }
}
