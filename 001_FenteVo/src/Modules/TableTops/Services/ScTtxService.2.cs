/*
 * Builds, loads and saves a ScTtx tabletop exercise together with one Sc detail row, its alarm
 * parameter rows and its checked scenario and lab activities. LoadModel fills the lookup lists
 * through LoadLookups and reads the Sc rows for the exercise. It works on a detached copy of the
 * first row and marks the matching lookup items as checked. InsertModel and UpdateModel run the
 * other way, turning checked items back into child rows inside a unit-of-work transaction. After
 * inserting the Sc row they call SubmitChanges, then write its Id into each parameter row that
 * follows.
 */
using System.Collections.ObjectModel;
using System.Linq;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using Mindscape.LightSpeed;

namespace FenteVo.Modules.TableTops.Services
{
    public class ScTtxService : TtxService, IScTtxService
    {
      
        /// <summary>
        /// Initializes a new instance of the <see cref="ScTtxService"/> class.
        /// </summary>
        /// <param name="unitOfWork">The unit of work.</param>
        public ScTtxService(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        #region IExerciseModelService Methods

        /// <summary>
        /// Creates the model.
        /// </summary>
        /// <returns></returns>
        public ScTtxModel CreateModel()
        {
            var model = new ScTtxModel();
            // The base overload fills the fields shared by all exercise types before the
            // Sc-specific lists are set.
            CreateModel(model, ExerciseType.ScTtx);
            model.ScTtx = new PritavikTtxSc();
            model.ScTtxs = new ObservableCollection<PritavikTtxSc>();
            LoadLookups(model);
            // Sub-alarm types start empty here; LoadModel fills them from GetSubAlarmTypes only
            // once a saved row has an alarm type.
            model.SubAlarmTypes = new ObservableCollection<PritavikAlarmType>();
            model.SelectedContaminants = new ObservableCollection<PritavikContaminant>();
            model.EventDetectionSystems = GetTtxEventDetectionSystems();
            model.SelectedEventDetectionSystems = new ObservableCollection<PritavikPhsTtxEventDetectionSystem>();
            return model;
        }

        /// <summary>
        /// Loads the model.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public ScTtxModel LoadModel(int id)
        {
            var model = new ScTtxModel();
            LoadLookups(model);
            // The exercise must exist, since its Id and child collections are read below without a
            // null check.
            var pritavikTtxModel = Find<PritavikTtx, int>(id);
            model.Ttx = pritavikTtxModel;
            LoadModel(model, pritavikTtxModel, ExerciseType.ScTtx);
            
            // Retrieve Sc details for the Ttx
            model.ScTtxs = GetTtxScs(pritavikTtxModel.Id);

            // Only the first Sc row is used. It is copied so that edits made through the model
            // change a new object rather than the loaded entity. With no rows, a blank row is used
            // instead.
            model.ScTtx = model.ScTtxs.FirstOrDefault() == null
                              ? new PritavikTtxSc()
                              : CopyScDetail(model.ScTtxs.FirstOrDefault());

            // Select the Ttx scope
            if (model.ScTtx.TtxScopeId.HasValue)
            {
                // A scope is applied only for a positive id, so a stored 0 leaves ScopeId and
                // TtxScope unset.
                if (model.ScTtx.TtxScopeId > 0 && model.ScTtx.TtxScopeId.HasValue)
                {
                    model.ScopeId = model.ScTtx.TtxScopeId;
                    model.TtxScope = GetScopes().FirstOrDefault(x => x.Id == model.ScTtx.TtxScopeId);
                    model.SetScScopesEnabledDisabled(model.ScopeId.Value);
                }
            }

            // The sub-alarm list is loaded only when a saved row exists and has an alarm type;
            // otherwise it stays empty, so no checkbox can be restored below.
            if (model.ScTtxs.Count > 0 && model.ScTtx.AlarmTypeId != null)
            {
                model.SubAlarmTypes = GetSubAlarmTypes(model.ScTtx.AlarmTypeId.Value);
            }
            else
            {
                model.SubAlarmTypes = new ObservableCollection<PritavikAlarmType>();
            }

            // Select the alarm parameter
            if (model.ScTtxs.Count > 0)
            {
                // Each saved parameter restores the UI state that InsertModel wrote from it. With
                // alarm type 162, each parameter overwrites ScParameter, so the last one wins.
                // With 159 or 160, the matching sub-alarm item is checked, and parameters with no
                // matching item are skipped.
                foreach (var i in model.ScTtx.PritavikTtxScParameters)
                {
                    if (model.ScTtx.AlarmTypeId == 162)
                    {
                        model.ScParameter = new PritavikTtxScParameter { SubAlarmTypeId = i.AlarmTypeId };
                    }
                    else if (model.ScTtx.AlarmTypeId == 159 || model.ScTtx.AlarmTypeId == 160)
                    {
                        if (model.SubAlarmTypes.FirstOrDefault(x => x.Id == i.AlarmTypeId) != null)
                            model.SubAlarmTypes.FirstOrDefault(x => x.Id == i.AlarmTypeId)
                                .IsChecked = true;
                        
                    }

                    // Free text is kept for parameter types 170, 174 and 179, the same three ids
                    // for which InsertModel stores AlarmTypeOther.
                    if (i.AlarmTypeId == 170 || i.AlarmTypeId == 174 || i.AlarmTypeId == 179)
                    {
                        model.OtherAlarmParameter = i.AlarmTypeOther;
                    }
                }
            }
                
            // Default the alarm parameter
            if (model.ScParameter == null)
            {
                // ScParameter is never left null, because InsertModel reads
                // ScParameter.SubAlarmTypeId without checking it.
                model.ScParameter = new PritavikTtxScParameter();
            }

            // Select the Hazard condition
            if (model.ScTtxs.Count > 0)
            {
                // First throws when no lookup item matches, so a stored HazardConditionId must be
                // present in GetHazardConditions.
                if (model.ScTtx.HazardConditionId != null)
                    model.HazardConditions.First(x => x.Id == model.ScTtx.HazardConditionId.Value).IsChecked = true;
            }

            // Select the scenario activities
            foreach (var i in model.Ttx.PritavikTtxScActivities)
            {
                // Activity rows hang off the exercise rather than the Sc row; each stored
                // TtxActivityId must exist among the non-lab activities or First throws.
                model.ScActivities.First(x => x.Id == i.TtxActivityId).IsChecked = true;
            }

            // Select the lab activities
            foreach (var i in model.Ttx.PritavikTtxScLabActivities)
            {
                // Same rule for lab activities: each stored id must be among those with
                // IsLabActivity true.
                model.LabActivities.First(x => x.Id == i.TtxActivityId).IsChecked = true;
            }

            return model;
        }

        /// <summary>
        /// Copies the sc detail.
        /// </summary>
        /// <param name="scDetail">The sc detail.</param>
        /// <returns></returns>
        private PritavikTtxSc CopyScDetail(PritavikTtxSc scDetail)
        {
            // The copy carries no Id or TtxId, so it is an unsaved row; the save methods set TtxId
            // before inserting it.
            var ttxSc = new PritavikTtxSc
            {
                TtxScopeId = scDetail.TtxScopeId,
                Location = scDetail.Location,
                WqmStation = scDetail.WqmStation,
                AlarmTypeId = scDetail.AlarmTypeId,
                FacilityTypeId = scDetail.FacilityTypeId,
                FacilityTypeOther = scDetail.FacilityTypeOther,
                SamplingPointId = scDetail.SamplingPointId,
                SamplingPointOther = scDetail.SamplingPointOther,
                HazardConditionId = scDetail.HazardConditionId,
                HazardConditionOther = scDetail.HazardConditionOther,
                Contaminant = scDetail.Contaminant,
                HazardConditionType = scDetail.HazardConditionType
            };
            
            // Parameters are copied the same way, without their link to the Sc row, so LoadModel
            // can read them from the copy.
            foreach (var i in scDetail.PritavikTtxScParameters)
            {
                var scParameter = new PritavikTtxScParameter
                {
                    SubAlarmTypeId = i.SubAlarmTypeId,
                    AlarmTypeId = i.AlarmTypeId,
                    AlarmTypeOther = i.AlarmTypeOther
                };
                ttxSc.PritavikTtxScParameters.Add(scParameter);
            }

            return ttxSc;
        }       


        /// <summary>
        /// Inserts the model.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns></returns>
        public int InsertModel(ScTtxModel model)
        {
            // The transaction covers the base insert as well as every child row added here.
            using (var tran = UnitOfWork.BeginTransaction())
            {
                base.InsertModel(model);
                // The exercise Id is read after the base insert and links the Sc row to it.
                model.ScTtx.TtxId = model.Ttx.Id;

                // An alarm type of 0 is stored as null, so the Sc row never holds 0.
                if (model.ScTtx.AlarmTypeId != null && model.ScTtx.AlarmTypeId == 0)
                    model.ScTtx.AlarmTypeId = null;

                Insert(model.ScTtx);
                // Submitting here gives the Sc row its Id before the parameter rows below copy it
                // into TtxScId.
                SubmitChanges();

                // Determines if user checked any sub-alarm checkboxes
                var checkedSubAlarm = false;

                // Create new sub-alarm parameters
                foreach (var i in model.SubAlarmTypes)
                {
                    // Each checked sub-alarm becomes one parameter row. Only ids 170 and 174 also
                    // carry the free text from OtherAlarmParameter.
                    if (i.IsChecked)
                    {
                        checkedSubAlarm = true;
                        var subAlarmParameters = new PritavikTtxScParameter
                            {
                                TtxScId = model.ScTtx.Id,
                                AlarmTypeId = i.Id
                            };

                        if (i.Id == 170 || i.Id == 174)
                        {
                            subAlarmParameters.AlarmTypeOther = model.OtherAlarmParameter;
                        }

                        Insert(subAlarmParameters);
                    }
                }

                // Create new alarm parameter if user did not check any sub-alarm checkboxes
                if (!checkedSubAlarm && model.ScParameter.SubAlarmTypeId != null)
                {
                    var alarmParameters = new PritavikTtxScParameter()
                        {
                            TtxScId = model.ScTtx.Id,
                            AlarmTypeId = model.ScParameter.SubAlarmTypeId.Value
                        };

                    if (alarmParameters.AlarmTypeId == 179)
                    {
                        alarmParameters.AlarmTypeOther = model.OtherAlarmParameter;
                    }
                    Insert(alarmParameters);
                }

                // Create new scenario activities
                foreach (var i in model.ScActivities)
                {
                    if (i.IsChecked)
                    {
                        // Activity rows link to the exercise Id, not to the Sc row, matching how
                        // LoadModel reads them from Ttx.
                        var ttxScActivity = new PritavikTtxScActivity
                            {
                                TtxId = model.Ttx.Id,
                                TtxActivityId = i.Id
                            };
                        Insert(ttxScActivity);
                    }
                }

                // Create new lab activities
                foreach (var i in model.LabActivities)
                {
                    if (i.IsChecked)
                    {
                        var labActivity = new PritavikTtxScLabActivity()
                            {
                                TtxId = model.Ttx.Id,
                                TtxActivityId = i.Id
                            };
                        Insert(labActivity);
                    }
                }

                // One final submit saves all parameter and activity rows before the commit. The
                // method returns the exercise Id, not the Sc row Id.
                SubmitChanges();
                tran.Commit();
                return model.Ttx.Id;
            }
        }

        /// <summary>
        /// Updates the model.
        /// </summary>
        /// <param name="model">The model.</param>
        public void UpdateModel(ScTtxModel model)
        {
            // The base update runs before, and outside, the transaction opened below.
            base.UpdateModel(model);
            using (var tran = UnitOfWork.BeginTransaction())
            {
                // Clearing the list left over from CopyScDetail means the parameters are rebuilt
                // only from the checkbox state below.
                model.ScTtx.PritavikTtxScParameters.Clear();

                // Remove old scenario activities
                foreach (var i in model.Ttx.PritavikTtxScActivities.ToList())
                {
                    Delete(i);
                }

                // Remove old lab activities
                foreach (var i in model.Ttx.PritavikTtxScLabActivities.ToList())
                {
                    Delete(i);
                }

                SubmitChanges();

                model.ScTtx.TtxId = model.Ttx.Id;

                // From here the steps follow the same rules as InsertModel: 0 becomes null, submit
                // for the Sc row Id, then parameter and activity rows.
                if (model.ScTtx.AlarmTypeId != null && model.ScTtx.AlarmTypeId == 0)
                    model.ScTtx.AlarmTypeId = null;

                Insert(model.ScTtx);
                SubmitChanges();

                // Determines if user checked any sub-alarm checkboxes
                var checkedSubAlarm = false;

                // Create new sub-alarm parameters
                foreach (var i in model.SubAlarmTypes)
                {
                    if (i.IsChecked)
                    {
                        checkedSubAlarm = true;
                        var subAlarmParameters = new PritavikTtxScParameter
                            {
                                TtxScId = model.ScTtx.Id,
                                AlarmTypeId = i.Id
                            };

                        if (i.Id == 170 || i.Id == 174)
                        {
                            subAlarmParameters.AlarmTypeOther = model.OtherAlarmParameter;
                        }

                        Insert(subAlarmParameters);
                    }
                }

                // Create new alarm parameter if user did not check any sub-alarm checkboxes
                if (!checkedSubAlarm && model.ScParameter != null && model.ScParameter.SubAlarmTypeId != null)
                {
                    var alarmParameters = new PritavikTtxScParameter
                    {
                        TtxScId = model.ScTtx.Id,
                        AlarmTypeId = model.ScParameter.SubAlarmTypeId.Value
                    };

                    if (alarmParameters.AlarmTypeId == 179)
                    {
                        alarmParameters.AlarmTypeOther = model.OtherAlarmParameter;
                    }

                    Insert(alarmParameters);
                }

                // Create new scenario activities
                foreach (var i in model.ScActivities)
                {
                    if (i.IsChecked)
                    {
                        var ttxScActivity = new PritavikTtxScActivity
                            {
                                TtxId = model.Ttx.Id,
                                TtxActivityId = i.Id
                            };
                        Insert(ttxScActivity);
                    }
                }

                // Create new lab activities
                foreach (var i in model.LabActivities)
                {
                    if (i.IsChecked)
                    {
                        var labActivity = new PritavikTtxScLabActivity
                            {
                                TtxId = model.Ttx.Id,
                                TtxActivityId = i.Id
                            };
                        Insert(labActivity);
                    }
                }
                SubmitChanges();
                tran.Commit();
            }           
        }

        /// <summary>
        /// Loads the lookups.
        /// </summary>
        /// <param name="model">The model.</param>
        private void LoadLookups(ScTtxModel model)
        {
            // Scenario and lab activities come from one table, split by IsLabActivity false and
            // true.
            model.Scopes = GetScopes();
            model.HazardConditions = GetHazardConditions();
            model.ScActivities = GetActivities(false);
            model.LabActivities = GetActivities(true);
        }
        #endregion

        #region Base Lookup Methods

        /// <summary>
        /// Gets the scopes.
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<PritavikTtxScope> GetScopes()
        {
            // Every call wraps all scopes in a new collection; the cast requires UnitOfWork to be
            // a ModelUnitOfWork or it throws.
            return new ObservableCollection<PritavikTtxScope>(((ModelUnitOfWork)UnitOfWork).PritavikTtxScopes);
        }

        /// <summary>
        /// Gets the scope.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public PritavikTtxScope GetScope(int id)
        {
            return Find<PritavikTtxScope, int>(id);
        }

        /// <summary>
        /// Gets the scenario activities, or the lab activities when isLab is true.
        /// </summary>
        public ObservableCollection<PritavikTtxActivity> GetActivities(bool isLab)
        {
            // Filtering on IsLabActivity keeps the two activity lists disjoint.
            return new ObservableCollection<PritavikTtxActivity>(((ModelUnitOfWork)UnitOfWork).PritavikTtxActivities.Where(x => x.IsLabActivity == isLab));
        }

        /// <summary>
        /// Gets the Sc detail rows of a TTX.
        /// </summary>
        public ObservableCollection<PritavikTtxSc> GetTtxScs(int ttxId)
        {
            // The rows are returned in store order, so LoadModel's FirstOrDefault picks whichever
            // row the query yields first.
            return new ObservableCollection<PritavikTtxSc>(((ModelUnitOfWork)UnitOfWork).PritavikTtxScs.Where(x => x.TtxId == ttxId));
        }
        #endregion
    }
}
