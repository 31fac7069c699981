/*
 * Builds, loads and saves seminar and workshop records (PritavikSw) together with their speakers,
 * facilitators and participant role links, through the inherited unit of work. CreateModel and
 * LoadModel both start with LoadLookups, which picks objectives and role lists from the
 * application's current exercise type. LoadModel copies the stored child rows into new, unsaved
 * objects. UpdateModel then deletes every stored child row and inserts those objects again.
 * Participant links are rebuilt by matching each view model's ParticipantId against
 * model.UtilityParticipants, so that list must be filled before InsertModel or UpdateModel runs.
 * Each save runs inside one transaction that is committed only after the last SubmitChanges.
 */
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using Mindscape.LightSpeed;
using FenteVo.Modules.SeminarWorkshops.Services;
using FenteVo.Modules.SeminarWorkshops.Models;
using FenteVo.Modules.Shared.Services;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;

namespace FenteVo.Modules.SeminarWorkshops.Services
{
    public class SwService : ExerciseService, ISwService
    {
        public SwService(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// Returns an unsaved record for the application's current exercise type, title and
        /// utility, with empty speaker, facilitator and participant collections ready for the
        /// screen to fill.
        /// </summary>
        public SwModel CreateModel()
        {
            SwModel model = new SwModel();
            LoadLookups(model);

            model.Sw = new PritavikSw();
            model.NewSpeaker = new PritavikSwSpeaker();
            model.Speakers = new ObservableCollection<PritavikSwSpeaker>();

            model.NewFacilitator = new PritavikSwFacilitator();
            model.NewFacilitators = new ObservableCollection<PritavikSwFacilitator>();

            model.Sw.ExerciseTypeId = (int)ApplicationModel.ExerciseType;
            model.Sw.SwTitle = ApplicationModel.ExerciseTitle;
            model.Sw.UtilityId = ApplicationModel.Utility.Id;


            if (ApplicationModel.ExerciseType != ExerciseType.OsWorkshop || ApplicationModel.ExerciseType != ExerciseType.OsSeminar)
            {
                // LoadLookups fills Objective only for exercise types other than OsWorkshop and
                // OsSeminar. When it is set, its title and id are copied onto the new record.
                if (model.Objective != null)
                {
                    model.Sw.AlternateObjective = model.Objective.Title;
                    model.Sw.ObjectiveId = model.Objective.Id;
                }
            }

            model.UtilPersonParticipants = new ObservableCollection<ParticipantRoleViewModel>();
            model.RespPartnerAgencyParticipants = new ObservableCollection<ParticipantRoleViewModel>();

            // Holds the pool that InsertModel later searches to turn each participant's
            // ParticipantId into a utility participant Id.
            model.UtilityParticipants = 
                GetUtilityParticipants(ApplicationModel.Utility.Id);

            return model;
        }

        /// <summary>
        /// Loads a stored record by id and fills the model so that UpdateModel can later replace
        /// all of the record's child rows with the model's collections.
        /// </summary>
        public SwModel LoadModel(int id)
        {
            SwModel model = new SwModel();

            LoadLookups(model);

            model.Sw = Find<Source.Models.PritavikSw, int>(id);

            model.NewSpeaker = new PritavikSwSpeaker();

            model.UtilityParticipants = 
                GetUtilityParticipants(ApplicationModel.Utility.Id);

            model.NewFacilitator = new PritavikSwFacilitator();


            // OsObjectives comes from LoadLookups, which chooses it by the application's exercise
            // type rather than by the stored record's type. The loop marks the first objective
            // whose Id equals the stored ObjectiveId, and a null ObjectiveId marks none.
            if (model.Sw.ExerciseTypeId == (int)ExerciseType.OsWorkshop || model.Sw.ExerciseTypeId == (int)ExerciseType.OsSeminar)
            {
                foreach (PritavikObjective obj in model.OsObjectives)
                {
                    if (obj.Id == model.Sw.ObjectiveId && model.Sw.ObjectiveId != null)
                    {
                        obj.IsChecked = true;
                        model.Objective = obj;
                        break;
                    }
                }
            }

            if (model.Sw.PritavikSwSpeakers != null)
            {
                // The copies are new objects without keys. UpdateModel deletes the stored rows and
                // inserts these copies as fresh rows.
                model.Speakers = CopySpeakers(new ObservableCollection<PritavikSwSpeaker>(model.Sw.PritavikSwSpeakers));
            }
            else
            {
                model.Speakers = new ObservableCollection<PritavikSwSpeaker>();
            }


            if (model.Sw.PritavikSwFacilitators != null)
            {
                model.NewFacilitators = CopyFacilitators(new ObservableCollection<PritavikSwFacilitator>(model.Sw.PritavikSwFacilitators));
            }
            else
            {
                model.NewFacilitators = new ObservableCollection<PritavikSwFacilitator>();
            }

            // Participants are rebuilt from the record's stored links and resolved against this
            // utility's participants. A link whose utility participant is not in that list is
            // dropped from the model.
            model.UtilPersonParticipants = 
                CopyParticipants(GetSwParticipants(id, (int)RoleType.UtilityPersonnel, model.UtilityParticipants.ToList()));

            // The local, state and federal partner-agency roles are gathered into one list, so the
            // screen shows a single response-partner group.
            ObservableCollection<ParticipantRoleViewModel> agencies =
                new ObservableCollection<ParticipantRoleViewModel>(GetSwParticipants(id, (int)RoleType.LocalResponsePartnerAgency, model.UtilityParticipants.ToList()).Union(GetSwParticipants(id, (int)RoleType.StateResponsePartnerAgency, model.UtilityParticipants.ToList())).Union(GetSwParticipants(id, (int)RoleType.FederalResponsePartnerAgency, model.UtilityParticipants.ToList())));
                
            model.RespPartnerAgencyParticipants = CopyParticipants(agencies);

            return model;
        }

        /// <summary>
        /// Returns the new record's Id. If any step throws, the transaction is disposed without a
        /// commit.
        /// </summary>
        public int InsertModel(SwModel model)
        {
            IDbTransaction trans = UnitOfWork.BeginTransaction();
            try
            {
                Insert<Source.Models.PritavikSw>(model.Sw);
                // This submit comes before the child rows are created, so that model.Sw.Id is
                // already assigned when speakers, facilitators and participant links copy it into
                // SwId.
                SubmitChanges();

                foreach (PritavikSwSpeaker speaker in model.Speakers)
                {
                    // Rows with both names null or empty are skipped, so blank entry lines left on
                    // the screen are not stored. A row needs only a first name or only a last name
                    // to be kept.
                    if (!string.IsNullOrEmpty(speaker.FirstName) || !string.IsNullOrEmpty(speaker.LastName))
                    {
                        speaker.SwId = model.Sw.Id;
                        Insert<PritavikSwSpeaker>(speaker);
                    }
                }

                foreach (PritavikSwFacilitator facilitator in model.NewFacilitators)
                {
                    if (!string.IsNullOrEmpty(facilitator.FirstName) || !string.IsNullOrEmpty(facilitator.LastName))
                    {
                        facilitator.SwId = model.Sw.Id;
                        Insert<PritavikSwFacilitator>(facilitator);
                    }
                }

                SubmitChanges();

                foreach (ParticipantRoleViewModel item in model.UtilPersonParticipants)
                {
                    PritavikSwParticipant p = new PritavikSwParticipant
                    {
                        SwId = model.Sw.Id,
                        UtilityParticipantId = model.UtilityParticipants.FirstOrDefault(x => x.ParticipantId == item.ParticipantId && x.UtilityId == model.Sw.UtilityId).Id,
                        RoleId = item.RoleId
                    };

                    Insert<PritavikSwParticipant>(p);
                }

                foreach (ParticipantRoleViewModel item in model.RespPartnerAgencyParticipants)
                {
                    PritavikSwParticipant p = new PritavikSwParticipant
                    {
                        SwId = model.Sw.Id,
                        UtilityParticipantId = model.UtilityParticipants.FirstOrDefault(x => x.ParticipantId == item.ParticipantId && x.UtilityId == model.Sw.UtilityId).Id,
                        RoleId = item.RoleId
                    };

                    Insert<PritavikSwParticipant>(p);
                }

                SubmitChanges();
                trans.Commit();

                return model.Sw.Id;
            }
            finally
            {
                if (trans != null)
                {
                    trans.Dispose();
                }
            }
        }

        /// <summary>
        /// Expects model.Sw to be the entity loaded by LoadModel, so the first SubmitChanges saves
        /// any edits made to it. The child rows are not edited in place; each one is deleted and
        /// then inserted again from the model's collections.
        /// </summary>
        public void UpdateModel(SwModel model)
        {
            IDbTransaction trans = UnitOfWork.BeginTransaction();
            try
            {
                /*
                 * Save the current exercise stuff
                 */
                SubmitChanges();

                /*
                 * Delete all existing information that is now being re-entered
                 */
                foreach (PritavikSwSpeaker speaker in model.Sw.PritavikSwSpeakers.ToList())
                {
                    // Each loop walks a ToList snapshot, so removals made by Delete cannot disturb
                    // the collection being enumerated.
                    Delete<PritavikSwSpeaker>(speaker);
                }

                foreach (PritavikSwFacilitator facilitator in model.Sw.PritavikSwFacilitators.ToList())
                {
                    Delete<PritavikSwFacilitator>(facilitator);
                }

                foreach (PritavikSwParticipant participant in model.Sw.PritavikSwParticipants.ToList())
                {
                    Delete<PritavikSwParticipant>(participant);
                }

                // The deletions are submitted before any insert, so the old and new child rows
                // never exist together.
                SubmitChanges();

                /*
                 * Re-add the information
                 */
                foreach (PritavikSwSpeaker speaker in model.Speakers)
                {
                    // The same blank-name filter as in InsertModel applies here. A speaker or
                    // facilitator whose names were both cleared on the screen is removed and not
                    // added again.
                    if (!string.IsNullOrEmpty(speaker.FirstName) || !string.IsNullOrEmpty(speaker.LastName))
                    {
                        speaker.SwId = model.Sw.Id;
                        Insert<PritavikSwSpeaker>(speaker);
                    }
                }

                foreach (PritavikSwFacilitator facilitator in model.NewFacilitators)
                {
                    if (!string.IsNullOrEmpty(facilitator.FirstName) || !string.IsNullOrEmpty(facilitator.LastName))
                    {
                        facilitator.SwId = model.Sw.Id;
                        Insert<PritavikSwFacilitator>(facilitator);
                    }
                }

                foreach (ParticipantRoleViewModel item in model.UtilPersonParticipants)
                {
                    PritavikSwParticipant newParticipant = new PritavikSwParticipant
                    {
                        SwId = model.Sw.Id,
                        UtilityParticipantId = model.UtilityParticipants.FirstOrDefault(x => x.ParticipantId == item.ParticipantId && x.UtilityId == model.Sw.UtilityId).Id,
                        RoleId = item.RoleId
                    };

                    Insert<PritavikSwParticipant>(newParticipant);
                }

                foreach (ParticipantRoleViewModel item in model.RespPartnerAgencyParticipants)
                {
                    PritavikSwParticipant newParticipant = new PritavikSwParticipant
                    {
                        SwId = model.Sw.Id,
                        UtilityParticipantId = model.UtilityParticipants.FirstOrDefault(x => x.ParticipantId == item.ParticipantId && x.UtilityId == model.Sw.UtilityId).Id,
                        RoleId = item.RoleId
                    };

                    Insert<PritavikSwParticipant>(newParticipant);
                }

                SubmitChanges();
                trans.Commit();
            }
            finally
            {
                if (trans != null)
                {
                    trans.Dispose();
                }
            }
        }

        /// <summary>
        /// Removes a single participant role from a record. If no utility participant with the given
        /// ParticipantId holds that role in the record, nothing is submitted and the transaction is
        /// disposed without a commit.
        /// </summary>
        public void DeleteSwParticipant(int swId, ParticipantRoleViewModel pViewModel)
        {
            ModelUnitOfWork uow = (ModelUnitOfWork)UnitOfWork;

            // The using block disposes the transaction in every case, so an early exit leaves
            // nothing committed.
            using (IDbTransaction trans = UnitOfWork.BeginTransaction())
            {
                // The match uses ParticipantId and a role row of this record for that utility
                // participant.
                var links = uow.PritavikSwParticipants.ToList();
                // Both tables are loaded completely into memory before filtering. For example,
                // swId 12 with ParticipantId 7 and RoleId 3 finds the utility participant with
                // ParticipantId 7 that has a link (12, 3, its Id).
                PritavikUtilityParticipant up = uow.PritavikUtilityParticipants.ToList().FirstOrDefault(x => x.ParticipantId == pViewModel.ParticipantId
                    && links.Any(t => t.SwId == swId && t.RoleId == pViewModel.RoleId && t.UtilityParticipantId == x.Id));

                if (up != null)
                {
                    // The link is searched for again with the found utility participant's Id, say
                    // 40, and the row (12, 3, 40) is deleted. Changes are submitted and committed
                    // even if this second search finds nothing.
                    PritavikSwParticipant selected =
                        uow.PritavikSwParticipants.ToList().FirstOrDefault(x => x.SwId == swId && x.RoleId == pViewModel.RoleId && x.UtilityParticipantId == up.Id);

                    if (selected != null)
                    {
                        Delete<PritavikSwParticipant>(selected);
                    }

                    SubmitChanges();
                    trans.Commit();
                }
            }
        }
   
        /// <summary>
        /// The seminar's or workshop's participants whose role is of the given type, among the
        /// given utility participants, with the person's details and the role's names.
        /// </summary>
        private ObservableCollection<ParticipantRoleViewModel> GetSwParticipants(int swId, int roleTypeId, System.Collections.Generic.List<PritavikUtilityParticipant> utilityParticipants)
        {
            // Each stored link's role is fetched with GetRoleById and filtered by role type before
            // the join. Every role type must appear in GetRoleTypes, because First throws when no
            // role type matches.
            var roleTypes = GetRoleTypes();
            return new ObservableCollection<ParticipantRoleViewModel>(
                from swParticipant in Find<Source.Models.PritavikSw, int>(swId).PritavikSwParticipants
                let role = GetRoleById(swParticipant.RoleId)
                where role.RoleTypeId == roleTypeId
                join utilityParticipant in utilityParticipants on swParticipant.UtilityParticipantId equals utilityParticipant.Id
                select NewParticipantRoleViewModel(utilityParticipant, role, roleTypes.First(x => x.Id == role.RoleTypeId).Name));
        }

        /// <summary>
        /// Compares against every stored record, whatever its utility or exercise type, and matches
        /// only the exact title.
        /// </summary>
        public bool ExistsExerciseWithTitle(string title)
        {
            return ((ModelUnitOfWork)UnitOfWork).PritavikSws.Any(x => x.SwTitle == title);
        }

        /// <summary>
        /// For OsWorkshop and OsSeminar it loads the list of objectives to choose from. For any
        /// other type it loads only the first objective. Role lists are always loaded for the
        /// current exercise type.
        /// </summary>
        private void LoadLookups(SwModel model)
        {    
            if (ApplicationModel.ExerciseType == ExerciseType.OsWorkshop)
            {
                model.OsObjectives = GetObjectives(ExerciseType.OsWorkshop);
            }
            else if (ApplicationModel.ExerciseType == ExerciseType.OsSeminar)
            {
                model.OsObjectives = GetObjectives(ExerciseType.OsSeminar);
            }
            else
            {
                model.Objective = GetFirstObjective(ApplicationModel.ExerciseType);
            }
            
            model.UtilPersonRoles = GetRoles(RoleType.UtilityPersonnel, ApplicationModel.ExerciseType);

            // Starts empty on both new and loaded models. LoadModel does not fill it from stored
            // links.
            model.SelectedRespPartnerAgencyRoles = new ObservableCollection<PritavikRole>();

            model.ResponsePartnerAgencyRoles =
                new ObservableCollection<PritavikRole>(GetRoles(RoleType.LocalResponsePartnerAgency, ApplicationModel.ExerciseType).Union(
                GetRoles(RoleType.StateResponsePartnerAgency, ApplicationModel.ExerciseType)).Union(
                GetRoles(RoleType.FederalResponsePartnerAgency, ApplicationModel.ExerciseType)));
        }

        /// <summary>
        /// Copies only the first and last names. Keys and SwId are left unset, so each copy is a
        /// new entity that Insert can add as a row.
        /// </summary>
        private ObservableCollection<PritavikSwSpeaker> CopySpeakers(ObservableCollection<PritavikSwSpeaker> speakers)
        {
            ObservableCollection<PritavikSwSpeaker> ret = new ObservableCollection<PritavikSwSpeaker>();

            foreach (PritavikSwSpeaker speaker in speakers)
            {
                PritavikSwSpeaker newSpeaker = new PritavikSwSpeaker();

                newSpeaker.FirstName = speaker.FirstName;
                newSpeaker.LastName = speaker.LastName;

                ret.Add(newSpeaker);
            }

            return ret;
        }

        /// <summary>
        /// Like CopySpeakers, but IsLeader is copied as well, so the leader flag survives a
        /// delete-and-reinsert in UpdateModel.
        /// </summary>
        private ObservableCollection<PritavikSwFacilitator> CopyFacilitators(ObservableCollection<PritavikSwFacilitator> speakers)
        {
            ObservableCollection<PritavikSwFacilitator> ret = new ObservableCollection<PritavikSwFacilitator>();

            foreach (PritavikSwFacilitator facilitator in speakers)
            {
                PritavikSwFacilitator newFac = new PritavikSwFacilitator();

                newFac.FirstName = facilitator.FirstName;
                newFac.LastName = facilitator.LastName;
                newFac.IsLeader = facilitator.IsLeader;

                ret.Add(newFac);
            }

            return ret;
        }

        /// <summary>
        /// Copies the person's details together with ParticipantId and RoleId. Those two fields are
        /// all that InsertModel and UpdateModel need to rebuild the links.
        /// </summary>
        private ObservableCollection<ParticipantRoleViewModel> CopyParticipants(ObservableCollection<ParticipantRoleViewModel> participants)
        {
            ObservableCollection<ParticipantRoleViewModel> ret = new ObservableCollection<ParticipantRoleViewModel>();

            foreach (ParticipantRoleViewModel p in participants)
            {
                ParticipantRoleViewModel pFors = new ParticipantRoleViewModel();

                pFors.FirstName = p.FirstName;
                pFors.LastName = p.LastName;
                pFors.Title = p.Title;
                pFors.UtilityDivision = p.UtilityDivision;
                pFors.Address1 = p.Address1;
                pFors.Address2 = p.Address2;
                pFors.City = p.City;
                pFors.State = p.State;
                pFors.Zip = p.Zip;
                pFors.OfficePhone = p.OfficePhone;
                pFors.CellPhone = p.CellPhone;
                pFors.Email = p.Email;
                pFors.Fax = p.Fax;
                pFors.IsAlternate = p.IsAlternate;

                pFors.ParticipantId = p.ParticipantId;
                pFors.RoleId = p.RoleId;
                pFors.RoleName = p.RoleName;
                pFors.RoleTypeName = p.RoleTypeName;

                ret.Add(pFors);
            }

            return ret;
        }
    }
}
