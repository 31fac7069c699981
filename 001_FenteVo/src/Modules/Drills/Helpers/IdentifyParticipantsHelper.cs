/*
 * Drives the drill screen where people are assigned to team, player, observer and response partner
 * agency roles. Commands bound by the view call the Handle methods. Each add or edit opens a
 * ParticipantForm and, once the user accepts, saves through a unit of work or the injected drill
 * service, then updates the matching collection on the DrillModel. Model.UtilityParticipants is
 * shared state: it fills the form's list of known people, decides whether a new person must be
 * created, and is reloaded after each accepted add. The constructor subscribes to the
 * PlayerRoleAdded event and to player-row changes, and Dispose detaches both.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Views;
using FenteVo.Modules.Shared.Models;
using FenteVo.Modules.Shared.Services;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using MessageBox = System.Windows.MessageBox;

namespace FenteVo.Modules.Drills.Helpers
{
    /// <summary>
    /// Serves as the view model behind IIdentifyParticipants. Every command it exposes is created
    /// once in the constructor, and all loading and saving goes through either the injected drill
    /// service or a short-lived ExerciseService.
    /// </summary>
    public class IdentifyParticipantsHelper : BaseViewHelper<IIdentifyParticipants, DrillModel>
    {
        #region variables

        /// <summary>
        /// Injected service for lookups that need no unit of work of their own: role types, role
        /// responsibilities, utility participants and participant updates.
        /// </summary>
        private IDrillService service;
        /// <summary>
        /// Rebuilt inside each unit-of-work block that uses it. It is only meant to be used within
        /// that block, since the unit of work is disposed when the block ends.
        /// </summary>
        private IExerciseService execiseService;
        /// <summary>
        /// Backing field for SelectedRoleResponsibility, the text shown for the currently selected
        /// player role.
        /// </summary>
        private string selectedRoleResponsibility;
        /// <summary>
        /// Backing field for SelectedRespRoleResponsibility, the text shown for the selected
        /// response partner agency role.
        /// </summary>
        private string selectedRespRoleResponsibility;
        /// <summary>
        /// Starts true so that it is the inverse of isResponseAgencyApplicable, which starts false.
        /// The IsResponseAgencyApplicable setter keeps the two flags opposite from then on.
        /// </summary>
        private bool isAddResponseAgencyAvailable = true;
        private bool isResponseAgencyApplicable;

        #endregion

        #region constructors

        /// <summary>
        /// Wires every command to its handler, then seeds the view with the first team role and the
        /// first player role. Model.TeamRoles and Model.PlayerRoles must each hold at least one
        /// role, because the Id of the first role in each list is read below.
        /// </summary>
        public IdentifyParticipantsHelper(IIdentifyParticipants view, DrillModel model, IDrillService service) : base(view, model)
        {
            this.service = service;
            // The view gets its defaults for the current exercise type before any role data is
            // pushed to it.
            View.SetDefaults(ApplicationModel.ExerciseType);
            this.RoleChanged = new ActionCommand(this.HandleRoleChanged);
            this.AddClicked = new ActionCommand(this.HandleAddClicked);
            this.PlayerRoleChanged = new ActionCommand(this.HandlePlayerRoleChanged);
            this.AddPlayerClicked = new ActionCommand(this.HandleAddPlayerClicked);
            this.ObserverNAClicked = new ActionCommand(this.HandleObserverNAClicked);
            this.AddPlayerRoleClicked = new ActionCommand(this.HandleAddPlayerRoleClicked);
            AddOberserveRole = new ActionCommand(HandleAddObserverClicked);
            EditDrillRole = new ActionCommand(HandleDrillEditClicked);
            EditObservesRole = new ActionCommand(HandleObserverEditClicked);
            EditPlayerRole = new ActionCommand(HandlePlayerEditClicked);
            AddResponsePartnerAgencyRole = new ActionCommand(HandleAddResponsePartnerAgencyRole);
            ResponsePartnerAgencyRoleSelected = new ActionCommand(HandleRespPartnerAgencyRoleChanged);
            AddOtherRole = new ActionCommand(HandleAddOtherRole);
            this.SelectResponsePartnerRole = new ActionCommand(this.HandleSelectResponsePartnerRole);
            EditResponsePartnerAgencyRole = new ActionCommand(HandleEditPartnerRole);
            // FirstOrDefault returns null on an empty list. The role.Id and playerRole.Id reads
            // that follow would then throw.
            var role = Model.TeamRoles.FirstOrDefault();
            var playerRole = Model.PlayerRoles.FirstOrDefault();
            View.SetDefaultRole(role);
            View.SetDefaultPlayerRole(playerRole);
            // The player role chosen as default also becomes SelectedRole, so the responsibility
            // text below and the player role selection start out matching.
            this.SelectedRole = playerRole;
            this.SelectedRoleResponsibility = service.GetRoleResponsibilities((ExerciseType)Model.Drill.ExerciseTypeId, (Role)this.SelectedRole.Id);
            // Model.Drill.ExerciseTypeId and the role Id are cast to the ExerciseType and Role
            // enums, so each role Id must match a Role value for the responsibility lookup.
            View.RefreshRoleResponsibilities(service.GetRoleResponsibilities((ExerciseType)Model.Drill.ExerciseTypeId, (Role)role.Id));
            View.RefreshPlayerRoleResponsibilities(service.GetRoleResponsibilities((ExerciseType)Model.Drill.ExerciseTypeId, (Role)playerRole.Id));
            // Observers have no role picker here, so their responsibility text is loaded once, for
            // the fixed Role.Observers value.
            View.ObserverResponsibilities(service.GetRoleResponsibilities((ExerciseType) Model.Drill.ExerciseTypeId, Role.Observers));
            // When the model already marks observers as not applicable, the grid starts disabled,
            // matching what HandleObserverNAClicked does on a later toggle.
            if (model.ObserverNA)
            {
                view.DisableObserversGrid();
            }
            // Both subscriptions are undone in Dispose. Without that call, the dispatcher and the
            // player collection would keep calling into this helper.
            EventDispatcher.AddEventHandler("PlayerRoleAdded", HandlePlayerRoleAdded);
            Model.PlayerParticipants.CollectionChanged += PlayerParticipantsChanged;
        }

        #endregion

        #region properties

        public PritavikRole SelectedRole { get; set; }

        /// <summary>
        /// Setting this to true hides the add-agency option, mirrors the value into
        /// Model.AreResponseAgencyNotApplicable and empties Model.ResponsePartnerAgencyRoles.
        /// Setting it to false only re-enables the add option and does not restore the cleared
        /// roles.
        /// </summary>
        public bool IsResponseAgencyApplicable
        {
            get { return this.isResponseAgencyApplicable; }
            set
            {
                this.isResponseAgencyApplicable = value;
                // Keeps the add-availability flag the inverse of this one. For example, true here
                // makes IsAddResponseAgencyAvailable false.
                IsAddResponseAgencyAvailable = !isResponseAgencyApplicable;
                NotifyPropertyChanged("IsResponseAgencyApplicable");
                Model.AreResponseAgencyNotApplicable = isResponseAgencyApplicable;
                if (isResponseAgencyApplicable)
                {
                    Model.ResponsePartnerAgencyRoles.Clear();
                }
            }
        }

        public bool IsAddResponseAgencyAvailable
        {
            get { return this.isAddResponseAgencyAvailable; }
            set
            {
                this.isAddResponseAgencyAvailable = value;
                NotifyPropertyChanged("IsAddResponseAgencyAvailable");
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Only raises the AddPlayerRole event with the model attached. Whatever handles that event
        /// does the work, and it reports back through the PlayerRoleAdded event handled in
        /// HandlePlayerRoleAdded.
        /// </summary>
        void HandleAddOtherRole(object parameter)
        {
            Event e = new Event("AddPlayerRole");
            e.Attributes["Model"] = Model;
            EventDispatcher.DispatchEvent(e);
        }

        /// <summary>
        /// A null parameter clears the responsibility text. Otherwise the text is looked up for the
        /// selected partner role under ApplicationModel.ExerciseType, using a fresh unit of work.
        /// </summary>
        void HandleRespPartnerAgencyRoleChanged(object parameter)
        {
            if (parameter!=null)
            {
                var se = (PritavikRole) parameter;
                int roleId = se.Id;

                using (var unitOfWork = FenteVo.Source.Utilities.UnitOfWorkFactory.CreateUnitOfWork())
                {
                    execiseService = new ExerciseService(unitOfWork);
                    SelectedRespRoleResponsibility = execiseService.GetRoleResponsibilities(ApplicationModel.ExerciseType, (Role) roleId);
                }
            }
            else
            {
                SelectedRespRoleResponsibility = "";
            }
        }

        /// <summary>
        /// Adds a response partner agency participant. It prepares a ParticipantForm for the chosen
        /// role, and on acceptance either inserts a new person linked to the drill's utility or
        /// reuses an existing one after a duplicate check. It then adds the row to
        /// Model.RespPartnerAgencyParticipants.
        /// </summary>
        public void HandleAddResponsePartnerAgencyRole(object parameter)
        {
            if (parameter != null)
            {
                PritavikRole role = (PritavikRole)parameter;
                if (role != null)
                {
                    var p = new PritavikParticipant();

                    var form = new ParticipantForm();
                    // The role type name comes from a lookup on role.RoleTypeId. A role whose type
                    // is missing from GetRoleTypes leaves FirstOrDefault null, and reading Name
                    // then throws.
                    form.helper.Model.Participant = new ParticipantRoleViewModel()
                                                        {
                                                            RoleId = role.Id,
                                                            RoleName = role.RoleName,
                                                            RoleTypeName = service.GetRoleTypes().FirstOrDefault(x => x.Id == role.RoleTypeId).Name
                                                        };
                    // The form gets fresh view-model copies of the utility's known participants,
                    // so picking or editing in the dialog does not touch
                    // Model.UtilityParticipants.
                    form.helper.CurrentParticipants = CopyViewModelList();
                    // HasParticipant and AddNew are always opposites. With 0 utility participants,
                    // HasParticipant is false and AddNew is true. With 3, HasParticipant is true
                    // and AddNew is false.
                    form.helper.HasParticipant = Model.UtilityParticipants.Count == 0? false: true;
                    form.helper.IsUtilPersonParticipant = false;
                    form.helper.IsPartnerAgency = true;
                    form.helper.RoleName = role.RoleName;
                    form.helper.RoleType = service.GetRoleTypes().FirstOrDefault(x => x.Id == role.RoleTypeId).Name; ;
                    form.helper.RoleId = role.Id;
                    form.helper.AddNew = Model.UtilityParticipants.Count != 0 ? false : true;
                    form.ShowDialog();
                   
                    // DialogResult is a nullable bool, so closing the window without accepting
                    // gives null or false. Both skip the save.
                    var result = form.DialogResult;
                    if (form.helper.Model.Participant != null)
                    {
                        if (result.GetValueOrDefault() && result.HasValue)
                        {
                            p = CopyViewModel(form.helper.Model.Participant);
                            // AddNew is read after the dialog closes, so the branch follows
                            // whatever value it holds then, not necessarily the value set before
                            // ShowDialog.
                            if (form.helper.AddNew)
                            {
                                using (var unitOfWork = FenteVo.Source.Utilities.UnitOfWorkFactory.CreateUnitOfWork())
                                {
                                    execiseService = new ExerciseService((unitOfWork));
                                    // The new person is linked to the drill's utility in the same
                                    // insert, so the GetUtilityParticipants reload below includes
                                    // them. Model.Drill.UtilityId is nullable and is cast to int
                                    // here, so it must have a value.
                                    PritavikUtilityParticipant up = new PritavikUtilityParticipant()
                                    {
                                        UtilityId = (int)Model.Drill.UtilityId,
                                        ParticipantId = p.Id
                                    };
                                    p.PritavikUtilityParticipants.Add(up);
                                    execiseService.Insert(p);
                                    execiseService.SubmitChanges();
                                }
                                // p.Id is read after SubmitChanges, so the on-screen row carries
                                // the Id held by the saved entity.
                                form.helper.Model.Participant.ParticipantId = p.Id;
                                Model.RespPartnerAgencyParticipants.Add(form.helper.Model.Participant);
                            }
                            else
                            {
                                // The duplicate test finds this person's link to the drill's
                                // utility, then looks for a drill participant record with the same
                                // drill, role and link. It checks
                                // Model.Drill.PritavikDrillParticipants, not the rows already on
                                // screen.
                                if (Model.Drill.PritavikDrillParticipants.FirstOrDefault(x => x.DrillId == Model.Drill.Id
                                    && x.RoleId == role.Id && x.UtilityParticipantId == Model.UtilityParticipants.FirstOrDefault(u => u.ParticipantId == p.Id && u.UtilityId == Model.Drill.UtilityId).Id) != null)
                                {
                                    MessageBox.Show("This participant has been added for this exercise with the same role",
                                                     "", MessageBoxButton.OK, MessageBoxImage.Stop);
                                }
                                else
                                {
                                    Model.RespPartnerAgencyParticipants.Add(form.helper.Model.Participant);
                                }
                            }
                            // Reloads the known participants after every accepted add. For
                            // example, a first add with 0 known people runs with AddNew true, and
                            // the next dialog then sees a count of 1 and starts with AddNew false.
                            Model.UtilityParticipants = service.GetUtilityParticipants(Model.Drill.UtilityId);
                        }
                    }
                }
            }
        }

 
        void HandleEditResponsePartnerAgencyRole(object parameter)
        {
            if (parameter != null)
            {
                ParticipantRoleViewModel p = (ParticipantRoleViewModel)parameter;

                if (p != null)
                {
                    var form = new ParticipantForm();
                    form.helper.Model.Participant = p;
                    var copy = form.helper.Model.ParticipantCopy(p);
                    form.helper.CurrentParticipants = CopyViewModelList();
                    form.helper.IsUtilPersonParticipant = false;
                    form.helper.IsPartnerAgency = true;

                    form.helper.RoleName = Model.ResponsePartnerAgencyRoles.SingleOrDefault(u => u.Id == p.RoleId).RoleName;
                    form.helper.RoleType = Model.ResponsePartnerAgencyRoles.SingleOrDefault(u => u.Id == p.RoleId).RoleType.Name;
                    form.helper.SelectedParticipant = p;
                    copy.RoleTypeName = Model.ResponsePartnerAgencyRoles.SingleOrDefault(u => u.Id == p.RoleId).RoleType.Name;
                    form.ShowDialog();
                    var result = form.DialogResult;
                    int index = Model.RespPartnerAgencyParticipants.IndexOf(p);
                    if (form.helper.Model.Participant != null)
                    {
                        if (result.GetValueOrDefault() && result.HasValue)
                        {
                            service.UpdateParticipant(form.helper.Model.Participant);
                            Model.RespPartnerAgencyParticipants[index] = form.helper.Model.Participant;
                            return;
                        }
                    }
                    Model.RespPartnerAgencyParticipants[index] = copy;
                }
            }
        }

        /// <summary>
        /// Only removals act here. All three role flags are cleared, then recomputed from the rows
        /// that remain, using the SC rules or the general rules depending on the exercise type.
        /// Adds and replacements, including the row swaps in HandlePlayerEditClicked, leave the
        /// flags alone.
        /// </summary>
        void PlayerParticipantsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if(e.Action == NotifyCollectionChangedAction.Remove)
            {
                Model.DistributionSupervisorEnabled = false;
                Model.UtilityPersonnelEnabled = false;
                Model.ScadaOperatorEnabled = false;
                // The sender is cast to an ObservableCollection of ParticipantRoleViewModel. This
                // handler is only attached to Model.PlayerParticipants, which must be of that
                // type.
                var source = (ObservableCollection<ParticipantRoleViewModel>) sender;
                if (ApplicationModel.ExerciseType == ExerciseType.ScDrill)
                {
                    Model.SetScRolesEnabledDisabled(source);
                }
                else
                {
                    Model.SetRolesEnabledDisabled(source);
                }
            }
        }

        /// <summary>
        /// Refreshes only the team role responsibility text in the view. The player role text is
        /// handled separately in HandlePlayerRoleChanged.
        /// </summary>
        public void HandleRoleChanged(object parameter)
        {
            if (parameter != null)
            {
                var role = (PritavikRole)parameter;
                View.RefreshRoleResponsibilities(service.GetRoleResponsibilities((ExerciseType)Model.Drill.ExerciseTypeId, (Role)role.Id));
            }
        }

        /// <summary>
        /// Follows the same add flow as HandleAddResponsePartnerAgencyRole but marks the form as a
        /// utility person rather than a partner agency, and puts the row into
        /// Model.TeamParticipants.
        /// </summary>
        public void HandleAddClicked(object parameter)
        {
            if (parameter != null)
            {
                PritavikRole role = (PritavikRole)parameter;
                if (role != null)
                {
                    var p = new PritavikParticipant();
                    var form = new ParticipantForm();
                    form.helper.Model.Participant = new ParticipantRoleViewModel()
                                    {
                                        RoleId = role.Id,
                                        RoleName = role.RoleName,
                                        RoleTypeName = service.GetRoleTypes().FirstOrDefault(x => x.Id == role.RoleTypeId).Name
                                    };
                    form.helper.RoleType = service.GetRoleTypes().FirstOrDefault(x => x.Id == role.RoleTypeId).Name;
                    form.helper.CurrentParticipants = CopyViewModelList();
                    form.helper.HasParticipant = Model.UtilityParticipants.Count == 0 ? false : true;
                    // These two flags put the form in utility-person mode. The partner agency
                    // handlers set them the other way round.
                    form.helper.IsUtilPersonParticipant = true;
                    form.helper.IsPartnerAgency = false;
                    form.helper.RoleName = role.RoleName;
                    form.helper.RoleId = role.Id;
                    form.helper.AddNew = Model.UtilityParticipants.Count != 0 ? false : true;
                    form.ShowDialog();
                    var result = form.DialogResult;
                    if (form.helper.Model.Participant != null)
                    {
                        if (result.GetValueOrDefault() && result.HasValue)
                        {
                            p = CopyViewModel(form.helper.Model.Participant);
                            if(form.helper.AddNew)
                            {
                                using (var unitOfWork = FenteVo.Source.Utilities.UnitOfWorkFactory.CreateUnitOfWork())
                                {
                                    execiseService = new ExerciseService((unitOfWork));
                                    PritavikUtilityParticipant up = new PritavikUtilityParticipant()
                                    {
                                        UtilityId = (int) Model.Drill.UtilityId,
                                        ParticipantId = p.Id
                                    };
                                    p.PritavikUtilityParticipants.Add(up);
                                    execiseService.Insert(p);
                                    execiseService.SubmitChanges();
                                }
                                form.helper.Model.Participant.ParticipantId = p.Id;
                                Model.TeamParticipants.Add(form.helper.Model.Participant);
                            }
                            else
                            {
                                // Same duplicate test as the partner agency add: it matches the
                                // drill, the role and this person's link to the drill's utility
                                // against Model.Drill.PritavikDrillParticipants.
                                if (Model.Drill.PritavikDrillParticipants.FirstOrDefault(x => x.DrillId == Model.Drill.Id
                                    && x.RoleId == role.Id && x.UtilityParticipantId == Model.UtilityParticipants.FirstOrDefault(u => u.ParticipantId == p.Id && u.UtilityId == Model.Drill.UtilityId).Id) != null)
                                {
                                    MessageBox.Show("This participant has been added for this exercise with the same role",
                                                     "", MessageBoxButton.OK, MessageBoxImage.Stop);
                                }
                                else
                                {
                                    Model.TeamParticipants.Add(form.helper.Model.Participant);
                                }
                            }
                            Model.UtilityParticipants = service.GetUtilityParticipants(Model.Drill.UtilityId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps only the person fields of a form row onto a new participant entity. ParticipantId
        /// becomes Id, so an existing person keeps their Id, while role data is left behind. The
        /// entity starts with no utility links, which the add handlers attach before inserting.
        /// </summary>
        private PritavikParticipant CopyViewModel(ParticipantRoleViewModel viewModel)
        {
            PritavikParticipant p = new PritavikParticipant()
            {
                Id = viewModel.ParticipantId,
                FirstName = viewModel.FirstName,
                LastName = viewModel.LastName,
                Title = viewModel.Title,
                AgencyName = viewModel.AgencyName,
                Address1 = viewModel.Address1,
                Address2 = viewModel.Address2,
                City = viewModel.City,
                State = viewModel.State,
                Zip = viewModel.Zip,
                UtilityDivision = viewModel.UtilityDivision,
                OfficePhone = viewModel.OfficePhone,
                CellPhone = viewModel.CellPhone,
                Email = viewModel.Email,
                Fax = viewModel.Fax,
                IsAlternate = viewModel.IsAlternate
            };
            return p;
        }

        /// <summary>
        /// Adds an observer. The role is fixed at Id 1 rather than chosen in the view, and
        /// IsNotObserver is set false so the form runs in observer mode. Otherwise it follows the
        /// same save and duplicate rules as the other add handlers.
        /// </summary>
        public void HandleAddObserverClicked(object parameter)
        {
            var p =new PritavikParticipant();
            var form = new ParticipantForm();
            // RoleId 1 is set both on the form row and on the helper, and the duplicate check
            // below tests RoleId == 1, so all three must stay in step.
            form.helper.Model.Participant = new ParticipantRoleViewModel() { RoleId = 1 };
            form.helper.CurrentParticipants = CopyViewModelList();
            form.helper.HasParticipant = Model.UtilityParticipants.Count == 0 ? false: true;
            form.helper.IsUtilPersonParticipant = true;
            form.helper.IsPartnerAgency = false;
            form.helper.IsNotObserver = false;
            form.helper.RoleId = 1;
            form.helper.AddNew = Model.UtilityParticipants.Count != 0 ? false : true;
            form.ShowDialog();
            var result = form.DialogResult;
            if (form.helper.Model.Participant != null)
            {
                if (result.GetValueOrDefault() && result.HasValue)
                {
                    p = CopyViewModel(form.helper.Model.Participant);
                    if (form.helper.AddNew)
                    {
                        using (var unitOfWork = FenteVo.Source.Utilities.UnitOfWorkFactory.CreateUnitOfWork())
                        {
                            execiseService = new ExerciseService((unitOfWork));
                            PritavikUtilityParticipant up = new PritavikUtilityParticipant()
                            {
                                UtilityId = (int) Model.Drill.UtilityId,
                                ParticipantId = p.Id
                            };
                            p.PritavikUtilityParticipants.Add(up);
                            execiseService.Insert(p);
                            execiseService.SubmitChanges();
                        }

                        form.helper.Model.Participant.ParticipantId = p.Id;
                        Model.ObserverParticipants.Add(form.helper.Model.Participant);
                    }
                    else
                    {
                        // The check uses RoleId 1 in place of a selected role. The person must
                        // still have a link to the drill's utility, because .Id is read on the
                        // inner lookup.
                        if (
                            Model.Drill.PritavikDrillParticipants.FirstOrDefault(
                                x => x.DrillId == Model.Drill.Id && x.RoleId == 1
                                     && x.UtilityParticipantId ==
                                     Model.UtilityParticipants.FirstOrDefault(
                                         u => u.ParticipantId == p.Id && u.UtilityId == Model.Drill.UtilityId).Id) != null)
                        {
                            MessageBox.Show("This participant has been added for this exercise with the same role",
                                             "", MessageBoxButton.OK, MessageBoxImage.Stop);
                        }
                        else
                        {
                            Model.ObserverParticipants.Add(form.helper.Model.Participant);
                        }
                    }
                    Model.UtilityParticipants = service.GetUtilityParticipants(Model.Drill.UtilityId);
                }
            }
        }

        /// <summary>
        /// Keeps SelectedRole and its responsibility text in step, reading the text through a new
        /// ExerciseService rather than the injected service. A null parameter leaves both
        /// unchanged.
        /// </summary>
        public void HandlePlayerRoleChanged(object parameter)
        {
            if (parameter != null)
            {
                using (var unitOfWork = FenteVo.Source.Utilities.UnitOfWorkFactory.CreateUnitOfWork())
                {
                    execiseService = new ExerciseService((unitOfWork));
                    PritavikRole role = (PritavikRole) parameter;
                    SelectedRole = role;
                    SelectedRoleResponsibility = execiseService.GetRoleResponsibilities((ExerciseType) Model.Drill.ExerciseTypeId, (Role) role.Id);
                }
            }
        }

        /// <summary>
        /// Adds a player row. It follows the other add handlers and also tracks in added whether a
        /// row actually went into Model.PlayerParticipants, so the role enable flags are only
        /// updated after a real add.
        /// </summary>
        public void HandleAddPlayerClicked(object parameter)
        {
            if (parameter != null)
            {
                PritavikRole role = (PritavikRole)parameter;
                if (role != null)
                {
                    var p = new PritavikParticipant();
                    var form = new ParticipantForm();
                    form.helper.Model.Participant = new ParticipantRoleViewModel()
                    {
                        RoleId = role.Id,
                        RoleName = role.RoleName,
                        RoleTypeName = service.GetRoleTypes().FirstOrDefault(x => x.Id == role.RoleTypeId).Name
                    };
                    // Stays false when the dialog is cancelled or the duplicate check stops the
                    // add.
                    var added = false;
                    form.helper.RoleId = role.Id;
                    form.helper.CurrentParticipants = CopyViewModelList();
                    form.helper.HasParticipant = Model.UtilityParticipants.Count == 0 ? false : true;
                    form.helper.IsUtilPersonParticipant = true;
                    form.helper.IsPartnerAgency = false;
                    form.helper.RoleName = role.RoleName;
                    form.helper.RoleId = role.Id;
                    form.helper.AddNew = Model.UtilityParticipants.Count != 0 ? false : true;
                    form.ShowDialog();
                    var result = form.DialogResult;
                    if (form.helper.Model.Participant != null)
                    {
                        if (result.GetValueOrDefault() && result.HasValue)
                        {
                            p = CopyViewModel(form.helper.Model.Participant);
                            
                            if (form.helper.AddNew)
                            {
                                using (var unitOfWork = FenteVo.Source.Utilities.UnitOfWorkFactory.CreateUnitOfWork())
                                {
                                    execiseService = new ExerciseService((unitOfWork));
                                    PritavikUtilityParticipant up = new PritavikUtilityParticipant()
                                    {
                                        UtilityId = (int) Model.Drill.UtilityId,
                                        ParticipantId = p.Id
                                    };
                                    p.PritavikUtilityParticipants.Add(up);
                                    execiseService.Insert(p);
                                    execiseService.SubmitChanges();
                                }
                                form.helper.Model.Participant.ParticipantId = p.Id;
                                // Adding to PlayerParticipants raises CollectionChanged, but
                                // PlayerParticipantsChanged ignores adds. The flags are updated
                                // instead by the added block below.
                                Model.PlayerParticipants.Add(form.helper.Model.Participant);
                                added = true;
                            }
                            else
                            {
                                if (Model.Drill.PritavikDrillParticipants.FirstOrDefault(x => x.DrillId == Model.Drill.Id
                                    && x.RoleId == role.Id && x.UtilityParticipantId == Model.UtilityParticipants.FirstOrDefault(u => u.ParticipantId == p.Id && u.UtilityId == Model.Drill.UtilityId).Id) != null)
                                {
                                    MessageBox.Show("This participant has been added for this exercise with the same role",
                                                     "", MessageBoxButton.OK, MessageBoxImage.Stop);
                                }
                                else
                                {
                                    Model.PlayerParticipants.Add(form.helper.Model.Participant);
                                    added = true;
                                }
                            }
                            Model.UtilityParticipants = service.GetUtilityParticipants(Model.Drill.UtilityId);
                        }
                    }
                    // Runs only when a row was added above, so the model's role flags are updated
                    // for role.Id only when a row for that role exists.
                    if (added)
                    {
                        if (ApplicationModel.ExerciseType == ExerciseType.ScDrill)
                        {
                            Model.SetScRolesEnabledDisabledNew(role.Id);
                        }
                        else
                        {
                            Model.SetRolesEnabledDisabledNew(role.Id);
                        }
                    }
                }
            }   
        }

        /// <summary>
        /// Builds a new view-model list from Model.UtilityParticipants, copying only person fields
        /// from each entry's nested Participant. Each entry must have Participant loaded. An empty
        /// utility gives an empty list, which the forms receive together with AddNew true.
        /// </summary>
        private ObservableCollection<ParticipantRoleViewModel> CopyViewModelList()
        {
            var result = new ObservableCollection<ParticipantRoleViewModel>();
            foreach (var participantFormModel in Model.UtilityParticipants)
            {
                var p = new ParticipantRoleViewModel()
                {
                    ParticipantId = participantFormModel.ParticipantId,
                    FirstName = participantFormModel.Participant.FirstName,
                    LastName = participantFormModel.Participant.LastName,
                    Title = participantFormModel.Participant.Title,
                    AgencyName = participantFormModel.Participant.AgencyName,
                    Address1 = participantFormModel.Participant.Address1,
                    Address2 = participantFormModel.Participant.Address2,
                    City = participantFormModel.Participant.City,
                    State = participantFormModel.Participant.State,
                    Zip = participantFormModel.Participant.Zip,
                    UtilityDivision = participantFormModel.Participant.UtilityDivision,
                    OfficePhone = participantFormModel.Participant.OfficePhone,
                    CellPhone = participantFormModel.Participant.CellPhone,
                    Email = participantFormModel.Participant.Email,
                    Fax = participantFormModel.Participant.Fax,
                    IsAlternate = participantFormModel.Participant.IsAlternate
                };
                result.Add(p);
            }
            return result;
        }

        /// <summary>
        /// The parameter is unboxed to bool, so a null or non-bool parameter throws. True empties
        /// the observer rows and disables the grid. False only re-enables the grid, and the rows
        /// cleared earlier do not come back.
        /// </summary>
        public void HandleObserverNAClicked(object parameter)
        {
            bool observersNA = (bool) parameter;
            if (observersNA)
            {
                Model.ObserverParticipants.Clear();
                View.DisableObserversGrid();
            }else
            { 
                View.EnableObserversGrid();
            }            
        }

        /// <summary>
        /// Identical to HandleAddOtherRole: both raise AddPlayerRole with the model attached, so
        /// either command leads to the same PlayerRoleAdded round trip.
        /// </summary>
        public void HandleAddPlayerRoleClicked(object parameter)
        {
            Event e = new Event("AddPlayerRole");
            e.Attributes["Model"] = Model;
            EventDispatcher.DispatchEvent(e);
        }

        /// <summary>
        /// Reacts to a role being added, deleted or updated elsewhere by reloading the affected
        /// role list for the drill's exercise type, then clearing any responsibility text and
        /// selection tied to the old list.
        /// </summary>
        void HandlePlayerRoleAdded(Event e)
        {
            PritavikRole r;
            // The keys are checked in order: NewPlayerRole first, then DeletePlayerRole, and
            // UpdatePlayerRole is read when neither of the others is present.
            if (e.Attributes.ContainsKey("NewPlayerRole"))
            {
                r  = (PritavikRole)e.Attributes["NewPlayerRole"];
            }else if(e.Attributes.ContainsKey("DeletePlayerRole"))
            {
                r = (PritavikRole)e.Attributes["DeletePlayerRole"];
            }
            else
            {
                r = (PritavikRole)e.Attributes["UpdatePlayerRole"];
            }
            
            using (var unitOfWork = FenteVo.Source.Utilities.UnitOfWorkFactory.CreateUnitOfWork())
            {
                execiseService = new ExerciseService((unitOfWork));
                // Role type 2 reloads Model.PlayerRoles with the Player roles and type 4 with the
                // UtilityPlayer roles. The else belongs to the type 4 test.
                if (r.RoleTypeId == 2)
                {
                    Model.PlayerRoles = execiseService.GetRoles(RoleType.Player, (ExerciseType)Model.Drill.ExerciseTypeId);
                    SelectedRoleResponsibility = "";
                }
                if (r.RoleTypeId == 4)
                {
                    Model.PlayerRoles = execiseService.GetRoles(RoleType.UtilityPlayer, (ExerciseType)Model.Drill.ExerciseTypeId);
                    SelectedRoleResponsibility = "";
                }
                else
                {
                    // The partner agency list combines the local, state and federal roles. Union
                    // drops any role that appears in more than one of the three results.
                    Model.ResponsePartnerAgencyRoles = new ObservableCollection<PritavikRole>(execiseService.GetRoles(RoleType.LocalResponsePartnerAgency, (ExerciseType)Model.Drill.ExerciseTypeId)
                                                                                            .Union(execiseService.GetRoles(RoleType.StateResponsePartnerAgency, (ExerciseType)Model.Drill.ExerciseTypeId))
                                                                                            .Union(execiseService.GetRoles(RoleType.FederalResponsePartnerAgency, (ExerciseType)Model.Drill.ExerciseTypeId)));
                    SelectedRespRoleResponsibility = "";
                    // The filtered selection is cleared and the view's option choice reset, so
                    // that neither refers to roles from the list just replaced.
                    if (Model.SelectedResponsePartnerAgencyRoles != null)
                    {
                        Model.SelectedResponsePartnerAgencyRoles.Clear();
                    }
                    View.ClearResponsePartnerOptionSelection();
                }
            }
        }

        /// <summary>
        /// The parameter is a role type Id sent as a string. For example, "3" keeps only the
        /// partner agency roles whose RoleTypeId is 3. Text that is not a number makes Int32.Parse
        /// throw.
        /// </summary>
        public void HandleSelectResponsePartnerRole(object parameter)
        {
            if (parameter != null)
            {
                int roleTypeId = Int32.Parse((string) parameter);
                Model.SelectedResponsePartnerAgencyRoles = new ObservableCollection<PritavikRole>(Model.ResponsePartnerAgencyRoles.Where(x => x.RoleTypeId == roleTypeId));
            }
        }

        /// <summary>
        /// Edits an observer row in place. A copy is taken before the dialog, so a cancelled edit
        /// can be undone by putting the copy back. An accepted edit is saved through the service
        /// and the edited row is written back at the same position.
        /// </summary>
        public void HandleObserverEditClicked(object parameter)
        {
            if (parameter!=null)
            {
                ParticipantRoleViewModel p = (ParticipantRoleViewModel)parameter;

                if (p != null)
                {
                    var form = new ParticipantForm();
                    form.helper.Model.Participant = p;

                    // The copy is taken before ShowDialog because the form edits p itself, which
                    // is the very object held in the collection.
                    var copy = form.helper.Model.ParticipantCopy(p);
                    form.helper.IsUtilPersonParticipant = true;
                    form.helper.IsPartnerAgency = false;
                    form.helper.IsNotObserver = false;
                    form.helper.SelectedParticipant = p;
                    form.ShowDialog();

                    var result = form.DialogResult;
                    // The index is found from p after the dialog, so p must still be in
                    // Model.ObserverParticipants. An index of -1 would make the indexer below
                    // throw.
                    int index = Model.ObserverParticipants.IndexOf(p);
                    if (form.helper.Model.Participant != null)
                    {
                        if (result.GetValueOrDefault() && result.HasValue)
                        {
                            service.UpdateParticipant(form.helper.Model.Participant);
                            Model.ObserverParticipants[index] = form.helper.Model.Participant;
                            return;
                        }
                    }
                    // Reached on cancel, or when the form has cleared its Participant. Replacing
                    // the row with the copy discards any changes the form made to p.
                    Model.ObserverParticipants[index] = copy;
                }
            }
        }
        
        /// <summary>
        /// Same edit-and-restore flow as HandleObserverEditClicked, for Model.TeamParticipants. It
        /// also passes the row's role name to the form and does not set observer mode.
        /// </summary>
        public void HandleDrillEditClicked(object parameter)
        {
            if (parameter!=null)
            {
                ParticipantRoleViewModel p = (ParticipantRoleViewModel)parameter;

                if (p != null)
                {
                    var form = new ParticipantForm();
                    form.helper.Model.Participant = p;
                    
                    var copy = form.helper.Model.ParticipantCopy(p);
                    form.helper.IsUtilPersonParticipant = true;
                    form.helper.IsPartnerAgency = false;
                    form.helper.RoleName = p.RoleName;
                    form.helper.SelectedParticipant = p;

                    form.ShowDialog();
                    var result = form.DialogResult;
                    int index = Model.TeamParticipants.IndexOf(p);
                    if (form.helper.Model.Participant != null)
                    {
                        if (result.GetValueOrDefault() && result.HasValue)
                        {
                            service.UpdateParticipant(form.helper.Model.Participant);
                            Model.TeamParticipants[index] = form.helper.Model.Participant;
                            return;
                        }
                    }
                    Model.TeamParticipants[index] = copy;
                }
            }
        }

        /// <summary>
        /// Same edit-and-restore flow for Model.PlayerParticipants. Both the accepted and the
        /// restored row are written by index replacement, which PlayerParticipantsChanged does not
        /// act on, so the role flags are left as they are.
        /// </summary>
        public void HandlePlayerEditClicked(object parameter)
        {
            if (parameter!=null)
            {
                ParticipantRoleViewModel p = (ParticipantRoleViewModel)parameter;

                if (p != null)
                {
                    var form = new ParticipantForm();
                    form.helper.Model.Participant = p;

                    var copy = form.helper.Model.ParticipantCopy(p);
                    form.helper.IsUtilPersonParticipant = true;
                    form.helper.IsPartnerAgency = false;
                    form.helper.RoleName = p.RoleName;
                    form.helper.SelectedParticipant = p;

                    form.ShowDialog();

                    var result = form.DialogResult;
                    int index = Model.PlayerParticipants.IndexOf(p);
                    if (form.helper.Model.Participant != null)
                    {
                        if (result.GetValueOrDefault() && result.HasValue)
                        {
                            service.UpdateParticipant(form.helper.Model.Participant);
                            Model.PlayerParticipants[index] = form.helper.Model.Participant;
                            return;
                        }
                    }
                    Model.PlayerParticipants[index] = copy;
                }
            }
        }
        
        /// <summary>
        /// Edits a response partner agency row. It supplies the known participants, sets
        /// UseExisting, and restores a copy on cancel, as the other edit handlers do.
        /// </summary>
        public void HandleEditPartnerRole(object parameter)
        {
            if (parameter!=null)
            {
                ParticipantRoleViewModel p = (ParticipantRoleViewModel) parameter;

                if (p!=null)
                {
                    var form = new ParticipantForm();
                    var copy = form.helper.Model.ParticipantCopy(p);
                    copy.RoleTypeName = p.RoleTypeName;
                    form.helper.Model.Participant = p;
                    form.helper.CurrentParticipants = CopyViewModelList();
                    form.helper.IsUtilPersonParticipant = false;
                    form.helper.IsPartnerAgency = true;
                    form.helper.UseExisting = true;
                    
                    form.helper.SelectedParticipant = p;

                    // SingleOrDefault requires exactly one role in
                    // Model.ResponsePartnerAgencyRoles with p.RoleId. None gives null and the
                    // .RoleName read throws, and more than one makes SingleOrDefault throw.
                    form.helper.RoleName = Model.ResponsePartnerAgencyRoles.SingleOrDefault(u => u.Id == p.RoleId).RoleName;
                    form.helper.RoleType = Model.ResponsePartnerAgencyRoles.SingleOrDefault(u => u.Id == p.RoleId).RoleType.Name;
                    // The restored copy takes its role type name from the current role list, so a
                    // cancelled edit shows the same type name the form was given.
                    copy.RoleTypeName = Model.ResponsePartnerAgencyRoles.SingleOrDefault(u => u.Id == p.RoleId).RoleType.Name;
                    form.ShowDialog();
                    var result = form.DialogResult;
                    // As in the other edit handlers, p must still be in the collection when the
                    // dialog closes, or the index is -1.
                    int index = Model.RespPartnerAgencyParticipants.IndexOf(p);
                    if (form.helper.Model.Participant != null)
                    {
                        if (result.GetValueOrDefault() && result.HasValue)
                        {
                            service.UpdateParticipant(form.helper.Model.Participant);
                            Model.RespPartnerAgencyParticipants[index] = form.helper.Model.Participant;
                            return;
                        }
                    }
                    Model.RespPartnerAgencyParticipants[index] = copy;
                }
            }
        }
        
        public void DeleteClicked(object parameter)
        {
            if (parameter!=null)
            {
                ParticipantRoleViewModel p = (ParticipantRoleViewModel)parameter;
            }
        }
  

        #endregion

        /// <summary>
        /// Bound by the view to show the selected player role's responsibilities. It is set by the
        /// constructor and HandlePlayerRoleChanged, and cleared by HandlePlayerRoleAdded.
        /// </summary>
        public string SelectedRoleResponsibility
        {
            get { return this.selectedRoleResponsibility; }
            set
            {
                this.selectedRoleResponsibility = value;
                NotifyPropertyChanged("SelectedRoleResponsibility");
            }
        }

        /// <summary>
        /// Bound by the view to show the selected partner agency role's responsibilities. It is set
        /// by HandleRespPartnerAgencyRoleChanged and cleared when the partner role list is
        /// reloaded.
        /// </summary>
        public string SelectedRespRoleResponsibility
        {
            get { return this.selectedRespRoleResponsibility; }
            set
            {
                this.selectedRespRoleResponsibility = value;
                NotifyPropertyChanged("SelectedRespRoleResponsibility");
            }
        }

        #region commands

        /// <summary>
        /// Detaches the dispatcher handler and the collection handler added in the constructor
        /// before the base class disposes.
        /// </summary>
        public override void Dispose()
        {
            EventDispatcher.RemoveEventHandler("PlayerRoleAdded", this.HandlePlayerRoleAdded);
            Model.PlayerParticipants.CollectionChanged -= PlayerParticipantsChanged;
            base.Dispose();
        }
        /// <summary>
        /// Each command property is assigned in the constructor and bound by the view. Replacing
        /// one afterwards raises no change notification.
        /// </summary>
        public System.Windows.Input.ICommand RoleChanged { get; set; }
        public System.Windows.Input.ICommand AddClicked { get; set; }
        public System.Windows.Input.ICommand PlayerRoleChanged { get; set; }
        public System.Windows.Input.ICommand AddPlayerClicked { get; set; }
        public System.Windows.Input.ICommand ObserverNAClicked { get; set; }
        public System.Windows.Input.ICommand AddPlayerRoleClicked { get; set; }
        public System.Windows.Input.ICommand AddOberserveRole { get; set; }
        public System.Windows.Input.ICommand EditDrillRole { get; set; }
        public System.Windows.Input.ICommand EditObservesRole { get; set; }
        public System.Windows.Input.ICommand EditPlayerRole { get; set; }
        public System.Windows.Input.ICommand DeleteDrillRole { get; set; }
        public System.Windows.Input.ICommand DeleteObservesRole { get; set; }
        public System.Windows.Input.ICommand DeletePlayerRole { get; set; }
      
        /// <summary>
        /// The partner agency commands cover adding, choosing a role, filtering by role type and
        /// editing. SelectResponsePartnerRole expects its parameter as a numeric string.
        /// </summary>
        public System.Windows.Input.ICommand AddResponsePartnerAgencyRole { get; set; }
        public System.Windows.Input.ICommand ResponsePartnerAgencyRoleSelected { get; set; }
        public System.Windows.Input.ICommand SelectResponsePartnerRole { get; set; }
        public System.Windows.Input.ICommand AddOtherRole {get;set;}
        public System.Windows.Input.ICommand EditResponsePartnerAgencyRole { get; set; }
        #endregion
    }
}
