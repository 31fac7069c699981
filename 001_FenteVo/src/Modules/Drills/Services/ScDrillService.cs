/*
 * Loads one SC drill into a ScDrillModel, joining its detail, facility, utility, scenario,
 * termination point and per-drill lists with the shared lookup tables. It also deletes the
 * SC-specific rows when a drill is removed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Utilities;
using Mindscape.LightSpeed.Querying;
using FenteVo.Modules.Shared.Services;
using FenteVo.Source.Messages;
using FenteVo.Modules.Drills.Messages;
using FluentValidation;
using FenteVo.Modules.Shared.Helpers;


namespace FenteVo.Modules.Drills.Services
{
    public class ScDrillService : DrillService, IScDrillService
    {
        public ScDrillModel GetScDrill(int drillId)
        {
            // A drill with no document leaves Document null, but the drill itself must exist,
            // because drill.Event is read next.
            var document = Documents.FirstOrDefault(x => x.DrillId == drillId);
            var drill = Drills.FirstOrDefault(t => t.Id == drillId);
            var scEvent = drill.Event;
            // The SC detail must exist too: its ScenarioId, TerminationPointId, FacilityId and
            // UtilityId are read without checks.
            var scDrillDetail = ScDrillDetails.FirstOrDefault(x => x.DrillId == drill.Id);
            var scenario = Scenarios.FirstOrDefault(x => x.Id == scDrillDetail.ScenarioId);
            var terminationPoint = TerminationPoints.FirstOrDefault(x => x.Id == scDrillDetail.TerminationPointId);

            var waterQualityMonitoring = WaterQualityMonitoringPoints
                    .Where(
                        fac =>
                            fac.FacilityId == scDrillDetail.FacilityId).ToList();

            var model = new ScDrillModel
            {
                ScDrillDetail = scDrillDetail,
                Facility = Facilities.First(x => x.Id == scDrillDetail.FacilityId),
                Utility = Utilities.First(x => x.Id == scDrillDetail.UtilityId),

                Drill = drill,
                Event = scEvent,
                Document = document,
                Scenario = scenario,

                TerminationPoint = terminationPoint,
                WaterQualityMonitoringPoints = waterQualityMonitoring,

                MonParameters = ScDrillParameters,
                LabParameters = ScDrillLaboratories,
                ScDrillAreaDesignations = ScDrillAreaDesignations,

                Alert = GetParentAlert(new List<int> { drillId }),

                InitialQuestions = InitialQuestions.Where(x => x.DrillId == drillId).ToList(),
                SecondaryStaff = SecondaryStaffs.Where(x => x.DrillId == drillId).ToList(),
                RoutineChecks = RoutineChecks.Where(x => x.DrillId == drillId).ToList(),
                Insurances = Insurances.Where(x => x.DrillId == drillId).ToList(),

                AvailablePoints = TerminationPoints,
                AlarmTypes = AlarmTypes.ToList(),
                History = GetHistory(drill),
                SecondarySwitch = ParentSwitch,
                Laboratories = Laboratories.ToList(),
                ScDrillSamples = ScDrillSamples.ToList(),
                WaterTypes = WaterTypes.ToList()
            };

            return model;
        }

        /// <summary>
        /// The base class removes the shared exercise data first; then this drill's SC details and
        /// testing scenarios are removed.
        /// </summary>
        public override void DeleteExercise(int drillId)
        {
            base.DeleteExercise(drillId);

            DeleteAll(ScDrillDetails.Where(x => x.DrillId == drillId));
            DeleteAll(TestingScenarios.Where(x => x.DrillId == drillId));
        }

        /// <summary>
        /// Returns the first SC parameter with the given alarm type's Id, or null.
        /// </summary>
        private PritavikDrillScParameter GetParamter(PritavikAlarmType paramter)
        {
            var param = ScDrillParameters.FirstOrDefault(x => x.AlarmTypeId == paramter.Id);
            return param;
        }

        /// <summary>
        /// Returns the laboratory with the row's LaboratoryId, or null if none has it.
        /// </summary>
        private PritavikLaboratory GetLaboratory(PritavikScDrillLaboratory o)
        {
            var lab = Laboratories.FirstOrDefault(x => x.Id == o.LaboratoryId);
            return lab;
        }

    }
}
