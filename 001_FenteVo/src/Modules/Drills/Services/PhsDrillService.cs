/*
 * Builds, loads and saves PHS drill models on top of the shared drill service. It turns a drill
 * row, its detail, its alerts with complaints, and its event detection system links into a model
 * the UI can edit, and writes that model back. CreateModel and LoadModel fill the model, and
 * LoadModel also ticks the IsChecked flags from stored ids. Alerts are rebuilt as new entity
 * objects, with complaint case numbers renumbered from 1. InsertModel and UpdateModel each run
 * inside one transaction from the unit of work, calling SubmitChanges between stages and calling
 * the base method last, before commit.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Modules.Drills.Models;
using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Linq;

namespace FenteVo.Modules.Drills.Services
{
    public class PhsDrillService : DrillService, IPhsDrillService
    {
        /// <summary>
        /// The unit of work is handed to the base service and reached later through its UnitOfWork
        /// property.
        /// </summary>
        public PhsDrillService(IUnitOfWork unitOfWork) : base(unitOfWork) { }

        /// <summary>
        /// (Re)Creates Model.
        /// </summary>
        public PhsDrillModel CreateModel()
        {
            var result = new PhsDrillModel();
            // The base helper fills the parts shared by all drills for the PhsDrill exercise type
            // before the PHS-specific collections are set.
            PopulateNewModel(result, ExerciseType.PhsDrill);
            result.PhsDrillDetail = new PritavikPhsDrillDetail();
            result.PhsDrillAlerts = new ObservableCollection<PritavikPhsDrillAlert>();
            result.EventDetectionSystems = GetEventDetectionSystems();
            result.SelectedEventDetectionSystems = new ObservableCollection<PritavikPhsEventDetectionSystem>();
            result.Toxidromes =  new ObservableCollection<PritavikPhsToxidrome>();

            return result;
        }

        /// <summary>
        /// Loads (refreshes) existing Model with updated data from databse.
        /// </summary>
        /// <param name="id">Id of Drill.</param>
        public PhsDrillModel LoadModel(int id)
        {
            var result = new PhsDrillModel();

            var drill = Find<PritavikDrill, int>(id);

            PopulateExistingModel(result, drill, ExerciseType.PhsDrill);
            // Only the first detail row is used, and the termination point and introduction method
            // checks below read from it.
            result.PhsDrillDetail = drill.PritavikPhsDrillDetails.FirstOrDefault();
            result.PhsDrillAlerts = CopyPhsDrillAlerts(drill.PritavikPhsDrillAlerts);
            result.EventDetectionSystems = GetEventDetectionSystems();
            // Each stored detection link ticks the matching system in the freshly loaded list; for
            // example, stored ids 2 and 5 tick just those two entries. result.Drill comes from
            // PopulateExistingModel.
            foreach (var edetect in result.Drill.PritavikPhsDrillEventDetections)
            {
                foreach (var eds in result.EventDetectionSystems)
                {
                    if (edetect.EventDetectionSystemId == eds.Id)
                    {
                        eds.IsChecked = true;
                    }
                }
            }

            // Even when loading, these start empty; stored choices show only through IsChecked on
            // EventDetectionSystems.
            result.SelectedEventDetectionSystems = new ObservableCollection<PritavikPhsEventDetectionSystem>();
            result.Toxidromes = new ObservableCollection<PritavikPhsToxidrome>();

            // A null id leaves every termination point unticked; otherwise only the first item
            // with that id is ticked, because the loop stops there.
            if (result.PhsDrillDetail.TerminationPointId != null)
            {
                foreach (var item in result.TerminationPoints)
                {
                    if (item.Id == result.PhsDrillDetail.TerminationPointId.Value)
                    {
                        item.IsChecked = true;
                        break;
                    }
                }
            }

            if (result.PhsDrillDetail.IntroductionMethodId != null)
            {
                foreach (var item in result.IntroductionMethods)
                {
                    if (item.Id == result.PhsDrillDetail.IntroductionMethodId.Value)
                    {
                        item.IsChecked = true;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns a copy of PHS Drill Alerts which are not linked anymore to the current Database Context of the Unit of Work.
        /// </summary>
        /// <param name="alerts"></param>
        /// <returns></returns>
        public ObservableCollection<PritavikPhsDrillAlert> CopyPhsDrillAlerts(IEnumerable<PritavikPhsDrillAlert> alerts)
        {
            // A null source gives back this empty collection.
            var result = new ObservableCollection<PritavikPhsDrillAlert>();

            if (alerts != null)
            {
                foreach (var alert in alerts)
                {
                    var item = new PritavikPhsDrillAlert();
                    item.EventDetectionSystemId = alert.EventDetectionSystemId;
                    item.AlertNumber = alert.AlertNumber;
                    item.AlertLocation = alert.AlertLocation;
                    item.AlertTime = alert.AlertTime;
                    item.NumberOfCases = alert.NumberOfCases;
                    result.Add(item);

                    // Numbering restarts for every alert and follows source order, so three
                    // complaints become cases 1, 2, 3 whatever CaseNumber they had stored.
                    short number = 1;

                    if (alert.PritavikPhsDrillComplains != null && alert.PritavikPhsDrillComplains.Count > 0)
                    {
                        foreach (var complaint in alert.PritavikPhsDrillComplains)
                        {
                            var complain = new PritavikPhsDrillComplain();
                            complain.CaseNumber = number;
                            complain.Symptom = complaint.Symptom;
                            complain.Location = complaint.Location;
                            complain.Time = complaint.Time;
                            // Complaints hang off the copied alert, not the source, so they are
                            // saved with it when the alert is inserted.
                            item.PritavikPhsDrillComplains.Add(complain);
                            number++;
                        }
                    }
                }

                // Order resultant list by Alert Number for the datagrid.
                result = new ObservableCollection<PritavikPhsDrillAlert>(result.OrderBy(x => x.AlertNumber.Value));
            }

            // When alerts were given, this is the re-sorted collection, not the one filled in the
            // loop.
            return result;
        }

        /// <summary>
        /// Same copy and renumbering as CopyPhsDrillAlerts, but for one alert and without sorting;
        /// alert is read directly, so it must not be null.
        /// </summary>
        public PritavikPhsDrillAlert CopyPhsDrillAlert(PritavikPhsDrillAlert alert)
        {
            var result = new PritavikPhsDrillAlert();

            result.EventDetectionSystemId = alert.EventDetectionSystemId;
            result.AlertNumber = alert.AlertNumber;
            result.AlertLocation = alert.AlertLocation;
            result.AlertTime = alert.AlertTime;
            result.NumberOfCases = alert.NumberOfCases;

            short number = 1;

            if (alert.PritavikPhsDrillComplains != null && alert.PritavikPhsDrillComplains.Count > 0)
            {
                foreach (var complaint in alert.PritavikPhsDrillComplains)
                {
                    var complain = new PritavikPhsDrillComplain();
                    complain.CaseNumber = number;
                    complain.Symptom = complaint.Symptom;
                    complain.Location = complaint.Location;
                    complain.Time = complaint.Time;
                    result.PritavikPhsDrillComplains.Add(complain);
                    number++;
                }
            }

            return result;
        }

        /// <summary>
        /// Inserts Model to DB and refreshes it to Update the ID of this Model.
        /// </summary>
        public int InsertModel(PhsDrillModel model)
        {
            // If anything throws before Commit, leaving the using block means the commit is never
            // reached.
            using (var transaction = UnitOfWork.BeginTransaction())
            {
                // Insert Drill
                Insert(model.Drill);

                // Insert PhsDrillDetail
                model.PhsDrillDetail.Drill = model.Drill;
                // The detail is linked to the drill object before insert, so it is saved against
                // that drill.
                Insert(model.PhsDrillDetail);

                // Insert PhsDrillAlert
                foreach (var alert in model.PhsDrillAlerts)
                {
                    alert.Drill = model.Drill;
                    Insert(alert);
                }

                // Flushes the drill, detail and alerts before the detection rows are built,
                // because those rows take model.Drill.Id as a plain value instead of a navigation
                // link.
                SubmitChanges();

                // ----------------------------------------------------------------
                // PHS Drill Detection Systems
                // ----------------------------------------------------------------
                foreach (var item in model.SelectedEventDetectionSystems)
                {
                    // Only ticked systems are saved; an unticked entry in
                    // SelectedEventDetectionSystems is skipped.
                    if (item.IsChecked)
                    {
                        Insert(new PritavikPhsDrillEventDetection() { DrillId = model.Drill.Id, EventDetectionSystemId = item.Id });
                    }
                }

                SubmitChanges();

                // The base insert runs after the PHS rows but inside the same transaction.
                base.InsertModel(model);

                transaction.Commit();

                return model.Drill.Id;
            }
        }

        /// <summary>
        /// Updates Model to Database.
        /// </summary>
        public void UpdateModel(PhsDrillModel model)
        {
            // Alerts and detection links are replaced wholesale: all stored rows are deleted, then
            // the model's rows are inserted. The deletes loop over ToList copies rather than the
            // live collections.
            using (var transaction = UnitOfWork.BeginTransaction())
            {
                // Remove all existing PhsDrillAlerts.
                foreach (var alert in model.Drill.PritavikPhsDrillAlerts.ToList())
                {
                    Delete(alert);
                }

                // Update PhsDrillAlerts
                foreach (var alert in model.PhsDrillAlerts)
                {
                    // Each model alert is attached to the drill and inserted as a new row,
                    // replacing the ones deleted above.
                    alert.Drill = model.Drill;
                    Insert(alert);
                }

                SubmitChanges();

                foreach (var detectionSystem in model.Drill.PritavikPhsDrillEventDetections.ToList())
                {
                    Delete(detectionSystem);
                }

                // The old detection links are flushed as deletes before the new set is inserted.
                SubmitChanges();

                // Same filter as in InsertModel: only ticked systems become links.
                foreach (PritavikPhsEventDetectionSystem item in model.SelectedEventDetectionSystems)
                {
                    if (item.IsChecked)
                    {
                        Insert(new PritavikPhsDrillEventDetection() { DrillId = model.Drill.Id, EventDetectionSystemId = item.Id });
                    }
                }

                SubmitChanges();

                // Shared drill fields are updated last, then the whole set is committed together.
                base.UpdateModel(model);

                transaction.Commit();
            }
        }

        /// <summary>
        /// Retrieves the current Toxidromes from the database.
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<PritavikPhsToxidrome> GetToxidromes()
        {
            // The cast needs the unit of work to be a ModelUnitOfWork; any other IUnitOfWork
            // raises InvalidCastException. The new collection takes a snapshot of the toxidromes
            // when it is built.
            ModelUnitOfWork theUnitOfWork = (ModelUnitOfWork)UnitOfWork;
            return new ObservableCollection<PritavikPhsToxidrome>(theUnitOfWork.PritavikPhsToxidromes);
        }

        /// <summary>
        /// The toxidromes linked to any of the given event detection systems, each once.
        /// </summary>
        public ObservableCollection<PritavikPhsToxidrome> GetToxidromes(int[] edsIds)
        {
            // Filtering runs in memory over the full toxidrome list. A toxidrome is kept when any
            // of its detection links has an id in edsIds; for example, with ids {1, 3}, one linked
            // to 3 and 4 is kept, and one linked only to 2 is dropped.
            return new ObservableCollection<PritavikPhsToxidrome>(GetToxidromes().Where(t => t.PritavikPhsToxidromeEventDetections.Any(x => edsIds.Contains(x.EventDetectionSystemId))));
        }
    }
}
