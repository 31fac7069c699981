/*
 * Builds, loads and saves the ESM form of a drill on top of the shared DrillService handling.
 * LoadModel reads the stored detail, turns the stored alarm rows into copies sorted by AlarmNumber
 * and ticks the stored termination point. CreateModel starts the same model empty. InsertModel and
 * UpdateModel write the drill, its detail and the alarm rows in one transaction, then hand the
 * model to the base class. Update deletes every stored alarm row and inserts the model's list.
 */
namespace FenteVo.Modules.Drills.Services
{
    using System.Collections.Generic;
    using System.Linq;
    using FenteVo.Modules.Drills.Models;
    using FenteVo.Source.Constants;
    using FenteVo.Source.Models;
    using FenteVo.Source.Utilities;
    using Mindscape.LightSpeed;
    using System.Collections.ObjectModel;

    public class EsmDrillService : DrillService, IEsmDrillService
    {
        public EsmDrillService(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        public EsmDrillModel CreateModel()
        {
            var model = new EsmDrillModel();
            PopulateNewModel(model, ExerciseType.EsmDrill);
            model.EsmDrillDetail = new PritavikEsmDrillDetail();
            model.EsmDrills = new ObservableCollection<PritavikEsmDrill>();
            // New and loaded models fill IntrusionAlarmTypes by the same call, so both offer the
            // same choices.
            model.IntrusionAlarmTypes = GetSubAlarmTypes(3);
            return model;
        }

        public EsmDrillModel LoadModel(int id)
        {
            var model = new EsmDrillModel();
            var drill = Find<PritavikDrill, int>(id);
            PopulateExistingModel(model, drill, ExerciseType.EsmDrill);
            model.EsmDrillDetail = drill.PritavikEsmDrillDetails[0];
            model.EsmDrills = CopyEsmDrills(drill.PritavikEsmDrills);
            model.IntrusionAlarmTypes = GetSubAlarmTypes(3);
            // Ticks the first termination point whose Id equals the stored one, and the break
            // stops the loop there. With no stored Id, none is ticked.
            if (model.EsmDrillDetail.TerminationPointId != null)
            {
                foreach (PritavikTerminationPoint terminationPoint in model.TerminationPoints)
                {
                    if (terminationPoint.Id == model.EsmDrillDetail.TerminationPointId.Value)
                    {
                        terminationPoint.IsChecked = true;
                        break;
                    }
                }
            }

            return model;
        }

        /// <summary>
        /// Copies the same fifteen fields that CopyEsmDrills copies for each alarm, leaving out the
        /// Id and the Drill link. The copy joins a drill only when InsertModel or UpdateModel sets
        /// that link.
        /// </summary>
        public PritavikEsmDrill CopyEsmDrillAlert(PritavikEsmDrill drill)
        {
            var newDrill = new PritavikEsmDrill
            {
                AlarmNumber = drill.AlarmNumber, AlarmTypeId = drill.AlarmTypeId, AlarmTypeOther = drill.AlarmTypeOther, IsAlarmTypeNoVideo = drill.IsAlarmTypeNoVideo, AlarmTypeNoVideoId = drill.AlarmTypeNoVideoId, FacilityTypeId = drill.FacilityTypeId, FacilityTypeOther = drill.FacilityTypeOther, FacilityLocation = drill.FacilityLocation, AlarmRecipient = drill.AlarmRecipient, AlarmTime = drill.AlarmTime, IntroductionMethodId = drill.IntroductionMethodId, IntroductionMethodOther = drill.IntroductionMethodOther, VideoNo = drill.VideoNo, VideoYes = drill.VideoYes, AlarmTypeNoVideoOther = drill.AlarmTypeNoVideoOther
            };

            return newDrill;

        }

        public ObservableCollection<PritavikEsmDrill> CopyEsmDrills(IEnumerable<PritavikEsmDrill> drills)
        {
            var darmDrills = new ObservableCollection<PritavikEsmDrill>();

            if (drills != null)
            {
                // Sorting happens before copying, so the result comes out in AlarmNumber order; a
                // null source gives an empty collection.
                foreach (var drill in drills.OrderBy(x => x.AlarmNumber))
                {
                    var newDrill = new PritavikEsmDrill();
                    newDrill.AlarmNumber = drill.AlarmNumber;
                    newDrill.AlarmTypeId = drill.AlarmTypeId;
                    newDrill.AlarmTypeOther = drill.AlarmTypeOther;
                    newDrill.IsAlarmTypeNoVideo = drill.IsAlarmTypeNoVideo;
                    newDrill.AlarmTypeNoVideoId = drill.AlarmTypeNoVideoId;
                    newDrill.FacilityTypeId = drill.FacilityTypeId;
                    newDrill.FacilityTypeOther = drill.FacilityTypeOther;
                    newDrill.FacilityLocation = drill.FacilityLocation;
                    newDrill.AlarmRecipient = drill.AlarmRecipient;
                    newDrill.AlarmTime = drill.AlarmTime;
                    newDrill.IntroductionMethodId = drill.IntroductionMethodId;
                    newDrill.IntroductionMethodOther = drill.IntroductionMethodOther;
                    newDrill.VideoNo = drill.VideoNo;
                    newDrill.VideoYes = drill.VideoYes;
                    newDrill.AlarmTypeNoVideoOther = drill.AlarmTypeNoVideoOther;
                    darmDrills.Add(newDrill);
                    UnitOfWork.Remove(newDrill);
                }
            }



            return darmDrills;
        }

        /// <summary>
        /// Hidden with new, like the CCS version, so a call through a DrillService-typed reference
        /// skips the ESM rows. The detail and the alarms are linked to the drill through the Drill
        /// association and saved by one submit before the base class runs.
        /// </summary>
        public new int InsertModel(EsmDrillModel model)
        {
            int id;
            using (var transaction = UnitOfWork.BeginTransaction())
            {
                Insert(model.Drill);
                model.EsmDrillDetail.Drill = model.Drill;
                Insert(model.EsmDrillDetail);

                foreach (var esmDrill in model.EsmDrills)
                {
                    esmDrill.Drill = model.Drill;
                    Insert(esmDrill);
                }

                SubmitChanges();
                base.InsertModel(model);
                transaction.Commit();
                id = model.Drill.Id;
            }

            return id;
        }

        public new void UpdateModel(EsmDrillModel model)
        {
            using (var transaction = UnitOfWork.BeginTransaction())
            {
                // Works on a snapshot of the stored alarms. Here the deletes and inserts go out
                // together in the single submit below, so the model's list wholly replaces the
                // stored one.
                var drills = model.Drill.PritavikEsmDrills.ToList();

                foreach (var drill in drills)
                {
                    Delete(drill);
                }
               

                foreach (var esmDrill in model.EsmDrills)
                {
                    esmDrill.Drill = model.Drill;
                    Insert(esmDrill);
                }

                SubmitChanges();
                base.UpdateModel(model);

                transaction.Commit();
            }
        }
    }
}
