/*
 * Builds, loads, inserts and updates the view model of a WQM drill on top of DrillService, keeping
 * each database change inside a unit-of-work transaction. CreateModel gives a new drill an empty
 * detail, no alerts and no selected alarm parameters. LoadModel reads a saved drill, marks its
 * chosen introduction method and termination point, and copies its saved alerts into new
 * unattached entities in WqmDrills. InsertModel inserts the drill, then its detail and alerts
 * pointing at it. UpdateModel deletes every saved alert and inserts the model's WqmDrills in their
 * place; both submit their changes and call the base step before committing.
 */
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using Mindscape.LightSpeed;

namespace FenteVo.Modules.Drills.Services
{
    public class WqmDrillService : DrillService, IWqmDrillService
    {
        public WqmDrillService(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        public WqmDrillModel CreateModel()
        {
            var model = new WqmDrillModel();
            // Base setup for the WQM exercise type runs first; the members set below are
            // WQM-specific.
            PopulateNewModel(model, ExerciseType.WqmDrill);

            // NewAlarmParameter is a fresh entity that belongs to no alert yet.
            model.WqmDrillDetail = new PritavikWqmDrillDetail();
            model.WqmDrills = new ObservableCollection<PritavikWqmDrill>();
            model.SelectedAlarmParameters = new ObservableCollection<PritavikWqmDrillAlarmParameter>();
            model.NewAlarmParameter = new PritavikWqmDrillAlarmParameter();
            model.ComponentTypes = GetComponentTypes();
            model.AlarmParameters = GetAlarmParameters();
            return model;
        }

        /// <summary>
        /// Precondition: a drill with this id exists and has at least one PritavikWqmDrillDetails row.
        /// Indexing [0] throws if the list is empty.
        /// </summary>
        public WqmDrillModel LoadModel(int id)
        {
            var model = new WqmDrillModel();
            var drill = Find<PritavikDrill, int>(id);
            PopulateExistingModel(model, drill, ExerciseType.WqmDrill);

            model.ComponentTypes = GetComponentTypes();
            model.AlarmParameters = GetAlarmParameters();
            // Only the first detail row is used; any further rows are ignored.
            model.WqmDrillDetail = drill.PritavikWqmDrillDetails[0];

            // Checks the introduction method whose Id equals the saved IntroductionMethodId; the
            // others keep their current IsChecked, and nothing changes when no id is saved.
            if (model.WqmDrillDetail.IntroductionMethodId.HasValue)
            {
                foreach (var introductionMethod in model.IntroductionMethods)
                {
                    if (introductionMethod.Id == model.WqmDrillDetail.IntroductionMethodId.Value)
                        introductionMethod.IsChecked = true;
                }
            }

            // Same rule for the termination point: for example, a saved TerminationPointId of 3
            // checks only the entry with Id 3.
            if (model.WqmDrillDetail.TerminationPointId.HasValue)
            {
                foreach (var terminationPoint in model.TerminationPoints)
                {
                    if (terminationPoint.Id == model.WqmDrillDetail.TerminationPointId.Value)
                        terminationPoint.IsChecked = true;
                }
            }

            // WqmDrills must exist before CopyWqmDrillsAndAlarmParameters runs, since that method
            // adds to it.
            model.WqmDrills = new ObservableCollection<PritavikWqmDrill>();
            model.NewAlarmParameter = new PritavikWqmDrillAlarmParameter();
            model.SelectedAlarmParameters = new ObservableCollection<PritavikWqmDrillAlarmParameter>();

            // The copies are new entities, so UpdateModel can delete every saved alert and insert
            // these in their place.
            CopyWqmDrillsAndAlarmParameters(model);

            return model;
        }

        /// <summary>
        /// Builds new, unattached PritavikWqmDrill and PritavikWqmDrillAlarmParameter entities from the
        /// drill's saved alerts. A null PritavikWqmDrills adds nothing.
        /// </summary>
        public void CopyWqmDrillsAndAlarmParameters(WqmDrillModel model)
        {
            if (model.Drill.PritavikWqmDrills != null)
            {
                foreach (var alert in model.Drill.PritavikWqmDrills)
                {
                    var wqmDrill = new PritavikWqmDrill();
                    wqmDrill.AlarmNumber = alert.AlarmNumber;
                    wqmDrill.AlarmDetectionTime = alert.AlarmDetectionTime;
                    wqmDrill.Location = alert.Location;
                    wqmDrill.WqmStation = alert.WqmStation;
                    wqmDrill.Parameters = alert.Parameters;

                    foreach (var parameter in alert.PritavikWqmDrillAlarmParameters.ToList())
                    {
                        var alarmParameter = new PritavikWqmDrillAlarmParameter();
                        alarmParameter.AlarmParameterId = parameter.AlarmParameterId;
                        alarmParameter.AlarmParameterOther = parameter.AlarmParameterOther;
                        // Both ends of the link are set: the parameter points at its new alert and
                        // is also in that alert's collection.
                        alarmParameter.WqmDrill = wqmDrill;
                        wqmDrill.PritavikWqmDrillAlarmParameters.Add(alarmParameter);
                    }

                    model.WqmDrills.Add(wqmDrill);
                }
            }
        }

        /// <summary>
        /// Returns a new unattached copy of one alert with copies of its alarm parameters, field
        /// for field as in CopyWqmDrillsAndAlarmParameters; the source alert is only read.
        /// </summary>
        public PritavikWqmDrill CopyWqmDetail(PritavikWqmDrill wqmAlert)
        {
            var wqmDrill = new PritavikWqmDrill();
            wqmDrill.AlarmNumber = wqmAlert.AlarmNumber;
            wqmDrill.AlarmDetectionTime = wqmAlert.AlarmDetectionTime;
            wqmDrill.Location = wqmAlert.Location;
            wqmDrill.WqmStation = wqmAlert.WqmStation;
            wqmDrill.Parameters = wqmAlert.Parameters;

            foreach (var parameter in wqmAlert.PritavikWqmDrillAlarmParameters.ToList())
            {
                var alarmParameter = new PritavikWqmDrillAlarmParameter();
                alarmParameter.AlarmParameterId = parameter.AlarmParameterId;
                alarmParameter.AlarmParameterOther = parameter.AlarmParameterOther;
                alarmParameter.WqmDrill = wqmDrill;
                wqmDrill.PritavikWqmDrillAlarmParameters.Add(alarmParameter);
            }

            return wqmDrill;
        }

        public int InsertModel(WqmDrillModel model)
        {
            using (var transaction = UnitOfWork.BeginTransaction())
            {
                // Marks NewAlarmParameter deleted, unless it already is, before anything is
                // inserted in this transaction.
                if (model.NewAlarmParameter.EntityState != EntityState.Deleted)
                {
                    Delete(model.NewAlarmParameter);
                }

                // The drill is inserted first so the detail and each alert can be pointed at it.
                Insert(model.Drill);

                model.WqmDrillDetail.Drill = model.Drill;
                Insert(model.WqmDrillDetail);

                foreach (var alert in model.WqmDrills)
                {
                    alert.Drill = model.Drill;
                    Insert(alert);
                }

                // SubmitChanges and the base InsertModel both run inside the transaction; if
                // either throws, Commit is not reached.
                SubmitChanges();
                base.InsertModel(model);
                transaction.Commit();
                // The Id is read after SubmitChanges and the base insert have run.
                return model.Drill.Id;
            }
        }

        public void UpdateModel(WqmDrillModel model)
        {
            using (var transaction = UnitOfWork.BeginTransaction())
            {
                // Every saved alert is deleted and the model's WqmDrills inserted in their place,
                // so an update replaces the whole alert list; an empty WqmDrills leaves the drill
                // with no alerts.
                foreach (var wqmDrill in model.Drill.PritavikWqmDrills.ToList())
                {
                    Delete(wqmDrill);
                }

                foreach (var alert in model.WqmDrills)
                {
                    alert.Drill = model.Drill;
                    Insert(alert);
                }

                SubmitChanges();
                // The base update runs after the alert changes are submitted and before the
                // commit.
                base.UpdateModel(model);
                transaction.Commit();
            }
        }
    }
}
