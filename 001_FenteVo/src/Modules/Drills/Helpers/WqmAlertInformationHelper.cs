/*
 * Handles WQM alarm parameters. One method finds the lookup entry for the drill's first alarm
 * parameter. The other copies a chosen item's matching parameters for this drill into the test
 * list and adds the item to InstructorCheckIncludedList.
 */
using System.Linq;
using System.Windows;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.UI;
using FenteVo.Source.Models;

namespace FenteVo.Modules.Drills.Helpers
{
    public class WqmAlertInformationHelper : BaseViewHelper<IWqmAlertInformation, WqmDrillModel>
    {

        private PritavikAlarmParameter GetAlarmParameter()
        {
            // An empty parameter list throws here; an unknown AlarmParameterId makes the method
            // return null.
            var q = Model.WqmDrillAlarmParameters[0];

            var parameter = Model.AlarmParameters.FirstOrDefault(n => n.Id == q.AlarmParameterId);

            return parameter;
        }

        private void CheckParameterStatus(LookUpModel item)
        {
            if(item == null) return;

            var parameters = Model.WqmDrillAlarmParameters.Where(x => x.AlarmParameterId == item.Id && x.WqmDrillId == Model.WqmDrill.Id);

            foreach (var param in parameters)
            {
                Model.WqmDrillAlarmTestParameters.Add(param);
            }

            // A null list is skipped without error.
            if (Model.InstructorCheckIncludedList != null)
                Model.InstructorCheckIncludedList.Add(item);
        }
    }
}
