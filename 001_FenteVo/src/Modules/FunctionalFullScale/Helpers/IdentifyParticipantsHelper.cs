/*
 * Runs the participant-identification screen of a functional full-scale exercise. It exposes
 * commands the view binds to, and section flags that copy "not applicable" choices into the shared
 * FfsModel. Each add command opens a modal ParticipantForm loaded with copies of the utility's
 * known people. On OK the result is either inserted as a new participant linked to the utility or
 * checked against the exercise's existing assignments, then appended to the matching model list,
 * and the utility's people are reloaded. Edit commands give the live row to the form and put back
 * a saved copy unless the user confirms. Role selections fetch responsibility text, and a
 * role-added event reloads the role lists until Dispose removes that handler.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Input;

using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.FunctionalFullScale.Services;
using FenteVo.Modules.FunctionalFullScale.Views;
using FenteVo.Modules.Shared.Services;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;

using Action = FenteVo.Source.Events.Action;

namespace FenteVo.Modules.FunctionalFullScale.Helpers
{
    /// <summary>
    /// Binds an IIdentifyParticipants view to an FfsModel; the View and Model members used
    /// throughout are inherited from BaseViewHelper, not declared here.
    /// </summary>
    public class IdentifyParticipantsHelper : BaseViewHelper<IIdentifyParticipants, FfsModel>
    {
        /// <summary>
        /// Passed in once by the constructor and used for role types, responsibility text,
        /// participant updates and deletes, and reloading the utility's people.
        /// </summary>
        private IFfsService service;
        /// <summary>
        /// Backing flags for the three IsXxxApplicable properties; a true value marks the section
        /// as not applicable, because each setter copies it into the model's Are...NotApplicable
        /// flag.
        /// </summary>
        private bool isCompApplicable;
        private bool isUtilityIcsApplicable;
        private bool isResponseAgencyApplicable;
        /// <summary>
        /// The add-button flags start out true, but the constructor recomputes them from the
        /// model's flags through the property setters.
        /// </summary>
        private bool isAddCompAvailable = true;
        private bool isAddUtilityIcsAvailable = true;
        private bool isAddResponseAgencyAvailable = true;
        /// <summary>
        /// Not injected: each handler that needs it assigns a new ExerciseService built over a
        /// freshly created unit of work, so this field refers to the service from the latest of
        /// those using blocks.
        /// </summary>
        private IExerciseService execiseService;
        /// <summary>
        /// Responsibility text for the selected UtilityIncCmdSys role; a null selection or a reload
        /// of that role list sets it to an empty string.
        /// </summary>
        private string selectedRoleResponsibility;
        /// <summary>
        /// Responsibility text for the selected UtilityCompSpec role; a null selection or a reload
        /// of that role list sets it to an empty string.
        /// </summary>
        private string selectedCompRoleResponsibility;
        /// <summary>
        /// Responsibility text for the selected response-partner role; a null selection or a reload
        /// of the response-partner roles sets it to an empty string.
        /// </summary>
        private string selectedRespRoleResponsibility;
        /// <summary>
        /// Enables the add-observer button; the constructor sets it to the inverse of the model's
        /// AreObserversNotApplicable flag.
        /// </summary>
        private bool isAddObserverAvailable = true;

        #region  properties

        public bool IsAddObserverAvailable
		{
            get
            {
                return isAddObserverAvailable;
            }
            set
            {
                isAddObserverAvailable = value;
                // Notifies on every set, even when the value has not changed.
                NotifyPropertyChanged("IsAddObserverAvailable");
            }
        }
        public bool IsCompApplicable
        {
            get
            {
                return isCompApplicable;
            }
            set
            {
                // The field must be set before IsAddCompAvailable is computed from it, otherwise
                // the add button would take the previous value.
                isCompApplicable = value;
               
                IsAddCompAvailable = !isCompApplicable;
                NotifyPropertyChanged("IsCompApplicable");
                // Writes the flag straight into the model, so the saved "not applicable" state
                // follows the check box with no separate save step.
                Model.AreComponetNotApplicable = isCompApplicable;
                // A true value empties the component personnel list; setting it back to false does
                // not bring the removed rows back.
                if (isCompApplicable)
                {
                    Model.UtilityCompSpecPersonnels.Clear();
                }
            }
        }

        public bool IsAddCompAvailable
        {
            get
            {
                return isAddCompAvailable;
            }
            set
            {
                isAddCompAvailable = value;
                NotifyPropertyChanged("IsAddCompAvailable");
            }
        }

        public bool IsUtilityIcsApplicable
        {
            get
            {
                return isUtilityIcsApplicable;
            }
            set
            {
                // Set the field first so the add-button state derived on the next line reflects
                // the new value.
                isUtilityIcsApplicable = value;
                IsAddUtilityIcsAvailable = !isUtilityIcsApplicable;
                NotifyPropertyChanged("IsUtilityIcsApplicable");
                Model.AreUtilityNotApplicable = isUtilityIcsApplicable;
                // A true value empties UtilityIncCmdSysPersonnels in the model; clearing the flag
                // later leaves that list empty.
                if (isUtilityIcsApplicable)
                {
                    Model.UtilityIncCmdSysPersonnels.Clear();
                }
            }
        }
        
        public bool IsAddUtilityIcsAvailable
        {
            get
            {
                return isAddUtilityIcsAvailable;
            }
            set
            {
                isAddUtilityIcsAvailable = value;
                NotifyPropertyChanged("IsAddUtilityIcsAvailable");
            }
        }


        public bool IsResponseAgencyApplicable
        {
            get
            {
                return isResponseAgencyApplicable;
            }
            set
            {
                // Set the field first so the add-button state below is computed from the new
                // value.
                isResponseAgencyApplicable = value;
                
                IsAddResponseAgencyAvailable = !isResponseAgencyApplicable;
                NotifyPropertyChanged("IsResponseAgencyApplicable");

                Model.AreResponseAgencyNotApplicable = isResponseAgencyApplicable;
                // A true value empties ResponsePartnerAgencies; turning the flag off does not
                // restore the removed rows.
                if (isResponseAgencyApplicable)
                {
                    Model.ResponsePartnerAgencies.Clear();
                }
            }
        }

        public bool IsAddResponseAgencyAvailable
        {
            get
            {
                return isAddResponseAgencyAvailable;
            }
            set
            {
                isAddResponseAgencyAvailable = value;
                NotifyPropertyChanged("IsAddResponseAgencyAvailable");
            }
        }

        public string SelectedCompRoleResponsibility
        {
            get
            {
                return selectedCompRoleResponsibility;
            }
            set
            {
                selectedCompRoleResponsibility = value;
                // Bound text; the selection handler writes an empty string rather than null when
                // no role is selected.
                NotifyPropertyChanged("SelectedCompRoleResponsibility");
                
            }
        }

        public string SelectedRoleResponsibility
        {
            get
            {
                return selectedRoleResponsibility;
            }
            set
            {
                selectedRoleResponsibility = value;
                // Bound text for the UtilityIncCmdSys section, filled from the exercise service
                // when a role in that list is selected.
                NotifyPropertyChanged("SelectedRoleResponsibility");

            }
        }


        public string SelectedRespRoleResponsibility
        {
            get
            {
                return selectedRespRoleResponsibility;
            }
            set
            {
                selectedRespRoleResponsibility = value;
                // Bound text for the response-partner section, filled when a response-partner role
                // is selected.
                NotifyPropertyChanged("SelectedRespRoleResponsibility");

            }
        }
        #endregion

        #region Commands
        
        /// <summary>
        /// Each command below is created once in the constructor around one private handler; the
        /// parameter each handler expects is described at that handler.
        /// </summary>
        public ICommand TeamRoleSelected { get; set; }
       
        public ICommand AddTeamParticipant { get; set; }

        public ICommand EditTeamRole { get; set; }

        /// <summary>
        /// Expects a boxed bool: true clears the observers and disables adding, false re-enables
        /// adding.
        /// </summary>
        public ICommand ObserversNotApplicableSelected { get; set; }

        /// <summary>
        /// Takes no parameter; the observer add always works with RoleId 1.
        /// </summary>
        public ICommand AddObserver { get; set; }

        public ICommand EditObservesRole { get; set; }

        public ICommand UtilityCompSpecPersonnelSelected { get; set; }

        public ICommand AddUtilityCompSpecPersonnel { get; set; }

        public ICommand EditUtilityCompRole { get; set; }

        public ICommand UtilityIncCmdSysPersonnelSelected { get; set; }

        public ICommand AddUtilityIncCmdSysPersonnel { get; set; }

        public ICommand EditUtiltiyIncRole { get; set; }

        /// <summary>
        /// Expects a value whose ToString text parses as an int role-type id, used to filter the
        /// response-partner roles.
        /// </summary>
        public ICommand SelectResponsePartnerRoleType { get; set; }

        public ICommand ResponsePartnerAgencyRoleSelected { get; set; }

        public ICommand AddResponsePartnerAgencyRole { get; set; }

		/// <summary>
		/// Ignores its parameter and raises an AddPlayerRole event that carries this model.
		/// </summary>
		public ICommand AddOtherRole { get; set; }

		public ICommand EditResponsePartnerAgencyRole { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// The service is kept for the helper's lifetime; the view and model go to the base class.
        /// </summary>
        public IdentifyParticipantsHelper(IIdentifyParticipants view, FfsModel model,IFfsService service)
            : base(view,model)
        {
            this.service = service;
            // Each ActionCommand wraps a handler that receives the command parameter as an object.
            TeamRoleSelected = new ActionCommand(HandleTeamRoleSelected);
            AddTeamParticipant = new ActionCommand(HandleAddTeamParticipant);
            EditTeamRole = new ActionCommand(HandleEditTeamParticipant);

            ObserversNotApplicableSelected = new ActionCommand(HandleObserversNotApplicableSelected);
            AddObserver = new ActionCommand(HandleAddObserver);
            EditObservesRole = new ActionCommand(HandleObserverEditClicked);

            UtilityCompSpecPersonnelSelected = new ActionCommand(HandleUtilityCompSpecPersonnelSelected);
            AddUtilityCompSpecPersonnel = new ActionCommand(HandleAddUtilityCompSpecPersonnel);
            EditUtilityCompRole = new ActionCommand(HandleEditUtilityCompRole);

            UtilityIncCmdSysPersonnelSelected = new ActionCommand(HandleUtilityIncCmdSysPersonnelSelected);
            AddUtilityIncCmdSysPersonnel = new ActionCommand(HandleAddUtilityIncCmdSysPersonnelPersonnel);
            EditUtiltiyIncRole = new ActionCommand(HandleEditUtilityIncRole);

            SelectResponsePartnerRoleType = new ActionCommand(HandleSelectResponsePartnerRoleType);
            ResponsePartnerAgencyRoleSelected = new ActionCommand(HandleResponsePartnerAgencyRoleSelected);
            AddResponsePartnerAgencyRole = new ActionCommand(HandleAddResponsePartnerAgencyRole);
            AddOtherRole = new ActionCommand(HandleAddOtherRole);

            EditResponsePartnerAgencyRole = new ActionCommand(HandleEditResponsePartnerAgencyRole);

            // Seeding through the property setters also recomputes the add-button states and, for
            // any flag that is already true, clears that personnel list in the model again.
            IsCompApplicable = Model.AreComponetNotApplicable;
            IsUtilityIcsApplicable = Model.AreUtilityNotApplicable;
            IsResponseAgencyApplicable = Model.AreResponseAgencyNotApplicable;
            // Observers have no backing IsXxxApplicable property; only the add-button state is
            // seeded, and Model.Observers is left as loaded.
            IsAddObserverAvailable = !Model.AreObserversNotApplicable;
            // Observer responsibility text is loaded once, because it depends on no selection.
            UpdateObserverResponsibilities();

			// Registered here and removed in Dispose; as long as it stays registered, the
			// dispatcher keeps a reference to this handler and so to this helper.
			EventDispatcher.AddEventHandler(Action.PlayerRoleAdded, HandlePlayerRoleAdded);

        }
        #endregion

        #region Handler
       

        /// <summary>
        /// hanlder for Role Selected for new team Participant
        /// </summary>
        /// <param name="parameter"></param>
        private void HandleTeamRoleSelected(object parameter)
        {
            // The parameter is the selected team role, or null when the selection clears, which
            // empties the displayed responsibilities.
            if (parameter != null)
            {
                PritavikRole role = (PritavikRole)parameter;
                int roleId = role.Id;
                // The role's Id is cast directly to the Role enum and paired with the
                // application-wide ApplicationModel.ExerciseType, not the exercise's own
                // ExerciseTypeId, to look up the text.
                string roleResponsibilities = service.GetRoleResponsibilities(ApplicationModel.ExerciseType, (Source.Constants.Role)roleId);
                View.UpdateTeamRoleResponsibilities(roleResponsibilities);
             
            }
            else
            {
                View.UpdateTeamRoleResponsibilities(null);
            }
        }

        /// <summary>
        /// Handler for Add Team Participant button click
        /// </summary>
        /// <param name="parameter"></param>
        private void HandleAddTeamParticipant(object parameter)
        {
            // The parameter is the role chosen in the team role list; with no selection nothing
            // happens.
            if (parameter != null)
            {
                PritavikRole role = (PritavikRole)parameter;

                if (role != null)
                {
                    // Placeholder only: it is replaced by CopyViewModel once the dialog is
                    // confirmed.
                    PritavikParticipant newParticipant = new PritavikParticipant();
                    ParticipantForm form = new ParticipantForm();

                    // The form's working row starts with the role's id, name and role-type name,
                    // taken from the first role type whose Id equals the role's RoleTypeId.
                    form.helper.Model.Participant = new ParticipantRoleViewModel { RoleId = role.Id, RoleName = role.RoleName, RoleTypeName = service.GetRoleTypes().FirstOrDefault(x => x.Id == role.RoleTypeId).Name };
                    form.helper.RoleType = service.GetRoleTypes().FirstOrDefault(x => x.Id == role.RoleTypeId).Name;

                    // The form receives detached copies of the utility's known people, so choosing
                    // or editing one there does not change Model.UtilityParticipants.
                    form.helper.CurrentParticipants = CopyViewModelList();

                    // HasParticipant and AddNew both come from the same count: 0 known people
                    // gives HasParticipant false and AddNew true, and any other count gives the
                    // reverse.
                    form.helper.HasParticipant = Model.UtilityParticipants.Count == 0 ? false : true;
                    form.helper.IsUtilPersonParticipant = true;
                    form.helper.IsPartnerAgency = false;
                    form.helper.RoleName = role.RoleName;
                    form.helper.RoleId = role.Id;
                    form.helper.AddNew = Model.UtilityParticipants.Count == 0 ? true : false;

                    // opens the participant form
                    form.ShowDialog();

                    // get the dialog result
                    bool? dialogResult = form.DialogResult;

                    // A null Participant, or a dialog result other than true, leaves the database
                    // and every list untouched.
                    if (form.helper.Model.Participant != null)
                    {
                        if (dialogResult == true && dialogResult.HasValue)
                        {

                            // AddNew is read after the dialog closes, so the value the form left
                            // it at decides between inserting a person and reusing an existing
                            // one.
                            newParticipant = CopyViewModel(form.helper.Model.Participant);

                            if (form.helper.AddNew)
                            {
                                //update to db
                                using (var uow = UnitOfWorkFactory.CreateUnitOfWork())
                                {
                                    // A short-lived unit of work is opened only for this insert
                                    // and is disposed when the using block ends.
                                    execiseService = new ExerciseService(uow);
                                    // The link row ties the person to the exercise's utility; it
                                    // is added through the participant's own collection, so only
                                    // the participant is passed to Insert.
                                    PritavikUtilityParticipant utilityParticipany = new PritavikUtilityParticipant { UtilityId = Model.Ffs.UtilityId, ParticipantId = newParticipant.Id };

                                    newParticipant.PritavikUtilityParticipants.Add(utilityParticipany);

                                    execiseService.Insert(newParticipant);

                                    // Nothing is written before SubmitChanges; newParticipant.Id
                                    // is copied onto the displayed row only after this call.
                                    execiseService.SubmitChanges();

                                }
                                //view model for display
                                form.helper.Model.Participant.ParticipantId = newParticipant.Id;

                                // The newly inserted person is shown at once in TeamParticipants
                                // with the id read after the submit.
                                Model.TeamParticipants.Add(form.helper.Model.Participant);
                            }
                            else
                            {

                                // check if the participant has been added already for the same ffs with the same role
                                if (Model.Ffs.PritavikFfsParticipants.FirstOrDefault(x =>
                                 x.FfsId == Model.Ffs.Id
                                    && x.RoleId == role.Id
                                    && x.UtilityParticipantId == Model.UtilityParticipants.FirstOrDefault(u =>
                                                u.ParticipantId == newParticipant.Id && u.UtilityId == Model.Ffs.UtilityId).Id) != null)
                                {
                                    // A match needs this exercise's Id, the same role, and the
                                    // link row for the chosen person under the exercise's utility;
                                    // on a match the row is not added.
                                    MessageBox.Show("This participant has been added for this exercise with the same role", "", MessageBoxButton.OK, MessageBoxImage.Hand);
                                }
                                else
                                {
                                    // Reusing an existing person only appends the row to the
                                    // in-memory list; no assignment for the exercise is written
                                    // here.
                                    Model.TeamParticipants.Add(form.helper.Model.Participant);
                                }

                            }

                            // Reloaded after every confirmed add, so a person inserted above shows
                            // up in the next form's list, and the next count gives AddNew false.
                            Model.UtilityParticipants = service.GetUtilityParticipants(Model.Ffs.UtilityId);

                        }
                    }

                }
            }
        }

       

        /// <summary>
        /// handlers for observer not applicable select radio button
        /// </summary>
        /// <param name="parameter"></param>
        private void HandleObserversNotApplicableSelected(object parameter)
        {
            if (parameter!=null )
            {
                // The parameter is a boxed bool; true empties Model.Observers before disabling the
                // add button, and false only re-enables it.
                bool isNotApplicable = (bool)parameter;
                
                if( isNotApplicable)
                {
                    Model.Observers.Clear();
                    View.UpdateAddObserverState(false);
                }
                else
                {
                    View.UpdateAddObserverState(true);
                }
                
            }
            else
            {
                View.UpdateUtilityIncCmdSysPersonnelResponsibilities(null);
            }
            
        }

        /// <summary>
        /// Handler for Add Observers button click
        /// </summary>
        /// <param name="parameter"></param>
        private void HandleAddObserver(object parameter)
        {
            // Unlike the other add handlers, this one takes no role parameter and uses RoleId 1
            // for the form, the new row and the duplicate check.
            PritavikParticipant newParticipant = new PritavikParticipant();
            ParticipantForm form = new ParticipantForm();
            form.helper.Model.Participant = new ParticipantRoleViewModel { RoleId = 1};
                        
            form.helper.CurrentParticipants = CopyViewModelList();

            form.helper.HasParticipant = Model.UtilityParticipants.Count == 0 ? false : true;
            form.helper.IsUtilPersonParticipant = true;
            form.helper.IsPartnerAgency = false;
            // IsNotObserver is set to false only on the observer add and edit paths.
            form.helper.IsNotObserver = false;

            form.helper.RoleId = 1;
                        
            form.helper.AddNew = Model.UtilityParticipants.Count == 0 ? true : false;

            // opens the participant form
            form.ShowDialog();

            // get the dialog result
            bool? dialogResult = form.DialogResult;

            if (form.helper.Model.Participant != null)
            {
                if (dialogResult == true && dialogResult.HasValue)
                {

                    // Builds the entity from the confirmed row; its Id is the row's ParticipantId,
                    // which the duplicate check below compares against.
                    newParticipant = CopyViewModel(form.helper.Model.Participant);

                    if (form.helper.AddNew)
                    {
                        //update to db
                        using (var uow = UnitOfWorkFactory.CreateUnitOfWork())
                        {
                            execiseService = new ExerciseService(uow);
                            PritavikUtilityParticipant utilityParticipany = new PritavikUtilityParticipant { UtilityId = Model.Ffs.UtilityId, ParticipantId = newParticipant.Id };

                            newParticipant.PritavikUtilityParticipants.Add(utilityParticipany);

                            execiseService.Insert(newParticipant);

                            execiseService.SubmitChanges();

                        }
                        //view model for display
                        form.helper.Model.Participant.ParticipantId = newParticipant.Id;

                        // A newly inserted observer is appended with the id read after
                        // SubmitChanges.
                        Model.Observers.Add(form.helper.Model.Participant);
                    }
                    else
                    {
                        // check if the participant has been added already for the same ffs with the same role
                        if (Model.Ffs.PritavikFfsParticipants.FirstOrDefault(x =>
                         x.FfsId == Model.Ffs.Id
                            && x.RoleId == 1
                            && x.UtilityParticipantId == Model.UtilityParticipants.FirstOrDefault(u =>
                                        u.ParticipantId == newParticipant.Id && u.UtilityId == Model.Ffs.UtilityId).Id) != null)
                        {
                            // Same duplicate test as the team add, with the role fixed at 1.
                            MessageBox.Show("This participant has been added for this exercise with the same role", "", MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                        else
                        {
                            Model.Observers.Add(form.helper.Model.Participant);
                        }

                    }

                    // Reload so the next form's copy list and AddNew default include any person
                    // inserted above.
                    Model.UtilityParticipants = service.GetUtilityParticipants(Model.Ffs.UtilityId);

                }
            }
        }

        private void HandleUtilityCompSpecPersonnelSelected(object parameter)
        {
            // A null selection sets the text to an empty string instead of calling the view.
            if( parameter !=  null)
            {
                PritavikRole role = (PritavikRole)parameter;
                int roleId = role.Id;
               
                // This lookup uses an ExerciseService over its own unit of work, not the injected
                // service; the result goes into the bound SelectedCompRoleResponsibility property.
                using(ModelUnitOfWork uow = UnitOfWorkFactory.CreateUnitOfWork())
                {
                    this.execiseService = new ExerciseService(uow);
                    SelectedCompRoleResponsibility = execiseService.GetRoleResponsibilities(ApplicationModel.ExerciseType, (Source.Constants.Role)roleId);
                }
                
            }
            else
            {
                SelectedCompRoleResponsibility = "";
            }
        }

        private void HandleAddUtilityCompSpecPersonnel(object parameter)
        {
            // Same flow as the team add, except the form's RoleType is not set and the row goes to
            // UtilityCompSpecPersonnels.
            if (parameter != null)
            {
                PritavikRole role = (PritavikRole)parameter;

                if (role != null)
                {
                    PritavikParticipant newParticipant = new PritavikParticipant();
                    ParticipantForm form = new ParticipantForm();

                    // The role-type name comes from the first role type whose Id matches the
                    // role's RoleTypeId.
                    form.helper.Model.Participant = new ParticipantRoleViewModel { RoleId = role.Id, RoleName = role.RoleName, RoleTypeName = service.GetRoleTypes().FirstOrDefault(x => x.Id == role.RoleTypeId).Name };
                    form.helper.RoleId = role.Id;

                    form.helper.CurrentParticipants = CopyViewModelList();

                    form.helper.HasParticipant = Model.UtilityParticipants.Count == 0 ? false : true;
                    form.helper.IsUtilPersonParticipant = true;
                    form.helper.IsPartnerAgency = false;
                    form.helper.RoleName = role.RoleName;
                    form.helper.AddNew = Model.UtilityParticipants.Count == 0 ? true : false;

                    // opens the participant form
                    form.ShowDialog();

                    // get the dialog result
                    bool? dialogResult = form.DialogResult;

                    if (form.helper.Model.Participant != null)
                    {
                        if (dialogResult == true && dialogResult.HasValue)
                        {

                            newParticipant = CopyViewModel(form.helper.Model.Participant);

                            if (form.helper.AddNew)
                            {
                                //update to db
                                using (var uow = UnitOfWorkFactory.CreateUnitOfWork())
                                {
                                    execiseService = new ExerciseService(uow);
                                    PritavikUtilityParticipant utilityParticipany = new PritavikUtilityParticipant { UtilityId = Model.Ffs.UtilityId, ParticipantId = newParticipant.Id };

                                    newParticipant.PritavikUtilityParticipants.Add(utilityParticipany);

                                    execiseService.Insert(newParticipant);

                                    execiseService.SubmitChanges();

                                }
                                //view model for display
                                form.helper.Model.Participant.ParticipantId = newParticipant.Id;

                                // A newly inserted person is shown with the id read after the
                                // submit.
                                Model.UtilityCompSpecPersonnels.Add(form.helper.Model.Participant);
                            }
                            else
                            {
                               
                                // check if the participant has been added already for the same ffs with the same role
                                if (Model.Ffs.PritavikFfsParticipants.FirstOrDefault(x => 
                                  x.FfsId == Model.Ffs.Id
                                    && x.RoleId == role.Id 
                                    && x.UtilityParticipantId == Model.UtilityParticipants.FirstOrDefault(u=>
                                                u.ParticipantId == newParticipant.Id && u.UtilityId == Model.Ffs.UtilityId).Id) != null)
                                {
                                    // Shown when this exercise already assigns the chosen person
                                    // to this role; the list stays unchanged.
                                    MessageBox.Show("This participant has been added for this exercise with the same role", "", MessageBoxButton.OK, MessageBoxImage.Hand);
                                }
                                else
                                {
                                    Model.UtilityCompSpecPersonnels.Add(form.helper.Model.Participant);
                                }

                            }

                            // Reloaded after each confirmed add, so the next form's copy list and
                            // AddNew default include any person inserted above.
                            Model.UtilityParticipants = service.GetUtilityParticipants(Model.Ffs.UtilityId);

                        }
                    }


                }
            }
        }

       
        private void HandleUtilityIncCmdSysPersonnelSelected(object parameter)
        {
            // A null selection sets the bound text to an empty string.
            if (parameter != null)
            {
                PritavikRole role = (PritavikRole)parameter;
                int roleId = role.Id;

                using (ModelUnitOfWork uow = UnitOfWorkFactory.CreateUnitOfWork())
                {
                    this.execiseService = new ExerciseService(uow);
                    // Looked up through a fresh ExerciseService with the application-wide exercise
                    // type and the role Id cast to the Role enum.
                    SelectedRoleResponsibility = execiseService.GetRoleResponsibilities(ApplicationModel.ExerciseType,(Source.Constants.Role) roleId);
                }

            }
            else
            {
                SelectedRoleResponsibility = "";
            }
        }

        private void HandleAddUtilityIncCmdSysPersonnelPersonnel(object parameter)
        {
            // Same add flow as the component section, with the row going to
            // UtilityIncCmdSysPersonnels.
            if (parameter != null)
            {
                PritavikRole role = (PritavikRole)parameter;

                if( role != null)
                {
                    PritavikParticipant newParticipant = new PritavikParticipant();
                    ParticipantForm form = new ParticipantForm();

                    form.helper.Model.Participant = new ParticipantRoleViewModel { RoleId = role.Id, RoleName = role.RoleName, RoleTypeName = service.GetRoleTypes().FirstOrDefault(x => x.Id == role.RoleTypeId).Name };
                    form.helper.RoleId = role.Id;

                    form.helper.CurrentParticipants = CopyViewModelList();

                    form.helper.HasParticipant = Model.UtilityParticipants.Count == 0 ? false : true;
                    form.helper.IsUtilPersonParticipant = true;
                    form.helper.IsPartnerAgency = false;
                    form.helper.RoleName = role.RoleName;
                    form.helper.AddNew = Model.UtilityParticipants.Count == 0 ? true : false;

                    // opens the participant form
                    form.ShowDialog();

                    // get the dialog result
                    bool? dialogResult = form.DialogResult;

                    if (form.helper.Model.Participant != null)
                    {
                        if (dialogResult == true && dialogResult.HasValue)
                        {

                            newParticipant = CopyViewModel(form.helper.Model.Participant);

                            if (form.helper.AddNew)
                            {
                                //update to db
                                using (var uow = UnitOfWorkFactory.CreateUnitOfWork())
                                {
                                    execiseService = new ExerciseService(uow);
                                    PritavikUtilityParticipant utilityParticipany = new PritavikUtilityParticipant { UtilityId = Model.Ffs.UtilityId, ParticipantId = newParticipant.Id };

                                    newParticipant.PritavikUtilityParticipants.Add(utilityParticipany);

                                    execiseService.Insert(newParticipant);

                                    execiseService.SubmitChanges();

                                }
                                //view model for display
                                form.helper.Model.Participant.ParticipantId = newParticipant.Id;

                                // A newly inserted person is shown with the id read after the
                                // submit.
                                Model.UtilityIncCmdSysPersonnels.Add(form.helper.Model.Participant);
                            }
                            else
                            {

                                // check if the participant has been added already for the same ffs with the same role
                                if (Model.Ffs.PritavikFfsParticipants.FirstOrDefault(x =>
                                 x.FfsId == Model.Ffs.Id
                                    && x.RoleId == role.Id
                                    && x.UtilityParticipantId == Model.UtilityParticipants.FirstOrDefault(u =>
                                                u.ParticipantId == newParticipant.Id && u.UtilityId == Model.Ffs.UtilityId).Id) != null)
                                {
                                    MessageBox.Show("This participant has been added for this exercise with the same role", "", MessageBoxButton.OK, MessageBoxImage.Hand);
                                }
                                else
                                {
                                    // Appended only when the exercise has no matching assignment
                                    // for this person and role.
                                    Model.UtilityIncCmdSysPersonnels.Add(form.helper.Model.Participant);
                                }

                            }

                            // Reloaded after each confirmed add, so the next form sees any person
                            // inserted above.
                            Model.UtilityParticipants = service.GetUtilityParticipants(Model.Ffs.UtilityId);

                        }
                    }

                }
            }
            
        }

        /// <summary>
        /// Handler for Edit Utility CompSpec Personnel
        /// cancel is back to origial
        /// </summary>
        /// <param name="parameter"></param>
        private void HandleEditUtilityCompRole(object parameter)
        {

            // The parameter is a row from UtilityCompSpecPersonnels; the form edits that same
            // object in place.
            if (parameter != null)
            {
                ParticipantRoleViewModel participant = (ParticipantRoleViewModel)parameter;

                if (participant != null)
                {                   
                    ParticipantForm form = new ParticipantForm();
                    form.helper.Model.Participant = participant;
                    // The copy is taken before ShowDialog, so it holds the values from before any
                    // edit made in the form.
                    var participantCopy = form.helper.Model.ParticipantCopy(participant);
                    form.helper.CurrentParticipants = CopyViewModelList();
                    form.helper.SelectedParticipant = participant;
                    form.helper.IsUtilPersonParticipant = true;
                    form.helper.IsPartnerAgency = false;
                    // The role name comes from the role list entry with the row's RoleId;
                    // SingleOrDefault throws if more than one entry has that Id.
                    form.helper.RoleName = Model.UtilityCompSpecPersonnelRoles.SingleOrDefault(x => x.Id == participant.RoleId).RoleName;

                    // opens the participant form
                    form.ShowDialog();

                    // get the dialog result
                    bool? dialogResult = form.DialogResult;

                    // The slot is located after the dialog closes; both exits below write to this
                    // same index.
                    int index = Model.UtilityCompSpecPersonnels.IndexOf(participant);

                    if (form.helper.Model.Participant != null)
                    {
                        if (dialogResult == true && dialogResult.HasValue)
                        {
                            // update to db
                            service.UpdateParticipant(form.helper.Model.Participant);
                            // On OK the edited row is saved through the service before being
                            // written back into its slot.
                            Model.UtilityCompSpecPersonnels[index] = form.helper.Model.Participant;
                            return;
                        }
                    }

                    // Any other result puts the saved copy into the slot, which undoes edits the
                    // form made to the live object.
                    Model.UtilityCompSpecPersonnels[index] = participantCopy;
                }
            }
        }

        /// <summary>
        /// handler for Edit click team participant, the cancel is back to origial
        /// </summary>
        /// <param name="parameter"></param>
        private void HandleEditTeamParticipant(object parameter)
        {

            // The parameter is a TeamParticipants row, which the form edits in place; a copy taken
            // first allows a cancel.
            if (parameter != null)
            {
                ParticipantRoleViewModel participant = (ParticipantRoleViewModel)parameter;

                if (participant != null)
                {                   
                    ParticipantForm form = new ParticipantForm();
                    form.helper.Model.Participant = participant;
                    var participantCopy = form.helper.Model.ParticipantCopy(participant);
                    form.helper.CurrentParticipants = CopyViewModelList();
                    form.helper.SelectedParticipant = participant;
                    form.helper.IsUtilPersonParticipant = true;
                    form.helper.IsPartnerAgency = false;
                    // The role name is looked up in Model.TeamRoles by the row's RoleId.
                    form.helper.RoleName = Model.TeamRoles.SingleOrDefault(x => x.Id == participant.RoleId).RoleName;

                    // opens the participant form
                    form.ShowDialog();

                    // get the dialog result
                    bool? dialogResult = form.DialogResult;

                    // The slot is found after the dialog so the confirmed row or the copy can
                    // replace it.
                    int index = Model.TeamParticipants.IndexOf(participant);

                    if (form.helper.Model.Participant != null)
                    {
                        if (dialogResult == true && dialogResult.HasValue)
                        {
                            // update to db
                            service.UpdateParticipant(form.helper.Model.Participant);
                            Model.TeamParticipants[index] = form.helper.Model.Participant;
                            return;
                        }
                    }

                    // A cancel or a null Participant restores the values from before the dialog.
                    Model.TeamParticipants[index] = participantCopy;
                }
            }
        }

        private void HandleEditUtilityIncRole(object parameter)
        {
            // The parameter is a UtilityIncCmdSysPersonnels row, which is edited in place and
            // restored from a copy unless confirmed.
            if (parameter != null)
            {
                ParticipantRoleViewModel participant = (ParticipantRoleViewModel)parameter;

                if (participant != null)
                {                   
                    ParticipantForm form = new ParticipantForm();
                    form.helper.Model.Participant = participant;
                    var participantCopy = form.helper.Model.ParticipantCopy(participant);
                    form.helper.CurrentParticipants = CopyViewModelList();
                    form.helper.SelectedParticipant = participant;
                    form.helper.IsUtilPersonParticipant = true;
                    form.helper.IsPartnerAgency = false;
                    // The role name comes from the row itself, not from a role list lookup.
                    form.helper.RoleName = participant.RoleName;
                    // opens the participant form
                    form.ShowDialog();

                    // get the dialog result
                    bool? dialogResult = form.DialogResult;

                    // The index is computed after the dialog; both exits below write to this slot.
                    int index = Model.UtilityIncCmdSysPersonnels.IndexOf(participant);

                    if (form.helper.Model.Participant != null)
                    {
                        if (dialogResult == true && dialogResult.HasValue)
                        {
                            // update to db
                            service.UpdateParticipant(form.helper.Model.Participant);
                            Model.UtilityIncCmdSysPersonnels[index] = form.helper.Model.Participant;
                            return;
                        }
                    }

                    // Any result other than a confirmed non-null Participant restores the copy.
                    Model.UtilityIncCmdSysPersonnels[index] = participantCopy;
                }
            }
        }

        /// <summary>
        /// HUnader for Edit Response Partner Agency Role
        /// </summary>
        /// <param name="parameter"></param>
        private void HandleEditResponsePartnerAgencyRole(object parameter)
        {
            // The parameter is a ResponsePartnerAgencies row; the form opens in partner-agency
            // mode with the row's role type.
            if (parameter != null)
            {
                ParticipantRoleViewModel participant = (ParticipantRoleViewModel)parameter;

                if (participant != null)
                {                   
                    ParticipantForm form = new ParticipantForm();
                    form.helper.Model.Participant = participant;
                    var participantCopy = form.helper.Model.ParticipantCopy(participant);
                    form.helper.CurrentParticipants = CopyViewModelList();
                    form.helper.SelectedParticipant = participant;
                    form.helper.IsUtilPersonParticipant = false;
                    form.helper.IsPartnerAgency = true;
                    form.helper.RoleName = participant.RoleName;
                    form.helper.RoleType = participant.RoleTypeName;
                    // The copy's RoleTypeName is taken again from the matching role's RoleType, so
                    // a cancel restores the type name from the role list, not from the row.
                    participantCopy.RoleTypeName = Model.ResponsePartnerAgencyRoles.SingleOrDefault(x => x.Id == participant.RoleId).RoleType.Name;

                    // opens the participant form
                    form.ShowDialog();

                    // get the dialog result
                    bool? dialogResult = form.DialogResult;

                    // The slot is located after the dialog so the saved row or the copy can be
                    // written back.
                    int index = Model.ResponsePartnerAgencies.IndexOf(participant);

                    if (form.helper.Model.Participant != null)
                    {
                        if (dialogResult == true && dialogResult.HasValue)
                        {
                            // update to db
                            service.UpdateParticipant(form.helper.Model.Participant);
                            Model.ResponsePartnerAgencies[index] = form.helper.Model.Participant;
                            return;
                        }
                    }

                    // A cancel or a null Participant restores the copy.
                    Model.ResponsePartnerAgencies[index] = participantCopy;
                }
            }
        }


        /// <summary>
        /// Public, unlike the other edit handlers; the observer form is opened with IsNotObserver
        /// false, and no role name is set.
        /// </summary>
        public void HandleObserverEditClicked( object parameter)
        {

            if (parameter != null)
            {
                ParticipantRoleViewModel participant = (ParticipantRoleViewModel)parameter;

                if (participant != null)
                {                    
                    ParticipantForm form = new ParticipantForm();
                    form.helper.Model.Participant = participant;
                    var participantCopy = form.helper.Model.ParticipantCopy(participant);
                    form.helper.CurrentParticipants = CopyViewModelList();
                    form.helper.SelectedParticipant = participant;
                    form.helper.IsUtilPersonParticipant = true;
                    form.helper.IsPartnerAgency = false;
                    form.helper.IsNotObserver = false;
                    // Here the index is taken before the dialog opens rather than after it.
                    int index = Model.Observers.IndexOf(participant);
                    // opens the participant form
                    form.ShowDialog();

                    // get the dialog result
                    bool? dialogResult = form.DialogResult;

                    if (form.helper.Model.Participant != null)
                    {
                        if (dialogResult == true && dialogResult.HasValue)
                        {
                            // update to db
                            service.UpdateParticipant(form.helper.Model.Participant);
                            Model.Observers[index] = form.helper.Model.Participant;
                            return;
                        }
                    }

                    // Any other outcome restores the values from before the dialog.
                    Model.Observers[index] = participantCopy;
                }
            }
        }

		/// <summary>
		/// Handler for Select Response Partner Role Type Button
		/// </summary>
		/// <param name="parameter"></param>
		private void HandleSelectResponsePartnerRoleType(object parameter)
		{
			// With a null parameter the existing filtered collection is cleared in place instead
			// of being replaced.
			if (parameter != null)
			{
				// The parameter's text must parse as an int; for example "3" keeps only the roles
				// whose RoleTypeId is 3.
				int id = int.Parse(parameter.ToString());

				// A new collection is assigned rather than filling the old one, so any list bound
				// to the property has to rebind.
				Model.SelectedResponsePartnerAgencyRoles = new ObservableCollection<PritavikRole>(Model.ResponsePartnerAgencyRoles.Where(x => x.RoleTypeId == id));
			}
			else
			{
				Model.SelectedResponsePartnerAgencyRoles.Clear();
			}
		}

		/// <summary>
		/// Hanlder for  ResponsePartner Role Selected Clicked
		/// </summary>
		/// <param name="parameter"></param>
		private void HandleResponsePartnerAgencyRoleSelected(object parameter)
		{
			// A null selection sets the bound text to an empty string.
			if (parameter != null)
			{
				PritavikRole role = (PritavikRole)parameter;
				int roleId = role.Id;

				using (ModelUnitOfWork uow = UnitOfWorkFactory.CreateUnitOfWork())
				{
					execiseService = new ExerciseService(uow);
					// The text comes from a fresh ExerciseService, using the application-wide
					// exercise type and the role Id cast to the Role enum.
					SelectedRespRoleResponsibility = execiseService.GetRoleResponsibilities(ApplicationModel.ExerciseType, (Source.Constants.Role)roleId);
				}

			}
			else
			{
				SelectedRespRoleResponsibility = "";
			}
		}


		private void HandleAddResponsePartnerAgencyRole(object parameter)
        {
            // Same add flow as the utility sections, but the form is flagged as a partner-agency
            // entry with its RoleType set.
            if (parameter != null)
            {
                PritavikRole role = (PritavikRole)parameter;

                if (role != null)
                {
                    PritavikParticipant newParticipant = new PritavikParticipant();
                    ParticipantForm form = new ParticipantForm();

                    // RoleTypeName is filled from the first role type whose Id equals the role's
                    // RoleTypeId.
                    form.helper.Model.Participant = new ParticipantRoleViewModel { RoleId = role.Id, RoleName = role.RoleName , RoleTypeName =  service.GetRoleTypes().FirstOrDefault(x=>x.Id == role.RoleTypeId).Name };
                    form.helper.RoleId = role.Id;

                    form.helper.CurrentParticipants = CopyViewModelList();

                    form.helper.HasParticipant = Model.UtilityParticipants.Count == 0 ? false : true;
                    form.helper.IsUtilPersonParticipant = false;
                    form.helper.IsPartnerAgency = true;
                    form.helper.RoleName = role.RoleName;
                    form.helper.RoleType = service.GetRoleTypes().FirstOrDefault(x => x.Id == role.RoleTypeId).Name;
                    form.helper.AddNew = Model.UtilityParticipants.Count == 0 ? true : false;

                    // opens the participant form
                    form.ShowDialog();

                    // get the dialog result
                    bool? dialogResult = form.DialogResult;

                    if (form.helper.Model.Participant != null)
                    {
                        if (dialogResult == true && dialogResult.HasValue)
                        {

                            newParticipant = CopyViewModel(form.helper.Model.Participant);

                            if (form.helper.AddNew)
                            {
                                //update to db
                                using (var uow = UnitOfWorkFactory.CreateUnitOfWork())
                                {
                                    execiseService = new ExerciseService(uow);
                                    PritavikUtilityParticipant utilityParticipany = new PritavikUtilityParticipant { UtilityId = Model.Ffs.UtilityId, ParticipantId = newParticipant.Id };

                                    newParticipant.PritavikUtilityParticipants.Add(utilityParticipany);

                                    execiseService.Insert(newParticipant);

                                    execiseService.SubmitChanges();

                                }
                                //view model for display
                                form.helper.Model.Participant.ParticipantId = newParticipant.Id;

                                // A newly inserted person is shown with the id read after
                                // SubmitChanges.
                                Model.ResponsePartnerAgencies.Add(form.helper.Model.Participant);
                            }
                            else
                            {

                                // check if the participant has been added already for the same ffs with the same role
                                if (Model.Ffs.PritavikFfsParticipants.FirstOrDefault(x =>
                                 x.FfsId == Model.Ffs.Id
                                    && x.RoleId == role.Id
                                    && x.UtilityParticipantId == Model.UtilityParticipants.FirstOrDefault(u =>
                                                u.ParticipantId == newParticipant.Id && u.UtilityId == Model.Ffs.UtilityId).Id) != null)
                                {
                                    // Unlike the other add handlers, this duplicate message uses
                                    // the Error icon.
                                    MessageBox.Show("This participant has been added for this exercise with the same role", "", MessageBoxButton.OK, MessageBoxImage.Error);
                                }
                                else
                                {

                                    // Appended only when the exercise has no matching assignment
                                    // for this person and role.
                                    Model.ResponsePartnerAgencies.Add(form.helper.Model.Participant);

                                }

                            }

                            // Reloaded after each confirmed add, so later forms and AddNew
                            // defaults see any inserted person.
                            Model.UtilityParticipants = service.GetUtilityParticipants(Model.Ffs.UtilityId);

                        }
                    }

                }
            }

        }
		
		/// <summary>
		/// This opens the Setup Role window.
		/// </summary>
		/// <param name="parameter"></param>
		private void HandleAddOtherRole(object parameter)
		{
			// The model travels with the event, so the handler for AddPlayerRole works on the same
			// data this screen shows.
			Event e = new Event(FenteVo.Source.Events.Action.AddPlayerRole);

			e.Attributes[EventAttribute.Model] = Model;

			// Results come back through the PlayerRoleAdded event, which this helper subscribed to
			// in its constructor.
			EventDispatcher.DispatchEvent(e);
		}

		/// <summary>
		/// Refreshes all combos that have user defined roles as dta source and deselect any selected roles.
		/// </summary>
		/// <param name="e">Event parameter</param>
		private void HandlePlayerRoleAdded(Event e)
		{
			// The role is read from the new, deleted or updated attribute, checked in that order;
			// only its RoleTypeId is used.
			PritavikRole role;

			if (e.Attributes.ContainsKey(EventAttribute.NewPlayerRole))
				role = (PritavikRole)e.Attributes[EventAttribute.NewPlayerRole];
			else if (e.Attributes.ContainsKey(EventAttribute.DeletePlayerRole))
				role = (PritavikRole)e.Attributes[EventAttribute.DeletePlayerRole];
			else
				role = (PritavikRole)e.Attributes[EventAttribute.UpdatePlayerRole];

			// The role lists are reloaded through a fresh unit of work for the exercise's own
			// ExerciseTypeId.
			using (ModelUnitOfWork uow = UnitOfWorkFactory.CreateUnitOfWork())
			{
				execiseService = new ExerciseService(uow);
			
				// A RoleTypeId of 10 reloads only the UtilityCompSpecPersonnel roles and clears
				// that section's responsibility text.
				if (role.RoleTypeId == 10)
				{
					Model.UtilityCompSpecPersonnelRoles = execiseService.GetRoles(Source.Constants.RoleType.UtilityCompSpecPersonnel, (Source.Constants.ExerciseType)Model.Ffs.ExerciseTypeId);
					SelectedCompRoleResponsibility = "";
				}
				else if (role.RoleTypeId == 11)
				{
					// A RoleTypeId of 11 reloads only the UtilityIncCmdSysPersonnel roles and
					// clears that section's text.
					Model.UtilityIncCmdSysPersonnelRoles = execiseService.GetRoles(Source.Constants.RoleType.UtilityIncCmdSysPersonnel, (Source.Constants.ExerciseType)Model.Ffs.ExerciseTypeId);
					SelectedRoleResponsibility = "";
				}
				else
				{
					// Any other type rebuilds the response-partner roles as the union of the
					// local, state and federal lists; Union also drops entries that compare equal.
					Model.ResponsePartnerAgencyRoles = new ObservableCollection<PritavikRole>(
						execiseService.GetRoles(Source.Constants.RoleType.LocalResponsePartnerAgency, (Source.Constants.ExerciseType)Model.Ffs.ExerciseTypeId)
						.Union(execiseService.GetRoles(Source.Constants.RoleType.StateResponsePartnerAgency, (Source.Constants.ExerciseType)Model.Ffs.ExerciseTypeId))
						.Union(execiseService.GetRoles(Source.Constants.RoleType.FederalResponsePartnerAgency, (Source.Constants.ExerciseType)Model.Ffs.ExerciseTypeId))
					);
					SelectedRespRoleResponsibility = "";
					// The filter option, the responsibility text and the filtered role list are
					// all reset, because the filtered list came from the role list replaced above.
					View.ClearResponsePartnerOptionSelection();
					View.UpdateResponsePartnerAgencyResponsibilities(null);
					Model.SelectedResponsePartnerAgencyRoles.Clear();
				}
			}
		}

		#endregion

        #region Method

        public override void Dispose()
        {
			// Removes the same handler the constructor registered before the base cleanup runs.
			EventDispatcher.RemoveEventHandler(Action.PlayerRoleAdded, HandlePlayerRoleAdded);
			base.Dispose();
        }

		/// <summary>
		/// Public and not wired to a command in this class; it removes the row's assignment for
		/// this exercise through the service but leaves every model list unchanged.
		/// </summary>
		public void DeleteClicked(object parameter)
		{
			if (parameter != null)
			{
				ParticipantRoleViewModel participant = (ParticipantRoleViewModel)parameter;

				if (participant != null)
				{
					// The exercise Id and the row are passed together so the service can identify
					// which assignment to delete.
					service.DeleteFfsParticipant(Model.Ffs.Id, participant);
				}
			}
		}


        #endregion

        #region Helper Methods

        /// <summary>
        /// Shows the observer role responsibilities
        /// </summary>

        private void UpdateObserverResponsibilities()
        {
            // Uses the fixed Observers role rather than a selection, together with the
            // application-wide exercise type.
            View.UpdateObserverRoleResponsibilities(service.GetRoleResponsibilities(ApplicationModel.ExerciseType, Source.Constants.Role.Observers));
        }

        /// <summary>
        ///  This copies the models in original list to a new list to make changes in edit mode possibly cancelling.
        /// </summary>
        /// <returns>copy of Model.UtilityParticipants</returns>
        private ObservableCollection<ParticipantRoleViewModel> CopyViewModelList()
        {
            // Each entry copies ParticipantId and the person's contact fields from a link row; the
            // role fields are left at their defaults.
            ObservableCollection<ParticipantRoleViewModel> newCollection =  new ObservableCollection<ParticipantRoleViewModel>();
            ParticipantRoleViewModel tempRole;
            // Reads Model.UtilityParticipants as last reloaded; an empty list gives an empty
            // collection.
            foreach (var item in Model.UtilityParticipants)
            {

                tempRole = new ParticipantRoleViewModel()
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
                newCollection.Add(tempRole);
            }

            // Returns a fresh collection on each call, so every form gets its own copies.
            return newCollection;
            
        }

        /// <summary>
        /// This copies details from the model to PritavikParticipant
        /// </summary>
        /// <param name="viewModel"></param>
        /// <returns>newly copied instance of PritavikParticipants</returns>
        private PritavikParticipant CopyViewModel(ParticipantRoleViewModel viewModel)
        {
            // Creates a new PritavikParticipant that is not attached to any unit of work. Its Id
            // carries the view model's ParticipantId, which the add handlers use for both the
            // duplicate lookup and the insert.
            PritavikParticipant newParticipant = new PritavikParticipant()
                                {
                                    Id = viewModel.ParticipantId,
                    FirstName = viewModel.FirstName,
                    LastName = viewModel.LastName,
                    Title = viewModel.Title,
                    AgencyName = viewModel.AgencyName,
                    Address1 =viewModel.Address1,
                    Address2 = viewModel.Address2,
                    City =  viewModel.City,
                    State = viewModel.State,
                    Zip = viewModel.Zip,
                    UtilityDivision = viewModel.UtilityDivision,
                    OfficePhone = viewModel.OfficePhone,
                    CellPhone = viewModel.CellPhone,
                    Email = viewModel.Email,
                    Fax = viewModel.Fax,
                    IsAlternate = viewModel.IsAlternate
                                };

            // Only Id and the contact fields are set; the add handlers attach the utility link row
            // themselves before the insert.
            return newParticipant;
        }

        #endregion

    }
}
