/*
 * Lists the model's objectives as options, copied into a list and sorted ascending by OrderId.
 */
using System.Collections.Generic;
using System.Linq;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Views;
using FenteVo.Modules.Shared.Services;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.Drills.Helpers
{
	public partial class IdentifyObjectivesHelper : BaseViewHelper<IIdentifyObjectives, DrillModel>
	{
		private IEnumerable<PritavikObjective> GetAvailableOptions()
		{
			var options = Model.Objectives.ToList();

			// OrderBy is stable, so objectives that share an OrderId keep their original order.
			return options.OrderBy(x => x.OrderId);
		}
	}
}
