/*
 * Builds, loads and saves the CCS form of a drill on top of the shared DrillService handling.
 * CreateModel gives an empty model. LoadModel fills one from a stored drill, turns its alarm rows
 * into copies and ticks the stored introduction method and termination point. InsertModel and
 * UpdateModel write the drill, its detail, the alarm rows and the selected aesthetic qualities
 * inside one transaction, then hand the model to the base class. Update replaces rather than
 * edits: it deletes every stored alarm row and quality row and inserts the model's lists again.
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

    public class CcsDrillService : DrillService, ICcsDrillService
    {
        public CcsDrillService(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// Starts with no alarms and no selected qualities but with the full quality list, so the
        /// form can offer every choice. The detail is a new entity that InsertModel later links to
        /// the drill.
        /// </summary>
        public CcsDrillModel CreateModel()
        {
            var model = new CcsDrillModel();
            PopulateNewModel(model, ExerciseType.CcsDrill);
            model.CcsDrillDetail = new PritavikCcsDrillDetail();
            model.CcsDrills = new ObservableCollection<PritavikCcsDrill>();
            model.AestheticQualities = GetAestheticQualities();
            model.SelectedAestheticQualities = new ObservableCollection<PritavikAestheticQuality>();
            return model;
        }

        public CcsDrillModel LoadModel(int id)
        {
            var model = new CcsDrillModel();
            var drill = Find<PritavikDrill, int>(id);
            PopulateExistingModel(model, drill, ExerciseType.CcsDrill);
            // A drill saved without a detail row still loads with a new, empty detail; when
            // several rows exist, only the first is used.
            model.CcsDrillDetail = drill.PritavikCcsDrillDetails.Count == 0 ? new PritavikCcsDrillDetail() : drill.PritavikCcsDrillDetails[0];
            // Ticks the introduction method whose Id equals the stored one, and with no stored Id
            // nothing is ticked. There is no break, so every entry with a matching Id is ticked.
            if (model.CcsDrillDetail.IntroductionMethodId != null)
            {
                foreach (PritavikIntroductionMethod introductionMethod in model.IntroductionMethods)
                {
                    if (introductionMethod.Id == model.CcsDrillDetail.IntroductionMethodId.Value)
                    {
                        introductionMethod.IsChecked = true;
                    }
                }

            }
            if (model.CcsDrillDetail.TerminationPointId != null)
            {
                foreach (PritavikTerminationPoint terminationPoint in model.TerminationPoints)
                {
                    if (terminationPoint.Id == model.CcsDrillDetail.TerminationPointId.Value)
                    {
                        terminationPoint.IsChecked = true;
                    }
                }
            }


            // The alarms are copied rather than shared because UpdateModel deletes the stored
            // alarm rows and inserts whatever model.CcsDrills holds. The copies are new entities,
            // so they can be inserted after the originals are gone.
            model.CcsDrills = CopyCcsDrills(drill.PritavikCcsDrills);
            model.AestheticQualities = GetAestheticQualities();
            model.SelectedAestheticQualities = GetSelectedAestheticQualities(id);
            model.OtherAestheticQuality = GetOtherAestheticQuality(id);

           
            return model;
        }

        /// <summary>
        /// The aesthetic qualities saved for the drill, as the same objects GetAestheticQualities
        /// gives in this unit of work.
        /// </summary>
        private ObservableCollection<PritavikAestheticQuality> GetSelectedAestheticQualities(int drillId)
        {
            return new ObservableCollection<PritavikAestheticQuality>(Find<PritavikDrill, int>(drillId).PritavikCcsAestheticQualities.Select(x => x.AestheticQuality));
        }

        /// <summary>
        /// The text saved with the "Other" quality (Id 4), or null when it isn't selected.
        /// </summary>
        private string GetOtherAestheticQuality(int drillId)
        {
            var other = Find<PritavikDrill, int>(drillId).PritavikCcsAestheticQualities.FirstOrDefault(x => x.AestheticQualityId == 4);
            return other == null ? null : other.AestheticQualityOther;
        }
     

        /// <summary>
        /// Copies each alarm field by field, with its complaints keeping their numbers; a null
        /// source gives an empty collection. Ids and the Drill link are not copied, so the results
        /// belong to no drill until InsertModel or UpdateModel sets one.
        /// </summary>
        public ObservableCollection<PritavikCcsDrill> CopyCcsDrills(IEnumerable<PritavikCcsDrill> drills)
        {
            var ccsDrills = new ObservableCollection<PritavikCcsDrill>();
            if (drills != null)
            {
                foreach (var drill in drills)
                {
                    var newDrill = new PritavikCcsDrill();
                    newDrill.AlarmNumber = drill.AlarmNumber;
                    newDrill.AlarmTypeId = drill.AlarmTypeId;
                    newDrill.AlarmTypeOther = drill.AlarmTypeOther;
                    newDrill.AlarmLocation = drill.AlarmLocation;
                    newDrill.AlarmNotificationTime = drill.AlarmNotificationTime;
                    newDrill.NumberOfComplaints = drill.NumberOfComplaints;
                    newDrill.OtherComment = drill.OtherComment;

                    if (drill.PritavikCcsDrillComplains != null && drill.PritavikCcsDrillComplains.Count > 0)
                    {
                        foreach (var complain in drill.PritavikCcsDrillComplains)
                        {
                            var newComplain = new PritavikCcsDrillComplain();
                            newComplain.ComplainNumber = complain.ComplainNumber;
                            newComplain.Problem = complain.Problem;
                            newComplain.Location = complain.Location;
                            newComplain.Time = complain.Time;
                            newDrill.PritavikCcsDrillComplains.Add(newComplain);
                        }
                    }

                    ccsDrills.Add(newDrill);
                }

                // Sorting reads AlarmNumber.Value, so alarms numbered 3, 1, 2 come back as 1, 2,
                // 3.
                ccsDrills = new ObservableCollection<PritavikCcsDrill>(ccsDrills.OrderBy(x => x.AlarmNumber.Value));

            }

            return ccsDrills;
        }

        /// <summary>
        /// Declared with new, so it hides the base method. A call through a DrillService-typed
        /// reference runs only the base version and writes none of the CCS rows.
        /// </summary>
        public new int InsertModel(CcsDrillModel model)
        {
            int id;
            using (var transaction = UnitOfWork.BeginTransaction())
            {
                // The drill is inserted first so that the detail and each alarm can point at it
                // through their Drill association.
                Insert(model.Drill);
                model.CcsDrillDetail.Drill = model.Drill;
                Insert(model.CcsDrillDetail);

                foreach (var ccsDrill in model.CcsDrills)
                {
                    ccsDrill.Drill = model.Drill;
                    Insert(ccsDrill);
                }

                // This submit comes before the quality rows, which are linked by a DrillId read
                // from model.Drill.Id rather than through the Drill association.
                SubmitChanges();

                foreach (var aestheticQuality in model.SelectedAestheticQualities)
                {
                    // Only the quality with Id 4 stores the text from OtherAestheticQuality; every
                    // other selection gets a row holding just the two Ids.
                    if (aestheticQuality.Id == 4)
                    {
                        Insert(new PritavikCcsAestheticQuality { DrillId = model.Drill.Id, AestheticQualityId = aestheticQuality.Id, AestheticQualityOther = model.OtherAestheticQuality });
                    }
                    else
                    {
                        Insert(new PritavikCcsAestheticQuality { DrillId = model.Drill.Id, AestheticQualityId = aestheticQuality.Id });

                    }
                }

                SubmitChanges();

                // The base class saves its shared parts last, inside the same transaction, and the
                // Id is read only after Commit.
                base.InsertModel(model);

                transaction.Commit();
                id = model.Drill.Id;
            }

            return id;
        }

        public new void UpdateModel(CcsDrillModel model)
        {
            using (var transaction = UnitOfWork.BeginTransaction())
            {
                // The loop runs over a snapshot taken with ToList, not over the association it
                // deletes from.
                var drills = model.Drill.PritavikCcsDrills.ToList();

                foreach (var drill in drills)
                {
                    Delete(drill);
                }

                // The old alarms are submitted as deleted before the new ones are inserted. The
                // quality rows then follow the same order of delete, submit, insert, submit.
                SubmitChanges();

                foreach (var ccsDrill in model.CcsDrills)
                {
                    ccsDrill.Drill = model.Drill;
                    Insert(ccsDrill);
                }

                SubmitChanges();

                var qualities = model.Drill.PritavikCcsAestheticQualities.ToList();

                foreach (var quality in qualities)
                {
                    Delete(quality);
                }

                SubmitChanges();

                foreach (var aestheticQuality in model.SelectedAestheticQualities)
                {
                    if (aestheticQuality.Id == 4)
                    {
                        Insert(new PritavikCcsAestheticQuality { DrillId = model.Drill.Id, AestheticQualityId = aestheticQuality.Id, AestheticQualityOther = model.OtherAestheticQuality});
                    }
                    else
                    {
                        Insert(new PritavikCcsAestheticQuality { DrillId = model.Drill.Id, AestheticQualityId = aestheticQuality.Id });

                    }
                }

                SubmitChanges();

                base.UpdateModel(model);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Makes an unlinked copy of one alarm, as CopyCcsDrills does for each, except that
        /// complaints are renumbered from 1 in their source order: complaints numbered 3 and 7 come
        /// out as 1 and 2.
        /// </summary>
        public PritavikCcsDrill CopyCcsDrillAlert(PritavikCcsDrill alert)
        {
            var newDrill = new PritavikCcsDrill();
            newDrill.AlarmNumber = alert.AlarmNumber;
            newDrill.AlarmTypeId = alert.AlarmTypeId;
            newDrill.AlarmTypeOther = alert.AlarmTypeOther;
            newDrill.AlarmLocation = alert.AlarmLocation;
            newDrill.AlarmNotificationTime = alert.AlarmNotificationTime;
            newDrill.NumberOfComplaints = alert.NumberOfComplaints;
            newDrill.OtherComment = alert.OtherComment;

            short i = 1;
            if (alert.PritavikCcsDrillComplains != null && alert.PritavikCcsDrillComplains.Count > 0)
            {
                foreach (var complain in alert.PritavikCcsDrillComplains)
                {
                    var newComplain = new PritavikCcsDrillComplain();
                    newComplain.ComplainNumber = i;
                    newComplain.Problem = complain.Problem;
                    newComplain.Location = complain.Location;
                    newComplain.Time = complain.Time;
                    newDrill.PritavikCcsDrillComplains.Add(newComplain);
                    i++;
                }
            }

            return newDrill;
        }
    }
}
