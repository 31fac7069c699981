/*
 * Backs a participant-identification view with commands that attach people to roles in two lists:
 * utility personnel and response partner agency. The constructor wires each ICommand to a handler,
 * sets view defaults from ApplicationModel and subscribes to the "PlayerRoleAdded" event; Dispose
 * removes that subscription. The add handlers open a ParticipantForm dialog filled in with the
 * role and a copy of the known utility participants. On confirmation they either insert a new
 * participant through a short-lived unit of work or reuse an existing one after a duplicate check,
 * and then reload Model.UtilityParticipants. The edit handlers save a copy before the dialog, then
 * either persist the result through the service or put the copy back, and the role-changed
 * handlers load responsibility text into two notifying properties.
 */
namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;
    using FenteVo.Modules.SeminarWorkshops.Models;
    using FenteVo.Modules.SeminarWorkshops.Services;
    using FenteVo.Modules.SeminarWorkshops.Views;
    using FenteVo.Modules.Shared.Models;
    using FenteVo.Modules.Shared.Services;
    using FenteVo.Modules.Shared.Views;
    using FenteVo.Source.Constants;
    using FenteVo.Source.Events;
    using FenteVo.Source.Models;
    using FenteVo.Source.UI;
    using FenteVo.Source.Utilities;
    
    /// <summary>
    /// Identify players helper
    /// </summary>
    public class IdentifyParticipantsHelper : BaseViewHelper<IIdentifyParticipants, SwModel>
    {
        /// <summary>
        /// Sw service
        /// </summary>
        private ISwService service;

        /// <summary>
        /// Execise service
        /// </summary>
        private IExerciseService execiseService;

        /// <summary>
        /// Selected role responsibility
        /// </summary>
        private string selectedRoleResponsibility;

        /// <summary>
        /// Selected resp role responsibility
        /// </summary>
        private string selectedRespRoleResponsibility;

        /// <summary>
        /// Gets or sets SelectedRoleResponsibility.
        /// </summary>
        public string SelectedRoleResponsibility
        {
            get
            {
                return this.selectedRoleResponsibility;
            }

            set
            {
                this.selectedRoleResponsibility = value;
                // The name passed must match the property name exactly, or bound controls won't
                // refresh.
                this.NotifyPropertyChanged("SelectedRoleResponsibility");
            }
        }

        /// <summary>
        /// Gets or sets SelectedRespRoleResponsibility.
        /// </summary>
        public string SelectedRespRoleResponsibility
        {
            get
            {
                return this.selectedRespRoleResponsibility;
            }

            set
            {
                this.selectedRespRoleResponsibility = value;
                // Raised on every set, including the reset to an empty string after the partner
                // agency role list is rebuilt.
                this.NotifyPropertyChanged("SelectedRespRoleResponsibility");
            }
        }

        /// <summary>
        /// Initializes a new instance of the IdentifyParticipantsHelper class.
        /// </summary>
        /// <param name="view">The view</param>
        /// <param name="model">The model</param>
        /// <param name="service">The service</param>
        public IdentifyParticipantsHelper(IIdentifyParticipants view, SwModel model, ISwService service): base(view, model)
        {
            this.service = service;
            this.AddUtilPersonRole = new ActionCommand(this.HandleAddUtilPersonRole);
            this.AddResponsePartnerAgencyRole = new ActionCommand(this.HandleAddResponsePartnerAgencyRole);
            this.UtilPersonRoleChanged = new ActionCommand(this.HandleUtilPersonRoleChanged);
            this.RespPartnerAgencyRoleChanged = new ActionCommand(this.HandleRespPartnerAgencyRoleChanged);
            this.AddOtherRole = new ActionCommand(this.HandleAddOtherRole);
            this.SelectResponsePartnerRole = new ActionCommand(this.HandleSelectResponsePartnerRole);
            this.EditUtilRole = new ActionCommand(this.HandleEditUtilRole);
            this.EditPartnerRole = new ActionCommand(this.HandleEditPartnerRole);
            // View defaults come from the application-wide exercise and exercise type, not from
            // the model passed in.
            View.SetDefaults(ApplicationModel.Exercise, ApplicationModel.ExerciseType);
            // The handler stays subscribed until Dispose. Every PlayerRoleAdded event reloads one
            // of the role lists, whether the role was added, deleted or updated.
            EventDispatcher.AddEventHandler("PlayerRoleAdded", this.HandlePlayerRoleAdded);
        }

        /// <summary>
        /// Handles the add role command
        /// </summary>
        /// <param name="parameter">The command parameter</param>
        public void HandleAddUtilPersonRole(object parameter)
        {
            if (parameter != null)
            {
                // The parameter must be a PritavikRole; an explicit cast throws on any other type.
                var role = (PritavikRole)parameter;
                if (role != null)
                {
                    // Starting value only; a confirmed dialog replaces it with the result of
                    // CopyViewModel.
                    var participant = new PritavikParticipant();

                    var form = new ParticipantForm();
                    // The dialog's model starts with only the role fields; the person's details
                    // come from the form. RoleTypeName is found by matching role.RoleTypeId
                    // against the service's list of role types.
                    form.helper.Model.Participant = new ParticipantRoleViewModel()
                    {
                        RoleId = role.Id,
                        RoleName = role.RoleName,
                        RoleTypeName =
                            service.GetRoleTypes().FirstOrDefault(x => x.Id == role.RoleTypeId).Name
                    };
                    form.helper.RoleName = role.RoleName;
                    form.helper.RoleType = service.GetRoleTypes().FirstOrDefault(x => x.Id == role.RoleTypeId).Name;
                    form.helper.RoleId = role.Id;
                    // The form gets fresh view-model copies of the known utility participants, so
                    // choices made in the form don't alter the entries in
                    // Model.UtilityParticipants.
                    form.helper.CurrentParticipants = this.CopyViewModelList();
                    // With no known utility participants the form opens in add-new mode. For
                    // example, a count of 0 gives HasParticipant false and AddNew true, and a
                    // count of 3 gives the reverse.
                    form.helper.HasParticipant = Model.UtilityParticipants.Count != 0;
                    form.helper.AddNew = Model.UtilityParticipants.Count == 0;
                    // These two flags tell the form which list the participant is for; the partner
                    // agency handler sets them the other way round.
                    form.helper.IsUtilPersonParticipant = true;
                    form.helper.IsPartnerAgency = false;
                    // ShowDialog blocks until the form closes. Only a DialogResult of true counts
                    // as confirmed; null and false discard the entry.
                    form.ShowDialog();
                    var result = form.DialogResult;

                    if (form.helper.Model.Participant != null)
                    {
                        if (result != null && result.Value)
                        {
                            // CopyViewModel maps the form's fields onto a new PritavikParticipant
                            // and carries ParticipantId over as Id.
                            participant = CopyViewModel(form.helper.Model.Participant);
                            // AddNew is read after the dialog, so the mode the form ends in
                            // decides the path: true stores a new participant, false reuses one
                            // picked from CurrentParticipants.
                            if (form.helper.AddNew)
                            {
                                // The participant and its utility link are inserted in one unit of
                                // work and submitted once, so both are saved by the same
                                // SubmitChanges call.
                                using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
                                {
                                    this.execiseService = new ExerciseService(unitOfWork);
                                    // The link ties the participant to the utility of Model.Sw and
                                    // is added to the participant's own collection before the
                                    // insert.
                                    var utilityParticipant = new PritavikUtilityParticipant()
                                    {
                                        UtilityId = Model.Sw.UtilityId,
                                        ParticipantId = participant.Id,
                                    };

                                    participant.PritavikUtilityParticipants.Add(utilityParticipant);
                                    this.execiseService.Insert(participant);
                                    this.execiseService.SubmitChanges();
                                }

                                // After the save, the participant's Id is copied onto the form's
                                // view model, so the row added to UtilPersonParticipants carries
                                // the stored participant's id.
                                form.helper.Model.Participant.ParticipantId = participant.Id;
                                Model.UtilPersonParticipants.Add(form.helper.Model.Participant);
                            }
                            else
                            {
                                // Duplicate check: finds this participant's link for Model.Sw's
                                // utility, then looks for a saved participant row with this Sw id,
                                // this role and that link's id. For example, if participant 7 is
                                // linked as utility participant 12 and role 3 already has a row
                                // pointing at 12, the check finds a duplicate.
                                var existingUtilParticipant = Model.Sw.PritavikSwParticipants.FirstOrDefault(x => x.SwId == Model.Sw.Id && x.RoleId == role.Id && x.UtilityParticipantId == Model.UtilityParticipants.FirstOrDefault(u => u.ParticipantId == participant.Id && u.UtilityId == this.Model.Sw.UtilityId).Id);
                                if (existingUtilParticipant != null)
                                {
                                    // A duplicate only shows a stop message; nothing is added to
                                    // the list.
                                    MessageBox.Show("This participant has been added for this exercise with the same role", string.Empty, MessageBoxButton.OK, MessageBoxImage.Stop);
                                }
                                else
                                {
                                    Model.UtilPersonParticipants.Add(form.helper.Model.Participant);
                                }
                            }

                            // Reloaded after every confirmed dialog, so a participant inserted
                            // above appears in the next form's CurrentParticipants and affects the
                            // next HasParticipant and AddNew values.
                            Model.UtilityParticipants =
                                service.GetUtilityParticipants(Model.Sw.UtilityId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies view model list
        /// </summary>
        /// <returns>Participant Role View Model collection</returns>
        private ObservableCollection<ParticipantRoleViewModel> CopyViewModelList()
        {
            // Builds one new view model per utility participant, copying the contact fields of its
            // Participant. Role fields stay unset because the form supplies the role. With no
            // utility participants the collection is empty.
            var viewModels = new ObservableCollection<ParticipantRoleViewModel>();
            foreach (var item in Model.UtilityParticipants)
            {
                var viewModel = new ParticipantRoleViewModel()
                    {
                        ParticipantId = item.ParticipantId,
                        FirstName = item.Participant.FirstName,
                        LastName = item.Participant.LastName,
                        Title = item.Participant.Title,
                        AgencyName = item.Participant.AgencyName,
                        Address1 = item.Participant.Address1,
                        Address2 = item.Participant.Address2,
                        City = item.Participant.City,
                        State = item.Participant.State,
                        Zip = item.Participant.Zip,
                        UtilityDivision = item.Participant.UtilityDivision,
                        OfficePhone = item.Participant.OfficePhone,
                        CellPhone = item.Participant.CellPhone,
                        Email = item.Participant.Email,
                        Fax = item.Participant.Fax,
                        IsAlternate = item.Participant.IsAlternate
                    };
                viewModels.Add(viewModel);
            }

            return viewModels;
        }

        /// <summary>
        /// Copies view model
        /// </summary>
        /// <param name="viewModel">The view model</param>
        /// <returns>Pritavik Participant</returns>
        private PritavikParticipant CopyViewModel(ParticipantRoleViewModel viewModel)
        {
            // The reverse of the mapping in CopyViewModelList, over the same contact fields, with
            // ParticipantId becoming Id. The view model's role fields are not carried over.
            var participant = new PritavikParticipant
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

            return participant;
        }

        /// <summary>
        /// Handles the add role command
        /// </summary>
        /// <param name="parameter">The command parameter</param>
        public void HandleAddResponsePartnerAgencyRole(object parameter)
        {
            // Follows the same steps as HandleAddUtilPersonRole but flags the form as partner
            // agency and adds confirmed participants to RespPartnerAgencyParticipants. The form is
            // still offered utility participants, and a new participant is still linked to
            // Model.Sw's utility.
            if (parameter != null)
            {
                var role = (PritavikRole)parameter;
                if (role != null)
                {
                    var participant = new PritavikParticipant();

                    var form = new ParticipantForm();
                    form.helper.Model.Participant = new ParticipantRoleViewModel()
                        {
                            RoleId = role.Id,
                            RoleName = role.RoleName,
                            RoleTypeName =
                                service.GetRoleTypes().FirstOrDefault(x => x.Id == role.RoleTypeId).Name
                        };
                    // The same participant copies as in the utility path, so a person can be
                    // reused across both lists.
                    form.helper.CurrentParticipants = this.CopyViewModelList();
                    form.helper.HasParticipant = Model.UtilityParticipants.Count != 0;
                    form.helper.IsUtilPersonParticipant = false;
                    form.helper.IsPartnerAgency = true;
                    form.helper.RoleName = role.RoleName;
                    form.helper.RoleType = service.GetRoleTypes().FirstOrDefault(x => x.Id == role.RoleTypeId).Name;
                    form.helper.RoleId = role.Id;
                    // As in the utility path, an empty utility participant list starts the form in
                    // add-new mode.
                    form.helper.AddNew = Model.UtilityParticipants.Count == 0;
                    form.ShowDialog();
                    var result = form.DialogResult;

                    if (form.helper.Model.Participant != null)
                    {
                        if (result != null && result.Value)
                        {
                            participant = CopyViewModel(form.helper.Model.Participant);
                            if (form.helper.AddNew)
                            {
                                // One unit of work saves both the participant and its utility
                                // link.
                                using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
                                {
                                    this.execiseService = new ExerciseService(unitOfWork);
                                    var utilityParticipant = new PritavikUtilityParticipant()
                                        {
                                            UtilityId = Model.Sw.UtilityId,
                                            ParticipantId = participant.Id,
                                        };

                                    participant.PritavikUtilityParticipants.Add(utilityParticipant);
                                    this.execiseService.Insert(participant);
                                    this.execiseService.SubmitChanges();
                                }

                                // The stored id is copied back before the row joins the partner
                                // agency list.
                                form.helper.Model.Participant.ParticipantId = participant.Id;
                                Model.RespPartnerAgencyParticipants.Add(form.helper.Model.Participant);
                            }
                            else
                            {
                                // Same duplicate check as the utility personnel path, matched by
                                // Sw id, role id and the participant's utility link id.
                                var existingUtilParticipant = Model.Sw.PritavikSwParticipants.FirstOrDefault(x => x.SwId == Model.Sw.Id && x.RoleId == role.Id && x.UtilityParticipantId == Model.UtilityParticipants.FirstOrDefault(u => u.ParticipantId == participant.Id && u.UtilityId == this.Model.Sw.UtilityId).Id);
                                if (existingUtilParticipant != null)
                                {
                                    MessageBox.Show("This participant has been added for this exercise with the same role", string.Empty, MessageBoxButton.OK, MessageBoxImage.Stop);
                                }
                                else
                                {
                                    Model.RespPartnerAgencyParticipants.Add(form.helper.Model.Participant);
                                }
                            }

                            // Reloaded so that a participant just inserted can be picked in later
                            // forms.
                            Model.UtilityParticipants =
                                service.GetUtilityParticipants(Model.Sw.UtilityId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the util person role changed command
        /// </summary>
        /// <param name="parameter">The command parameter</param>
        public void HandleUtilPersonRoleChanged(object parameter)
        {
            // A null parameter, as when a selection is cleared, leaves the previous responsibility
            // text in place.
            if (parameter != null)
            {
                var role = (PritavikRole)parameter;
                // The unit of work exists only for this lookup and is disposed right after it.
                using (ModelUnitOfWork unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
                {
                    this.execiseService = new ExerciseService(unitOfWork);
                    // The role id is cast straight to the Role enum, so PritavikRole ids must line up
                    // with that enum's values. Responsibilities also depend on the current
                    // exercise type.
                    SelectedRoleResponsibility = this.execiseService.GetRoleResponsibilities(ApplicationModel.ExerciseType, (Role)role.Id);
                }
            }
        }

        /// <summary>
        /// Handles the responsible partner agency role changed command
        /// </summary>
        /// <param name="parameter">The command parameter</param>
        public void HandleRespPartnerAgencyRoleChanged(object parameter)
        {
            // Same lookup as HandleUtilPersonRoleChanged, but the result goes into the partner
            // agency responsibility property.
            if (parameter != null)
            {
                var role = (PritavikRole)parameter;
                using (ModelUnitOfWork unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
                {
                    this.execiseService = new ExerciseService(unitOfWork);
                    SelectedRespRoleResponsibility = this.execiseService.GetRoleResponsibilities(ApplicationModel.ExerciseType, (Role)role.Id);
                }
            }
        }

        /// <summary>
        /// Handles the add other role command
        /// </summary>
        /// <param name="parameter">The command parameter</param>
        public void HandleAddOtherRole(object parameter)
        {
            // This handler opens nothing itself; it dispatches AddPlayerRole carrying the model.
            // This helper learns of any role change only through the PlayerRoleAdded event it
            // subscribed to.
            var addEvent = new Event("AddPlayerRole");
            addEvent.Attributes["Model"] = this.Model;
            EventDispatcher.DispatchEvent(addEvent);
        }

        /// <summary>
        /// Handles the player role added event
        /// </summary>
        /// <param name="e">The app event</param>
        private void HandlePlayerRoleAdded(Event e)
        {
            PritavikRole role;

            // The role may arrive under one of three keys, checked in this order: new, then
            // delete, then update. The first key present decides.
            if (e.Attributes.ContainsKey("NewPlayerRole"))
            {
                role = (PritavikRole)e.Attributes["NewPlayerRole"];
            }
            else if (e.Attributes.ContainsKey("DeletePlayerRole"))
            {
                role = (PritavikRole)e.Attributes["DeletePlayerRole"];
            }
            else
            {
                role = (PritavikRole)e.Attributes["UpdatePlayerRole"];
            }

            // Only the role's RoleTypeId is used here, to choose which role list to reload from
            // the store.
            using (ModelUnitOfWork unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                this.execiseService = new ExerciseService(unitOfWork);
                if (role.RoleTypeId == (int)RoleType.UtilityPersonnel)
                {
                    // Utility personnel roles are reloaded for Model.Sw's exercise type, and the
                    // old responsibility text is cleared because the selected role may no longer
                    // exist.
                    Model.UtilPersonRoles =
                        this.execiseService.GetRoles(
                            RoleType.UtilityPersonnel, (ExerciseType)Model.Sw.ExerciseTypeId);

                    SelectedRoleResponsibility = string.Empty;
                }
                else
                {
                    // Any other role type rebuilds the partner agency roles as the local, state
                    // and federal lists joined in that order. Union drops entries that are equal
                    // by the type's default equality.
                    Model.ResponsePartnerAgencyRoles =
                        new ObservableCollection<PritavikRole>(
                            this.execiseService.GetRoles(
                                RoleType.LocalResponsePartnerAgency, (ExerciseType)Model.Sw.ExerciseTypeId).Union(
                                    this.execiseService.GetRoles(
                                        RoleType.StateResponsePartnerAgency,
                                        (ExerciseType)Model.Sw.ExerciseTypeId)).Union(
                                            this.execiseService.GetRoles(
                                                RoleType.FederalResponsePartnerAgency,
                                                (ExerciseType)Model.Sw.ExerciseTypeId)));

                    SelectedRespRoleResponsibility = string.Empty;
                    // The filtered list and the view's selection are cleared, so the user must
                    // pick a role type again through SelectResponsePartnerRole.
                    Model.SelectedRespPartnerAgencyRoles.Clear();
                    this.View.ResetRoleSelection();
                }
            }
        }

        /// <summary>
        /// Handles the select responsible partner role command
        /// </summary>
        /// <param name="parameter">The command parameter</param>
        public void HandleSelectResponsePartnerRole(object parameter)
        {
            if (parameter != null)
            {
                // The parameter must be the role type id as a numeric string; for example, "5"
                // keeps only roles whose RoleTypeId is 5.
                int roleTypeId = int.Parse((string)parameter);
                // A new collection is assigned instead of the old one being edited, so whatever is
                // bound to SelectedRespPartnerAgencyRoles sees a new list.
                Model.SelectedRespPartnerAgencyRoles = new ObservableCollection<PritavikRole>(Model.ResponsePartnerAgencyRoles.Where(x => (x.RoleTypeId == roleTypeId)));
            }
        }

        /// <summary>
        /// Gets or sets the add Utility Personnel role command
        /// </summary>
        public ICommand AddUtilPersonRole { get; set; }

        /// <summary>
        /// Gets or sets the add Responsible Partner Agency role command
        /// </summary>
        public ICommand AddResponsePartnerAgencyRole { get; set; }

        /// <summary>
        /// Gets or sets the Utility Person role changed command
        /// </summary>
        public ICommand UtilPersonRoleChanged { get; set; }

        /// <summary>
        /// Gets or sets the Responsible Partner Agency Role Changed command
        /// </summary>
        public ICommand RespPartnerAgencyRoleChanged { get; set; }

        /// <summary>
        /// Gets or sets the Select Responsible Partner Role command
        /// </summary>
        public ICommand SelectResponsePartnerRole { get; set; }

        /// <summary>
        /// Gets or sets the Add New Role command
        /// </summary>
        public ICommand AddOtherRole { get; set; }

        /// <summary>
        /// Gets or sets the Edit Utility Personnel Role Command
        /// </summary>
        public ICommand EditUtilRole { get; set; }

        /// <summary>
        /// Gets or sets the Edit Responsible Partner Agency
        /// </summary>
        public ICommand EditPartnerRole { get; set; }

        /// <summary>
        /// Disposes the object
        /// </summary>
        public override void Dispose()
        {
            // The handler is removed before base disposal so dispatched events no longer reach
            // this helper; without Dispose the dispatcher keeps calling it.
            EventDispatcher.RemoveEventHandler("PlayerRoleAdded", this.HandlePlayerRoleAdded);
            base.Dispose();
        }

        /// <summary>
        /// Handles the edit Utility Personnel role command
        /// </summary>
        /// <param name="parameter">The command parameter</param>
        public void HandleEditUtilRole(object parameter)
        {
            if (parameter != null)
            {
                var participant = (ParticipantRoleViewModel)parameter;
                if (participant != null)
                {
                    // A copy of the row is taken through the form's model before the dialog opens,
                    // so a cancel can put the original values back.
                    var form = new ParticipantForm();

                    //// Save copy of participant
                    var copy = form.helper.Model.ParticipantCopy(participant);

                    //// Set form properties
                    form.helper.CurrentParticipants = this.CopyViewModelList();
                    form.helper.IsUtilPersonParticipant = true;
                    form.helper.IsPartnerAgency = false;
                    // UseExisting plus SelectedParticipant opens the form on the row being edited
                    // instead of a blank entry.
                    form.helper.UseExisting = true;
                    form.helper.SelectedParticipant = participant;
                    // The role name is looked up in UtilPersonRoles by the row's RoleId.
                    form.helper.RoleName =
                        Model.UtilPersonRoles.SingleOrDefault(u => u.Id == participant.RoleId)
                            .RoleName;

                    form.ShowDialog();
                    var result = form.DialogResult;

                    // The row's index is found by reference after the dialog closes; assigning at
                    // that index replaces the item, which raises a replace notification the grid
                    // reacts to.
                    int indexOfParticipant = Model.UtilPersonParticipants.IndexOf(participant);

                    // Only a confirmed dialog with a participant saves; every other outcome
                    // restores the copy taken before the dialog.
                    if (form.helper.Model.Participant != null && result != null && result.Value)
                    {
                        //// Save changes
                        this.service.UpdateParticipant(form.helper.Model.Participant);

                        //// Set local variable in order to force update to the grid
                        Model.UtilPersonParticipants[indexOfParticipant] = form.helper.Model.Participant;
                    }
                    else
                    {
                        //// Otherwise, undo changes
                        Model.UtilPersonParticipants[indexOfParticipant] = copy;
                    }

                    // Focus is released after either outcome.
                    this.View.ReleaseFocus();
                }
            }
        }

        /// <summary>
        /// Handles the edit Responsible Partner Agency role command
        /// </summary>
        /// <param name="parameter">The command parameter</param>
        public void HandleEditPartnerRole(object parameter)
        {
            if (parameter != null)
            {
                var participant = (ParticipantRoleViewModel)parameter;
                if (participant != null)
                {
                    var form = new ParticipantForm();

                    //// Save copy of participant
                    var copy = form.helper.Model.ParticipantCopy(participant);

                    //// Set form properties
                    copy.RoleTypeName = participant.RoleTypeName;

                    // Here the row's own view model is handed to the form, so edits in the form
                    // change it directly; the copy taken above is what restores it on cancel.
                    form.helper.Model.Participant = participant;
                    form.helper.CurrentParticipants = this.CopyViewModelList();
                    form.helper.IsUtilPersonParticipant = false;
                    form.helper.IsPartnerAgency = true;
                    form.helper.UseExisting = true;
                    form.helper.SelectedParticipant = participant;
                    // The role name and role type are looked up in ResponsePartnerAgencyRoles by
                    // the row's RoleId.
                    form.helper.RoleName =
                        Model.ResponsePartnerAgencyRoles.SingleOrDefault(u => u.Id == participant.RoleId)
                            .RoleName;

                    form.helper.RoleType =
                        Model.ResponsePartnerAgencyRoles.SingleOrDefault(u => u.Id == participant.RoleId).RoleType
                            .Name;

                    // The copy's RoleTypeName is overwritten with the same looked-up name, so a
                    // restored row shows the role type as currently listed.
                    copy.RoleTypeName =
                        Model.ResponsePartnerAgencyRoles.SingleOrDefault(u => u.Id == participant.RoleId).RoleType
                            .Name;

                    form.ShowDialog();
                    var result = form.DialogResult;
                    // As in the utility edit path, replacing the item at its index makes the grid
                    // redraw that row.
                    int indexOfParticipant = Model.RespPartnerAgencyParticipants.IndexOf(participant);

                    // A confirmed dialog saves through the service; otherwise the copy replaces
                    // the row.
                    if (form.helper.Model.Participant != null && result != null && result.Value)
                    {
                        //// Save changes
                        this.service.UpdateParticipant(form.helper.Model.Participant);

                        //// Set local variable in order to force update to the grid
                        Model.RespPartnerAgencyParticipants[indexOfParticipant] = form.helper.Model.Participant;
                    }
                    else
                    {
                        //// Otherwise, undo changes
                        Model.RespPartnerAgencyParticipants[indexOfParticipant] = copy;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes a participant
        /// </summary>
        /// <param name="parameter">The command parameter</param>
        public void DeleteClicked(object parameter)
        {
            // Deletion goes through the service with the Sw id and the row's view model. This
            // method leaves the model's participant collections unchanged.
            if (parameter != null)
            {
                var participant = (ParticipantRoleViewModel)parameter;
                if (participant != null)
                {
                    service.DeleteSwParticipant(Model.Sw.Id, participant);
                }
            }
        }
    }
}
