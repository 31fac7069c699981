/*
 * Fills a drill's missing start and end times with today's date at midnight when this step is
 * created, and keeps any values already set.
 */
using System;
using FenteVo.Modules.Drills.Views;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Drills.Helpers
{
	public class SetDateTimeHelper : BaseViewHelper<ISetDateTime, DrillModel>
	{
		public SetDateTimeHelper( ISetDateTime view, DrillModel model) : base( view, model )
		{
			if(!model.Drill.DrillStartTime.HasValue)
			{
				model.Drill.DrillStartTime = DateTime.Today;
			}
			
			if(!model.Drill.DrillEndTime.HasValue)
			{
				model.Drill.DrillEndTime = DateTime.Today;
			}
		}
	}
}
