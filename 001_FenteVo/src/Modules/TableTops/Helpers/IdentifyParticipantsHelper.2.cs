using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Linq;
using System.Windows;
using System.Windows.Ink;
using System.Windows.Media.Effects;
using FenteVo.Modules.Shared.Models;
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.Shared.Services;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.TableTops.Helpers
{
    /// <summary>
    /// Helper bound to an IIdentifyParticipants view over a TtxModel; the View and Model members it
    /// uses come from BaseViewHelper, and NotifyPropertyChanged raises change notices for the
    /// bindable properties below.
    /// </summary>
    public class IdentifyParticipantsHelper : BaseViewHelper<IIdentifyParticipants, TtxModel>
    {
        /// <summary>
        /// This service is used to access the operations on ttx data.
        /// </summary>
        private ITtxService service;

        /// <summary>
        /// Mirrors Model.AreUtilityNotApplicable: true means the utility personnel section is
        /// marked not applicable, despite the field name.
        /// </summary>
        private bool isUtilityPersonnelApplicable;

        /// <summary>
        /// Mirrors Model.AreResponseAgencyNotApplicable in the same inverted sense as the utility
        /// flag above.
        /// </summary>
        private bool isResponseAgencyApplicable;

        /// <summary>
        /// Starts true so the add button is enabled until the constructor copies the model's
        /// not-applicable flag through the matching setter.
        /// </summary>
        private bool isAddUtilityPersonnelAvailable = true;

        private bool isAddResponseAgencyAvailable = true;

        /// <summary>
        /// Responsibility text shown for the utility personnel role picked in
        /// HandleUtilityPersonnelSelected; reset to an empty string on deselection or when roles
        /// reload.
        /// </summary>
        private string selectedRoleResponsibility;

        /// <summary>
        /// Responsibility text for the response partner agency role picked in
        /// HandleResponsePartnerAgencyRoleSelected, cleared the same way.
        /// </summary>
        private string selectedRespRoleResponsibility;

        /// <summary>
        /// This service is used to access the operations on exercise data
        /// </summary>
        private IExerciseService execiseService;

        /// <summary>
        /// Bindable text for the utility personnel responsibility panel; each set raises a change
        /// notice even when the value is unchanged.
        /// </summary>
        public string SelectedRoleResponsibility
        {
            get { return selectedRoleResponsibility; }
            set
            {
                selectedRoleResponsibility = value;
                NotifyPropertyChanged("SelectedRoleResponsibility");
            }
        }

        /// <summary>
        /// Bindable text for the response partner agency responsibility panel.
        /// </summary>
        public string SelectedRespRoleResponsibility
        {
            get { return selectedRespRoleResponsibility; }
            set
            {
                selectedRespRoleResponsibility = value;
                NotifyPropertyChanged("SelectedRespRoleResponsibility");
            }
        }

        /// <summary>
        /// Enables adding observers; set from the model in the constructor and flipped by
        /// HandleObserversNotApplicableSelected.
        /// </summary>
        public bool IsAddObserverAvailable
        {
            get { return isAddObserverAvailable; }
            set
            {
                isAddObserverAvailable = value;
                NotifyPropertyChanged("IsAddObserverAvailable");
            }
        }

        /// <summary>
        /// Checkbox binding for "utility personnel not applicable"; setting it also toggles the add
        /// button, writes the flag back to the model and may empty the list.
        /// </summary>
        public bool IsUtilityPersonnelApplicable
        {
            get
            {
                return isUtilityPersonnelApplicable;
            }
            set
            {
                isUtilityPersonnelApplicable = value;
                // The add button is set before this property's own notice, so the view sees both
                // changes in the same setter call; true here disables adding.
                IsAddUtilityPersonnelAvailable = !isUtilityPersonnelApplicable;
                NotifyPropertyChanged("IsUtilityPersonnelApplicable");
                // The model keeps the same value, so a later save or reload reads the
                // not-applicable state from Model rather than from this helper.
                Model.AreUtilityNotApplicable = isUtilityPersonnelApplicable;
                // Marking the section not applicable drops every listed utility personnel entry
                // from the model; unticking later does not bring them back.
                if (isUtilityPersonnelApplicable)
                    Model.UtilityPersonnels.Clear();
            }
        }

        /// <summary>
        /// Bindable enable flag for the add utility personnel command, always the negation of
        /// IsUtilityPersonnelApplicable after that setter runs.
        /// </summary>
        public bool IsAddUtilityPersonnelAvailable
        {
            get { return isAddUtilityPersonnelAvailable; }
            set
            {
                isAddUtilityPersonnelAvailable = value;
                NotifyPropertyChanged("IsAddUtilityPersonnelAvailable");
            }
        }

        /// <summary>
        /// Checkbox binding for "response partner agencies not applicable", with the same side
        /// effects as the utility flag: add toggled, model updated, list cleared on true.
        /// </summary>
        public bool IsResponseAgencyApplicable
        {
            get
            {
                return isResponseAgencyApplicable;
            }
            set
            {
                isResponseAgencyApplicable = value;
                // Keeps the add-agency button the negation of the not-applicable flag.
                IsAddResponseAgencyAvailable = !isResponseAgencyApplicable;
                NotifyPropertyChanged("IsResponseAgencyApplicable");
                // Writes the flag back so Model.AreResponseAgencyNotApplicable and this helper
                // agree.
                Model.AreResponseAgencyNotApplicable = isResponseAgencyApplicable;
                // Clearing happens only on a true value; for example, loading a model whose flag
                // is already true empties ResponsePartnerAgencies during construction.
                if (isResponseAgencyApplicable)
                    Model.ResponsePartnerAgencies.Clear();
            }
        }

        /// <summary>
        /// Bindable enable flag for the add response partner agency command.
        /// </summary>
        public bool IsAddResponseAgencyAvailable
        {
            get { return isAddResponseAgencyAvailable; }
            set
            {
                isAddResponseAgencyAvailable = value;
                NotifyPropertyChanged("IsAddResponseAgencyAvailable");
            }
        }

        /// <summary>
        /// Backing field for IsAddObserverAvailable; starts true until the constructor copies the
        /// inverse of Model.AreObserversNotApplicable.
        /// </summary>
        private bool isAddObserverAvailable = true;

        /// <summary>
        /// Constructor for this helper
        /// </summary>
        /// <param name="view">the attached view</param>
        /// <param name="model">the binding model</param>
        /// <param name="service">the service used to get and save ttx data</param>
		public IdentifyParticipantsHelper(IIdentifyParticipants view, TtxModel model, ITtxService service) : base(view, model)
        {
            // The ttx service is kept for role types, responsibility texts, participant updates,
            // deletions and reloading utility participants; other lookups open their own
            // ExerciseService per call.
            this.service = service;
            // Each command wraps one handler; the view binds to these ICommand properties, so they
            // must exist before the view reads them.
            ImpNoteClicked = new ActionCommand(HandleImpNoteClicked);
            //Work done for admin team Role and Responsibilities.
            TeamRoleSelected = new ActionCommand(HandleTeamRoleSelected);
            AddTeamParticipant = new ActionCommand(HandleAddTeamParticipant);
            EditTeamRole = new ActionCommand(HandleEditTeamParticipant);
            //Work done for admin team Role and Responsibilities.

            //Observers
            ObserversNotApplicableSelected = new ActionCommand(HandleObserversNotApplicableSelected);
            AddObserver = new ActionCommand(HandleAddObserver);
            EditObservesRole = new ActionCommand(HandleObserverEditClicked);

            //Utility Personnel
            UtilityPersonnelSelected = new ActionCommand(HandleUtilityPersonnelSelected);
            AddUtilityPersonnel = new ActionCommand(HandleAddUtilityPersonnelPersonnel);
            EditUtilityPersonnelRole = new ActionCommand(HandleEditUtilityPersonnelRole);


            //Response partners
            SelectResponsePartnerRoleType = new ActionCommand(HandleSelectResponsePartnerRoleType);
            ResponsePartnerAgencyRoleSelected = new ActionCommand(HandleResponsePartnerAgencyRoleSelected);
            AddResponsePartnerAgencyRole = new ActionCommand(HandleAddResponsePartnerAgencyRole);
            AddOtherRole = new ActionCommand(HandleAddOtherRole);
            EditResponsePartnerAgencyRole = new ActionCommand(HandleEditResponsePartnerAgencyRole);

            //init the applicable flag
            IsUtilityPersonnelApplicable = Model.AreUtilityNotApplicable;
            // The applicable flags are set through their setters, not the fields, so the add
            // buttons, model flags and list clearing all run at load; a true model flag therefore
            // empties that list here.
            IsResponseAgencyApplicable = Model.AreResponseAgencyNotApplicable;
            // Observers have no setter logic of their own, so only the add button is derived from
            // the model flag here.
            IsAddObserverAvailable = !Model.AreObserversNotApplicable;

            // Observer responsibilities do not depend on a selection, so they are loaded once at
            // construction for the current exercise type.
            UpdateObserverResponsibilities();
            // Registration here must be matched by the removal in Dispose; until then this helper
            // reacts to every PlayerRoleAdded event.
            EventDispatcher.AddEventHandler("PlayerRoleAdded", HandlePlayerRoleAdded);

        }

        /// <summary>
        /// Opens the participant notes popup matching ApplicationModel.ExerciseType; any other
        /// exercise type opens nothing.
        /// </summary>
        private void HandleImpNoteClicked(object parameter)
        {
            // Only CcsTtx and PhsTtx are handled; each branch creates a new popup every time the
            // command fires.
            if (ApplicationModel.ExerciseType == ExerciseType.CcsTtx)
            {
                IPopup view =
                    new CcsParticipantNotes();
                view.DisplayPopup();
            }
            else if (ApplicationModel.ExerciseType == ExerciseType.PhsTtx)
            {
                IPopup view =
                    new PhsParticipantNotes();
                view.DisplayPopup();
            }
        }

        /// <summary>
        /// Shows the responsibility text for the team role the view passes in, or clears the panel
        /// when the selection is null.
        /// </summary>
        private void HandleTeamRoleSelected(object parameter)
        {
            if (parameter != null)
            {
                // The parameter must be a PritavikRole; any other non-null object throws
                // InvalidCastException here.
                var role = (PritavikRole)parameter;
                int roleId = role.Id;
                // The role's id is cast straight to Role, so PritavikRole ids must line up with Role
                // values.
                string roleResponsibility = service.GetRoleResponsibilities(ApplicationModel.ExerciseType, (Role)roleId);
                // The text goes straight to the view method rather than through a bindable
                // property, unlike the utility and agency panels.
                View.UpdateTeamRoleResponsibilities(roleResponsibility);
            }
            else
            {
                // A null selection passes null to the view so the team panel is emptied.
                View.UpdateTeamRoleResponsibilities(null);
            }
        }


        /// <summary>
        /// Adds a person to the team list for the chosen role, either by creating and saving a new
        /// participant or by choosing an existing utility participant.
        /// </summary>
        private void HandleAddTeamParticipant(object parameter)
        {
            if (parameter != null)
            {
                // The parameter must be a PritavikRole; a null parameter does nothing.
                var role = (PritavikRole)parameter;

                // A fresh ParticipantForm is created per click; its helper carries all input and
                // output between this handler and the dialog.
                var newPerson = new ParticipantForm();
                PritavikParticipant newParticipant = new PritavikParticipant();

                // RoleTypeName comes from the first role type whose Id equals role.RoleTypeId; if
                // none matches, FirstOrDefault returns null and reading Name throws.
                newPerson.helper.Model.Participant = new ParticipantRoleViewModel()
                {
                    RoleId = role.Id,
                    RoleName = role.RoleName,
                    RoleTypeName =
                        service.GetRoleTypes().FirstOrDefault(x => x.Id == role.RoleTypeId).Name
                };
                // RoleId and RoleName are set again on the same object just created above, leaving
                // the values unchanged.
                newPerson.helper.Model.Participant.RoleId = role.Id;
                newPerson.helper.Model.Participant.RoleName = role.RoleName;
                newPerson.helper.RoleType = service.GetRoleTypes().FirstOrDefault(x => x.Id == role.RoleTypeId).Name;
                // The form receives copies built from Model.UtilityParticipants, so edits inside
                // the dialog do not touch the model's entries.
                newPerson.helper.CurrentParticipants = CopyViewModelList();
                // With no existing utility participants the form is told there is none to pick;
                // for example a count of 0 gives HasParticipant false and AddNew true.
                newPerson.helper.HasParticipant = Model.UtilityParticipants.Count == 0 ? false : true;
                newPerson.helper.IsUtilPersonParticipant = true;
                newPerson.helper.IsPartnerAgency = false;
                newPerson.helper.RoleName = role.RoleName;
                newPerson.helper.RoleId = role.Id;
                // AddNew is the form's mode: true creates a new person, false picks an existing
                // one; the dialog may change it, and the branch below reads it after the dialog
                // closes.
                newPerson.helper.AddNew = Model.UtilityParticipants.Count == 0 ? true : false;

                // ShowDialog blocks until the form closes, so everything after it reads the user's
                // final choices.
                newPerson.ShowDialog();

                // DialogResult is nullable: only an explicit true counts as accepted; false or
                // null both skip the save.
                bool? result = newPerson.DialogResult;
                // The form may also clear Participant; a null participant is treated like a cancel
                // even when the result is true.
                if (newPerson.helper.Model.Participant != null && result == true)
                {

                    // Converts the form's view model to a PritavikParticipant, copying
                    // ParticipantId into Id and the contact fields one by one.
                    newParticipant = CopyViewModel(newPerson.helper.Model.Participant);

                    // The AddNew flag is read from the helper after the dialog, so a choice made
                    // inside the form decides which branch runs.
                    if (newPerson.helper.AddNew)
                    {
                        // The participant and its PritavikUtilityParticipant link are handed to the
                        // same unit of work, so one SubmitChanges stores both.
                        using (ModelUnitOfWork unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
                        {
                            // The ExerciseService is rebuilt on the new unit of work, so the
                            // insert and SubmitChanges both use the unit of work that the using
                            // block disposes.
                            execiseService = new ExerciseService(unitOfWork);
                            // The link pairs the exercise's utility with the participant;
                            // Model.Ttx.UtilityId must be set on the loaded exercise.
                            var utParticipant = new PritavikUtilityParticipant()
                                {
                                    UtilityId = Model.Ttx.UtilityId,
                                    ParticipantId = newParticipant.Id
                                };
                            // Adding the link to the participant's own collection lets the single
                            // Insert call cover both rows.
                            newParticipant.PritavikUtilityParticipants.Add(utParticipant);
                            execiseService.Insert(newParticipant);
                            execiseService.SubmitChanges();
                        }
                        // newParticipant.Id is read after SubmitChanges and copied back into the
                        // dialog's view model, so the listed entry carries the Id held after the
                        // save.
                        newPerson.helper.Model.Participant.ParticipantId = newParticipant.Id;
                        // The new entry goes only into the in-memory TeamParticipants list; no
                        // PritavikTtxParticipants record is created here.
                        Model.TeamParticipants.Add(newPerson.helper.Model.Participant);
                    }
                    else
                    {
                        // A duplicate is an entry in Model.Ttx.PritavikTtxParticipants with this
                        // exercise, this role, and this person's link to the exercise's utility.
                        // The inner lookup expects that link to exist, because reading Id on a
                        // missing link throws. Only entries held in Model.Ttx are searched.
                        var exists =
                            Model.Ttx.PritavikTtxParticipants.FirstOrDefault(
                                x =>
                                x.TtxId == Model.Ttx.Id && x.RoleId == role.Id &&
                                x.UtilityParticipantId ==
                                Model.UtilityParticipants.FirstOrDefault(
                                    u =>
                                    u.ParticipantId == newParticipant.Id && u.UtilityId == Model.Ttx.UtilityId).Id);
                        // A match only shows a message box; the list is not changed and the dialog
                        // is not reopened.
                        if (exists != null)
                        {
                            MessageBox.Show(
                                "This participant has been added for this exercise with the same role", "", MessageBoxButton.OK,
                                MessageBoxImage.Hand);
                        }
                        else
                        {
                            // Only non-duplicates reach the list; the same view model instance
                            // returned from the dialog is stored.
                            Model.TeamParticipants.Add(newPerson.helper.Model.Participant);
                        }
                    }

                    // Reloading after either branch makes the next dialog's copies and the next
                    // duplicate check see a person inserted just now; it also replaces the
                    // collection instance on the model.
                    Model.UtilityParticipants = service.GetUtilityParticipants(Model.Ttx.UtilityId);

                }
            }
        }

        /// <summary>
        /// Builds a fresh ObservableCollection of ParticipantRoleViewModel copies, one per entry of
        /// Model.UtilityParticipants, for a ParticipantForm to list.
        /// </summary>
        private ObservableCollection<ParticipantRoleViewModel> CopyViewModelList()
        {
            ObservableCollection<ParticipantRoleViewModel> list = new ObservableCollection<ParticipantRoleViewModel>();

            ParticipantRoleViewModel viewModel;

            //create a copy of each one and add it to the list
            foreach (var p in Model.UtilityParticipants)
            {
                // Contact fields are read from p.Participant, so every utility participant entry
                // must have its Participant loaded or the property reads throw; role fields are
                // left at their defaults.
                viewModel = new ParticipantRoleViewModel()
                {
                    ParticipantId = p.ParticipantId,
                    FirstName = p.Participant.FirstName,
                    LastName = p.Participant.LastName,
                    Title = p.Participant.Title,
                    AgencyName = p.Participant.AgencyName,
                    Address1 = p.Participant.Address1,
                    Address2 = p.Participant.Address2,
                    City = p.Participant.City,
                    State = p.Participant.State,
                    Zip = p.Participant.Zip,
                    UtilityDivision = p.Participant.UtilityDivision,
                    OfficePhone = p.Participant.OfficePhone,
                    CellPhone = p.Participant.CellPhone,
                    Email = p.Participant.Email,
                    Fax = p.Participant.Fax,
                    IsAlternate = p.Participant.IsAlternate
                };

                list.Add(viewModel);
            }

            // An empty Model.UtilityParticipants yields an empty, non-null list.
            return list;
        }

        /// <summary>
        /// Maps a form view model back to a new PritavikParticipant; role data is not carried over,
        /// and ParticipantId becomes Id.
        /// </summary>
        private PritavikParticipant CopyViewModel(ParticipantRoleViewModel viewModel)
        {
            // The result is a new object with an empty link collection, which is why the add
            // handlers can add one PritavikUtilityParticipant and insert it.
            PritavikParticipant newParticipant = new PritavikParticipant()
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

            return newParticipant;
        }

        /// <summary>
        /// Loads the responsibility text for the selected utility personnel role into
        /// SelectedRoleResponsibility, or empties it when nothing is selected.
        /// </summary>
        private void HandleUtilityPersonnelSelected(object parameter)
        {
            if (parameter != null)
            {
                var role = (PritavikRole)parameter;
                int roleId = role.Id;

                // A unit of work is opened just for this read and disposed at the end of the using
                // block.
                using (ModelUnitOfWork unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
                {
                    execiseService = new ExerciseService(unitOfWork);
                    SelectedRoleResponsibility =
                        execiseService.GetRoleResponsibilities(ApplicationModel.ExerciseType, (Role) roleId);
                }
            }
            else
            {
                // An empty string rather than null is used for a cleared selection, matching the
                // reset in HandlePlayerRoleAdded.
                SelectedRoleResponsibility = "";
            }
        }

        /// <summary>
        /// Same flow as HandleAddTeamParticipant, but accepted participants go into
        /// Model.UtilityPersonnels.
        /// </summary>
        private void HandleAddUtilityPersonnelPersonnel(object parameter)
        {
            if (parameter != null)
            {
                var role = (PritavikRole)parameter;

                var newPerson = new ParticipantForm();
                PritavikParticipant newParticipant = new PritavikParticipant();

                // The role type name is looked up twice, here and for helper.RoleType; both need a
                // role type whose Id matches role.RoleTypeId.
                newPerson.helper.Model.Participant = new ParticipantRoleViewModel()
                {
                    RoleId = role.Id,
                    RoleName = role.RoleName,
                    RoleTypeName =
                        service.GetRoleTypes().FirstOrDefault(x => x.Id == role.RoleTypeId).Name
                };
                newPerson.helper.CurrentParticipants = CopyViewModelList();
                newPerson.helper.HasParticipant = Model.UtilityParticipants.Count == 0 ? false : true;
                newPerson.helper.IsUtilPersonParticipant = true;
                newPerson.helper.IsPartnerAgency = false;
                newPerson.helper.RoleName = role.RoleName;
                newPerson.helper.RoleType = service.GetRoleTypes().FirstOrDefault(x => x.Id == role.RoleTypeId).Name;
                newPerson.helper.RoleId = role.Id;
                // With, say, three utility participants AddNew starts false and the form opens on
                // picking an existing person.
                newPerson.helper.AddNew = Model.UtilityParticipants.Count == 0 ? true : false;

                newPerson.ShowDialog();

                bool? result = newPerson.DialogResult;
                if (newPerson.helper.Model.Participant != null && result == true)
                {

                    newParticipant = CopyViewModel(newPerson.helper.Model.Participant);

                    // New people are inserted with their utility link in one SubmitChanges before
                    // being listed.
                    if (newPerson.helper.AddNew)
                    {
                        using (ModelUnitOfWork unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
                        {
                            execiseService = new ExerciseService(unitOfWork);
                            var utParticipant = new PritavikUtilityParticipant()
                                {
                                    UtilityId = Model.Ttx.UtilityId,
                                    ParticipantId = newParticipant.Id
                                };
                            newParticipant.PritavikUtilityParticipants.Add(utParticipant);
                            execiseService.Insert(newParticipant);
                            execiseService.SubmitChanges();
                        }
                        newPerson.helper.Model.Participant.ParticipantId = newParticipant.Id;
                        Model.UtilityPersonnels.Add(newPerson.helper.Model.Participant);
                    }
                    else
                    {
                        // Duplicate means the same exercise, the same role and this person's
                        // utility link already in Model.Ttx.PritavikTtxParticipants; the inner
                        // lookup must find that link, or reading Id throws.
                        var exists =
                            Model.Ttx.PritavikTtxParticipants.FirstOrDefault(
                                x =>
                                x.TtxId == Model.Ttx.Id && x.RoleId == role.Id &&
                                x.UtilityParticipantId ==
                                Model.UtilityParticipants.FirstOrDefault(
                                    u =>
                                    u.ParticipantId == newParticipant.Id && u.UtilityId == Model.Ttx.UtilityId).Id);
                        if (exists != null)
                        {
                            MessageBox.Show(
                                "This participant has been added for this exercise with the same role", "", MessageBoxButton.OK,
                                MessageBoxImage.Hand);
                        }
                        else
                        {
                            Model.UtilityPersonnels.Add(newPerson.helper.Model.Participant);
                        }
                    }

                    // Reloaded so later dialogs and duplicate checks include anyone inserted
                    // above.
                    Model.UtilityParticipants = service.GetUtilityParticipants(Model.Ttx.UtilityId);

                }
            }
        }

        /// <summary>
        /// command handler when select observers checkbox is clicked
        /// </summary>
        /// <param name="parameter">the event parameter</param>
        private void HandleObserversNotApplicableSelected(object parameter)
        {
            // A null parameter skips the observer list entirely and only sends null to the view's
            // utility personnel responsibilities.
            if (parameter != null)
            {
                // The parameter must be a boxed bool, the checkbox state; any other type throws
                // InvalidCastException.
                bool isNotApplicable = (bool)parameter;

                // True means observers are not applicable: the list is emptied and adding is
                // disabled.
                if (isNotApplicable)
                {
                    //the observers are not applicable, so clear out the list
                    Model.Observers.Clear();
                    // Clearing comes first, so no observer stays listed while adding is off.
                    IsAddObserverAvailable = false;
                }
                else
                {
                    // Unticking only re-enables adding; cleared observers are not restored.
                    IsAddObserverAvailable = true;
                }
            }
            else
            {
                View.UpdateUtilityPersonnelResponsibilities(null);
            }

        }

        /// <summary>
        /// Adds an observer; the parameter is ignored and the role is always the fixed id 1.
        /// </summary>
        private void HandleAddObserver(object parameter)
        {
            var newPerson = new ParticipantForm();
            PritavikParticipant newParticipant = new PritavikParticipant();

            // The view model starts with RoleId 1 and no role name or type, unlike the role-based
            // add handlers.
            newPerson.helper.Model.Participant = new ParticipantRoleViewModel() { RoleId = 1 };
            newPerson.helper.CurrentParticipants = CopyViewModelList();
            newPerson.helper.HasParticipant = Model.UtilityParticipants.Count == 0 ? false : true;
            newPerson.helper.IsUtilPersonParticipant = true;
            newPerson.helper.IsPartnerAgency = false;
            // IsNotObserver false tells the form it is in observer mode; the edit handler for
            // observers sets the same flag.
            newPerson.helper.IsNotObserver = false;
            newPerson.helper.RoleId = 1;
            // As in the other add handlers, an empty utility participant list forces the form into
            // create-new mode.
            newPerson.helper.AddNew = Model.UtilityParticipants.Count == 0 ? true : false;

            newPerson.ShowDialog();

            bool? result = newPerson.DialogResult;
            if (newPerson.helper.Model.Participant != null && result == true)
            {

                newParticipant = CopyViewModel(newPerson.helper.Model.Participant);

                if (newPerson.helper.AddNew)
                {
                    using (ModelUnitOfWork unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
                    {
                        execiseService = new ExerciseService(unitOfWork);
                        var utParticipant = new PritavikUtilityParticipant()
                        {
                            UtilityId = Model.Ttx.UtilityId,
                            ParticipantId = newParticipant.Id
                        };
                        newParticipant.PritavikUtilityParticipants.Add(utParticipant);
                        execiseService.Insert(newParticipant);
                        execiseService.SubmitChanges();
                    }
                    newPerson.helper.Model.Participant.ParticipantId = newParticipant.Id;
                    Model.Observers.Add(newPerson.helper.Model.Participant);
                }
                else
                {
                    // The duplicate check uses RoleId 1, matching the role given to the form, and
                    // the same utility-link lookup as the other handlers.
                    var exists =
                        Model.Ttx.PritavikTtxParticipants.FirstOrDefault(
                            x =>
                            x.TtxId == Model.Ttx.Id && x.RoleId == 1 &&
                            x.UtilityParticipantId ==
                            Model.UtilityParticipants.FirstOrDefault(
                                u =>
                                u.ParticipantId == newParticipant.Id && u.UtilityId == Model.Ttx.UtilityId).Id);
                    if (exists != null)
                    {
                        MessageBox.Show(
                            "This participant has been added for this exercise with the same role", "", MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                    }
                    else
                    {
                        Model.Observers.Add(newPerson.helper.Model.Participant);
                    }
                }

                // Reloaded so later dialogs and duplicate checks see a newly inserted person.
                Model.UtilityParticipants = service.GetUtilityParticipants(Model.Ttx.UtilityId);

            }
        }


        /// <summary>
        /// Edits a listed team participant in place through the form and either saves the change or
        /// restores the snapshot.
        /// </summary>
        private void HandleEditTeamParticipant(object parameter)
        {
            if (parameter != null)
            {
                var p = (ParticipantRoleViewModel)parameter;
                // After the null check above the cast result can't be null; a non-matching type
                // throws at the cast instead.
                if (p != null)
                {

                    var newPerson = new ParticipantForm();
                    // The form edits this exact instance, so changes show in the list while the
                    // dialog is open, before any save.
                    newPerson.helper.Model.Participant = p;
                    // The snapshot is taken before ShowDialog, so it holds the values as they were
                    // when editing began.
                    ParticipantRoleViewModel vCopy = newPerson.helper.Model.ParticipantCopy(p);

                    newPerson.helper.CurrentParticipants = CopyViewModelList();
                    newPerson.helper.IsUtilPersonParticipant = true;
                    newPerson.helper.IsPartnerAgency = false;
                    // Exactly one team role must have p.RoleId: none gives null and reading
                    // RoleName throws, and more than one makes SingleOrDefault throw.
                    newPerson.helper.RoleName = Model.TeamRoles.SingleOrDefault(u => u.Id == p.RoleId).RoleName;
                    newPerson.helper.SelectedParticipant = p;
                    newPerson.ShowDialog();

                    bool? result = newPerson.DialogResult;
                    // IndexOf finds the original instance p; if p is not in TeamParticipants the
                    // index is -1 and either assignment below throws.
                    int index = Model.TeamParticipants.IndexOf(p);
                    if (newPerson.helper.Model.Participant != null && result == true)
                    {
                        // Only an accepted dialog is persisted, through the ttx service rather
                        // than a new unit of work.
                        service.UpdateParticipant(newPerson.helper.Model.Participant);
                        // Assigning through the indexer raises a Replace change on the
                        // ObservableCollection, so the view refreshes the row even when the
                        // instance is the same.
                        Model.TeamParticipants[index] = newPerson.helper.Model.Participant;
                    }
                    else
                    {
                        //cancelled so go back to original data
                        Model.TeamParticipants[index] = vCopy;
                    }
                }
            }
        }

        /// <summary>
        /// Same edit flow as HandleEditTeamParticipant, for entries of Model.UtilityPersonnels.
        /// </summary>
        private void HandleEditUtilityPersonnelRole(object parameter)
        {
            if (parameter != null)
            {
                var p = (ParticipantRoleViewModel)parameter;
                if (p != null)
                {

                    var newPerson = new ParticipantForm();
                    newPerson.helper.Model.Participant = p;
                    ParticipantRoleViewModel vCopy = newPerson.helper.Model.ParticipantCopy(p);

                    newPerson.helper.CurrentParticipants = CopyViewModelList();
                    newPerson.helper.IsUtilPersonParticipant = true;
                    newPerson.helper.IsPartnerAgency = false;
                    // The role name comes from UtilityPersonnelRoles, which must hold exactly one
                    // role with p.RoleId.
                    newPerson.helper.RoleName = Model.UtilityPersonnelRoles.SingleOrDefault(u => u.Id == p.RoleId).RoleName;
                    newPerson.helper.SelectedParticipant = p;
                    newPerson.ShowDialog();

                    bool? result = newPerson.DialogResult;
                    // p must still be in UtilityPersonnels; on cancel the snapshot replaces the
                    // edited instance at that index.
                    int index = Model.UtilityPersonnels.IndexOf(p);
                    if (newPerson.helper.Model.Participant != null && result == true)
                    {
                        service.UpdateParticipant(newPerson.helper.Model.Participant);
                        Model.UtilityPersonnels[index] = newPerson.helper.Model.Participant;
                    }
                    else
                    {
                        //cancelled so go back to original data
                        Model.UtilityPersonnels[index] = vCopy;
                    }
                }
            }
        }

        /// <summary>
        /// Same edit flow for response partner agencies, also passing the role type name to the
        /// form and to the snapshot.
        /// </summary>
        private void HandleEditResponsePartnerAgencyRole(object parameter)
        {
            if (parameter != null)
            {
                var p = (ParticipantRoleViewModel)parameter;
                if (p != null)
                {
                    var newPerson = new ParticipantForm();
                    newPerson.helper.Model.Participant = p;
                    ParticipantRoleViewModel vCopy = newPerson.helper.Model.ParticipantCopy(p);

                    newPerson.helper.CurrentParticipants = CopyViewModelList();
                    newPerson.helper.IsUtilPersonParticipant = false;
                    newPerson.helper.IsPartnerAgency = true;
                    newPerson.helper.RoleName = Model.ResponsePartnerAgencyRoles.SingleOrDefault(u => u.Id == p.RoleId).RoleName;
                    // The role must have its RoleType loaded, or reading Name throws.
                    newPerson.helper.RoleType = Model.ResponsePartnerAgencyRoles.SingleOrDefault(u => u.Id == p.RoleId).RoleType.Name;
                    newPerson.helper.SelectedParticipant = p;
                    // The snapshot gets the role type name too, so a cancel restores the entry
                    // with the same type text the form was shown.
                    vCopy.RoleTypeName = Model.ResponsePartnerAgencyRoles.SingleOrDefault(u => u.Id == p.RoleId).RoleType.Name;
                    newPerson.ShowDialog();

                    bool? result = newPerson.DialogResult;
                    // p must be in ResponsePartnerAgencies for the write-back below to succeed.
                    int index = Model.ResponsePartnerAgencies.IndexOf(p);
                    if (newPerson.helper.Model.Participant != null && result == true)
                    {
                        service.UpdateParticipant(newPerson.helper.Model.Participant);
                        Model.ResponsePartnerAgencies[index] = newPerson.helper.Model.Participant;
                    }
                    else
                    {
                        //cancelled so go back to original data
                        Model.ResponsePartnerAgencies[index] = vCopy;
                    }
                }
            }
        }

        /// <summary>
        /// Edits a listed observer; unlike the other edit handlers it sets no role name or
        /// participant list on the form.
        /// </summary>
        public void HandleObserverEditClicked(object parameter)
        {
            if (parameter != null)
            {
                var p = (ParticipantRoleViewModel)parameter;
                if (p != null)
                {

                    var newPerson = new ParticipantForm();
                    newPerson.helper.Model.Participant = p;
                    ParticipantRoleViewModel vCopy = newPerson.helper.Model.ParticipantCopy(p);
                    newPerson.helper.IsUtilPersonParticipant = true;
                    newPerson.helper.IsPartnerAgency = false;
                    // Keeps the form in observer mode, as HandleAddObserver does.
                    newPerson.helper.IsNotObserver = false;
                    newPerson.ShowDialog();

                    bool? result = newPerson.DialogResult;
                    // The observer must still be in Model.Observers; the cancel path restores the
                    // snapshot at that index.
                    int index = Model.Observers.IndexOf(p);
                    if (newPerson.helper.Model.Participant != null && result == true)
                    {
                        service.UpdateParticipant(newPerson.helper.Model.Participant);
                        Model.Observers[index] = newPerson.helper.Model.Participant;
                    }
                    else
                    {
                        //cancelled so go back to original data
                        Model.Observers[index] = vCopy;
                    }
                }
            }
        }


        /// <summary>
        /// Loads the roles of the picked response partner role type into
        /// Model.SelectedResponsePartnerAgencyRoles, or empties that list on a null selection.
        /// </summary>
        private void HandleSelectResponsePartnerRoleType(object parameter)
        {
            if (parameter != null)
            {
                execiseService = new ExerciseService(UnitOfWorkFactory.CreateUnitOfWork());
                // The parameter's ToString must be an integer, or int.Parse throws
                // FormatException; for example "3" gives roleTypeId 3, which is then cast to
                // RoleType.
                int roleTypeId = int.Parse(parameter.ToString());

                // The roles are read inside their own using block, so this unit of work is
                // disposed once the list is assigned.
                using (ModelUnitOfWork unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
                {
                    execiseService = new ExerciseService(unitOfWork);
                    // The assignment replaces the collection instance; the null branch instead
                    // clears whatever collection is current.
                    Model.SelectedResponsePartnerAgencyRoles = execiseService.GetRoles((RoleType)roleTypeId,
                                                                                        ApplicationModel.ExerciseType);
                }
            }
            else
            {
                // Clearing on null requires SelectedResponsePartnerAgencyRoles to be non-null.
                Model.SelectedResponsePartnerAgencyRoles.Clear();
            }
        }

        /// <summary>
        /// Loads the responsibility text for the selected agency role into
        /// SelectedRespRoleResponsibility, or empties it on deselection.
        /// </summary>
        private void HandleResponsePartnerAgencyRoleSelected(object parameter)
        {
            if (parameter != null)
            {
                var role = (PritavikRole)parameter;
                int roleId = role.Id;

                using (ModelUnitOfWork unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
                {
                    execiseService = new ExerciseService(unitOfWork);
                    // As with the other lookups, the role's Id is cast to Role, so PritavikRole
                    // ids and Role values must agree.
                    SelectedRespRoleResponsibility =
                        execiseService.GetRoleResponsibilities(ApplicationModel.ExerciseType, (Role) roleId);
                }
            }
            else
            {
                // Deselection shows an empty panel rather than null.
                SelectedRespRoleResponsibility = "";
            }
        }

        /// <summary>
        /// Same add flow as the utility personnel handler, but the form is set to partner agency
        /// mode and accepted entries go into Model.ResponsePartnerAgencies.
        /// </summary>
        private void HandleAddResponsePartnerAgencyRole(object parameter)
        {
            if (parameter != null)
            {
                var role = (PritavikRole)parameter;

                var newPerson = new ParticipantForm();
                PritavikParticipant newParticipant = new PritavikParticipant();

                newPerson.helper.Model.Participant = new ParticipantRoleViewModel()
                {
                    RoleId = role.Id,
                    RoleName = role.RoleName,
                    RoleTypeName =
                        service.GetRoleTypes().FirstOrDefault(x => x.Id == role.RoleTypeId).Name
                };
                newPerson.helper.CurrentParticipants = CopyViewModelList();
                newPerson.helper.HasParticipant = Model.UtilityParticipants.Count == 0 ? false : true;
                // These two flags put the form in partner agency mode instead of utility personnel
                // mode.
                newPerson.helper.IsUtilPersonParticipant = false;
                newPerson.helper.IsPartnerAgency = true;
                newPerson.helper.RoleName = role.RoleName;
                newPerson.helper.RoleType = service.GetRoleTypes().FirstOrDefault(x => x.Id == role.RoleTypeId).Name;

                newPerson.helper.RoleId = role.Id;
                // The person is still chosen from or stored as a utility participant, so AddNew
                // follows Model.UtilityParticipants like the other handlers.
                newPerson.helper.AddNew = Model.UtilityParticipants.Count == 0 ? true : false;

                newPerson.ShowDialog();

                bool? result = newPerson.DialogResult;
                if (newPerson.helper.Model.Participant != null && result == true)
                {

                    newParticipant = CopyViewModel(newPerson.helper.Model.Participant);

                    if (newPerson.helper.AddNew)
                    {
                        using (ModelUnitOfWork unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
                        {
                            execiseService = new ExerciseService(unitOfWork);
                            var utParticipant = new PritavikUtilityParticipant()
                                {
                                    UtilityId = Model.Ttx.UtilityId,
                                    ParticipantId = newParticipant.Id
                                };
                            newParticipant.PritavikUtilityParticipants.Add(utParticipant);
                            execiseService.Insert(newParticipant);
                            execiseService.SubmitChanges();
                        }
                        newPerson.helper.Model.Participant.ParticipantId = newParticipant.Id;
                        Model.ResponsePartnerAgencies.Add(newPerson.helper.Model.Participant);
                    }
                    else
                    {
                        // The duplicate check is the same as for utility personnel: exercise, role
                        // and the person's utility link, searched only in Model.Ttx.
                        var exists =
                            Model.Ttx.PritavikTtxParticipants.FirstOrDefault(
                                x =>
                                x.TtxId == Model.Ttx.Id && x.RoleId == role.Id &&
                                x.UtilityParticipantId ==
                                Model.UtilityParticipants.FirstOrDefault(
                                    u =>
                                    u.ParticipantId == newParticipant.Id && u.UtilityId == Model.Ttx.UtilityId).Id);
                        if (exists != null)
                        {
                            MessageBox.Show(
                                "This participant has been added for this exercise with the same role", "", MessageBoxButton.OK,
                                MessageBoxImage.Hand);
                        }
                        else
                        {
                            Model.ResponsePartnerAgencies.Add(newPerson.helper.Model.Participant);
                        }
                    }

                    // Reloaded so the next dialog and duplicate check include a person inserted
                    // here.
                    Model.UtilityParticipants = service.GetUtilityParticipants(Model.Ttx.UtilityId);

                }
            }
        }


        /// <summary>
        /// Requests a new player role by dispatching AddPlayerRole with this helper's model
        /// attached; this helper reacts only through its PlayerRoleAdded handler.
        /// </summary>
        private void HandleAddOtherRole(object parameter)
        {
            Event newEvent = new Event("AddPlayerRole");
            // The model is passed by reference under the key "Model", so a listener can read or
            // change this same TtxModel.
            newEvent.Attributes["Model"] = Model;

            // Dispatch runs whatever handlers are registered for AddPlayerRole; nothing here waits
            // for or reads a result.
            EventDispatcher.DispatchEvent(newEvent);
        }

        /// <summary>
        /// Event handler for handling the event of adding new player role
        /// </summary>
        /// <param name="e">event object</param>
        private void HandlePlayerRoleAdded(Event e)
        {
            // The event can carry an added, deleted or updated role; whichever key is present
            // decides which attribute is read, all under the name newRole.
            PritavikRole newRole;
            // Keys are tried in order NewPlayerRole, DeletePlayerRole, UpdatePlayerRole; the last
            // is read without a check, so the event must carry one of the three.
            if (e.Attributes.ContainsKey("NewPlayerRole"))
                newRole = (PritavikRole)e.Attributes["NewPlayerRole"];
            else if (e.Attributes.ContainsKey("DeletePlayerRole"))
                newRole = (PritavikRole)e.Attributes["DeletePlayerRole"];
            else
                newRole = (PritavikRole)e.Attributes["UpdatePlayerRole"];

            // One unit of work serves every role query in this handler and is disposed at the end
            // of the using block.
            using (ModelUnitOfWork unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                execiseService = new ExerciseService(unitOfWork);

                // Role type id 6 reloads the utility personnel roles; every other type id goes to
                // the agency branch.
                if (newRole.RoleTypeId == 6)        //New role added is of type 'Utility Personnel'
                {
                    // The exercise type is taken from Model.Ttx.ExerciseTypeId here, not from
                    // ApplicationModel.ExerciseType as in the other lookups.
                    Model.UtilityPersonnelRoles = execiseService.GetRoles(RoleType.UtilityPersonnel, (ExerciseType)Model.Ttx.ExerciseTypeId);
                    SelectedRoleResponsibility = "";
                }
                else                              //New role added is of type 'Local Response Partner Agency' or 'State Response Partner Agency' or 'Federal Response Partner Agency'
                {
                    // The three agency lists are joined with Union, which drops roles that are
                    // equal under PritavikRole's equality. A role returned for more than one type
                    // therefore appears once.
                    Model.ResponsePartnerAgencyRoles = new ObservableCollection<PritavikRole>(
                         execiseService.GetRoles(RoleType.LocalResponsePartnerAgency,
                         (ExerciseType)Model.Ttx.ExerciseTypeId).Union(
                         execiseService.GetRoles(RoleType.StateResponsePartnerAgency,
                         (ExerciseType)Model.Ttx.ExerciseTypeId)).Union(
                         execiseService.GetRoles(RoleType.FederalResponsePartnerAgency,
                         (ExerciseType)Model.Ttx.ExerciseTypeId)));
                    
                    // After the agency roles are rebuilt, the selected text, the role list for the
                    // chosen type and the view's option selection are all reset so nothing refers
                    // to the old list.
                    SelectedRespRoleResponsibility = "";
                    // Clearing needs SelectedResponsePartnerAgencyRoles to be non-null.
                    Model.SelectedResponsePartnerAgencyRoles.Clear();
                    // The view is told to drop its role type selection so it matches the now empty
                    // SelectedResponsePartnerAgencyRoles.
                    View.ClearResponsePartnerOptionSelection();
                }
            }
        }


        /// <summary>
        /// Pushes the observer responsibility text for the current exercise type to the view;
        /// called once from the constructor.
        /// </summary>
        private void UpdateObserverResponsibilities()
        {
            // Role.Observers is fixed, so this text does not change with any selection on the
            // screen.
            View.UpdateObserverRoleResponsibilities(service.GetRoleResponsibilities(ApplicationModel.ExerciseType, Role.Observers));
        }

        /// <summary>
        /// Fired when a team role is picked; its parameter is a PritavikRole or null.
        /// </summary>
        public ICommand TeamRoleSelected { get; set; }

        /// <summary>
        /// Adds a team participant for the PritavikRole passed as parameter.
        /// </summary>
        public ICommand AddTeamParticipant { get; set; }

        /// <summary>
        /// Edits the ParticipantRoleViewModel passed as parameter in the team list.
        /// </summary>
        public ICommand EditTeamRole { get; set; }

        /// <summary>
        /// Fired by the observers not-applicable checkbox with its bool state.
        /// </summary>
        public ICommand ObserversNotApplicableSelected { get; set; }

        /// <summary>
        /// Adds an observer with the fixed role id 1; takes no parameter.
        /// </summary>
        public ICommand AddObserver { get; set; }

        /// <summary>
        /// Edits the observer ParticipantRoleViewModel passed as parameter.
        /// </summary>
        public ICommand EditObservesRole { get; set; }

        /// <summary>
        /// Fired when a utility personnel role is picked; fills SelectedRoleResponsibility.
        /// </summary>
        public ICommand UtilityPersonnelSelected { get; set; }

        /// <summary>
        /// Adds a utility personnel entry for the PritavikRole passed as parameter.
        /// </summary>
        public ICommand AddUtilityPersonnel { get; set; }

        /// <summary>
        /// Edits a listed utility personnel entry.
        /// </summary>
        public ICommand EditUtilityPersonnelRole { get; set; }

        /// <summary>
        /// Fired when a response partner role type is picked; the parameter must format as an
        /// integer.
        /// </summary>
        public ICommand SelectResponsePartnerRoleType { get; set; }

        /// <summary>
        /// Fired when an agency role is picked; fills SelectedRespRoleResponsibility.
        /// </summary>
        public ICommand ResponsePartnerAgencyRoleSelected { get; set; }

        /// <summary>
        /// Adds a response partner agency entry for the PritavikRole passed as parameter.
        /// </summary>
        public ICommand AddResponsePartnerAgencyRole { get; set; }

        /// <summary>
        /// Dispatches the AddPlayerRole event; the parameter is ignored.
        /// </summary>
        public ICommand AddOtherRole { get; set; }

        /// <summary>
        /// Edits a listed response partner agency entry.
        /// </summary>
        public ICommand EditResponsePartnerAgencyRole { get; set; }

        /// <summary>
        /// Opens the notes popup for the current exercise type.
        /// </summary>
        public ICommand ImpNoteClicked { get; set; }

        /// <summary>
        /// Removes the PlayerRoleAdded handler before the base cleanup, so a disposed helper no
        /// longer reacts to role changes.
        /// </summary>
        public override void Dispose()
        {
            // The event name and handler must match the constructor's registration exactly for the
            // removal to take effect.
            EventDispatcher.RemoveEventHandler("PlayerRoleAdded", HandlePlayerRoleAdded);

            base.Dispose();
        }

        /// <summary>
        /// Deletes the passed participant's ttx entry through the service, using the current
        /// exercise id; no model list is changed here.
        /// </summary>
        public void DeleteClicked(object parameter)
        {
            if (parameter != null)
            {
                var p = (ParticipantRoleViewModel)parameter;
                if (p != null)
                {
                    // The service receives the exercise id and the view model; any list refresh
                    // after the delete has to come from the caller.
                    service.DeleteTtxParticipant(Model.Ttx.Id, p);
                }
            }
        }
    }
}
