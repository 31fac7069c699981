/*
 * Backs a popup where a participant is picked for a role, either from the existing list or by
 * entering a new person. ParticipantFormModel holds the participant being edited. Selecting an
 * existing person sets UseExisting, stamps the role onto that person and makes them the model's
 * Participant. AddNew instead clears the selection and installs a blank participant carrying
 * RoleName, RoleType and RoleId, so those three must be set first. Save runs validator rules plus
 * two form checks and closes the popup only when all pass. Cancel nulls the model's Participant
 * before closing, which lets a caller tell a cancel from a save.
 */
using System;
using System.Linq;



using System.Collections.ObjectModel;


using System.Windows.Input;

using FenteVo.Modules.Shared.Views;

using FenteVo.Source.Validators;
using FenteVo.Source.Models;
using FenteVo.Source.Events;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.Shared.Models
{
    public class ParticipantFormHelper : BaseViewHelper<IPopup, ParticipantFormModel>
    {
        private bool isUtilPerson;
        private bool useExisting = false;
        private bool addNew = false;
        private bool hasParticipant;
        private bool isSaveMode;
        private bool isPartnerAgency;
        /// <summary>
        /// Defaults to true and is exposed through IsNotObserver.
        /// </summary>
        private bool isObservers = true;
        /// <summary>
        /// Starts as an empty participant, so SelectedParticipant is non-null before any selection.
        /// </summary>
        private ParticipantRoleViewModel selectedParticipant = new ParticipantRoleViewModel();
        private ICommand saveCommand;
        private ICommand cancelCommand;
        private ObservableCollection<ParticipantRoleViewModel> currentParticipants;


        /// <summary>
        /// RoleType, RoleName and RoleId are copied into every blank participant that AddNew or a
        /// null selection creates.
        /// </summary>
        public String RoleType { get; set; }
        public String RoleName { get; set; }
        public bool IsSaveMode
        {
            get { return isSaveMode; }
            set
            {
                isSaveMode = value;
                NotifyPropertyChanged("IsSaveMode");
            }
        }
        public int RoleId { get; set; }
        public ICommand SaveCommand
        {
            get
            {

                // Created on first access. canExecuteSave() is evaluated only then, and its
                // boolean result is what the command receives, so later changes to the flag are
                // not read again here.
                if (saveCommand == null)
                {
                    saveCommand = new ActionCommand(
                        p => HandleSaveParticipant(p), canExecuteSave());
                }
                return saveCommand;
            }
        }
        private bool canExecuteSave()
        {


            // Reads the application-wide flag, not this helper's IsSaveMode property.
            return ApplicationModel.IsSaveMode;
        }
        public ICommand CancelCommand
        {
            get
            {
                if (cancelCommand == null)
                {
                    cancelCommand = new ActionCommand(
                        p => HandleCancelParticipant(p));
                }
                return cancelCommand;
            }
        }
        public ParticipantRoleViewModel SelectedParticipant
        {
            get
            {
                return selectedParticipant;
            }
            set
            {
                selectedParticipant = value;

                // Clearing the selection installs a blank participant for the current role;
                // Model.Participant and UseExisting are left unchanged in this branch.
                if (value == null)
                {
                    selectedParticipant = new ParticipantRoleViewModel
                                              {
                                                  RoleName = RoleName,
                                                  RoleTypeName = RoleType,
                                                  RoleId = RoleId
                                              };

                }
                else
                {
                    // AddNew is not cleared here, so both flags can be true at once.
                    UseExisting = true;
                    // The role held by the current Model.Participant is written onto the selected
                    // object itself, which is the instance from the list, so the chosen person
                    // takes over the role being filled.
                    if (Model.Participant != null)
                    {
                        selectedParticipant.RoleId = Model.Participant.RoleId;
                        selectedParticipant.RoleName = Model.Participant.RoleName;
                        selectedParticipant.RoleTypeName = Model.Participant.RoleTypeName;
                    }
                    // The model and the selection now refer to the same object, so later form
                    // edits change that list item.
                    Model.Participant = selectedParticipant;
                    
                    
                }
                NotifyPropertyChanged("SelectedParticipant");

            }
        }
        public ObservableCollection<ParticipantRoleViewModel> CurrentParticipants
        {
            get
            {
                // Each read returns a new collection sorted by first name, then last name. For
                // example, Ann Smith, Bob Adams and Ann Brown come back as Ann Brown, Ann Smith,
                // Bob Adams. Changes to the returned collection are not kept, and an unset value
                // stays null.
                if (currentParticipants != null)
                {
                    return
                        new ObservableCollection<ParticipantRoleViewModel>(
                            currentParticipants.OrderBy(x => x.FirstName).ThenBy(x => x.LastName));
                }
                return currentParticipants;
            }
            set
            {
                currentParticipants = value;
                NotifyPropertyChanged("CurrentParticipants");
            }
        }
        public bool IsNotObserver
        {
            get { return isObservers; }
            set
            {
                isObservers = value;
                NotifyPropertyChanged("IsNotObserver");
            }
        }
        public bool IsUtilPersonParticipant
        {
            get { return isUtilPerson; }
            set
            {
                isUtilPerson = value;
                NotifyPropertyChanged("IsUtilPersonParticipant");
            }
        }
        public bool IsPartnerAgency
        {
            get { return isPartnerAgency; }
            set
            {
                isPartnerAgency = value;
                NotifyPropertyChanged("IsPartnerAgency");
            }
        }
        public bool HasParticipant
        {
            get { return hasParticipant; }
            set
            {
                hasParticipant = value;
                NotifyPropertyChanged("HasParticipant");
            }
        }
        public bool UseExisting
        {
            get { return useExisting; }
            set
            {
                useExisting = value;
                NotifyPropertyChanged("UseExisting");
            }
        }
        public bool AddNew
        {
            get { return addNew; }
            set
            {
                addNew = value;

                NotifyPropertyChanged("AddNew");

                // Setting true first clears the selection through SelectedParticipant, which
                // creates one blank participant. It then gives the model a second, separate blank
                // participant. Setting false changes nothing beyond the flag.
                if(value)
                {
                    SelectedParticipant = null;
                    Model.Participant = new ParticipantRoleViewModel
                    {
                        RoleName = RoleName,
                        RoleTypeName = RoleType,
                        RoleId = RoleId
                    };
                }
            }
        }

        /// <summary>
        /// Validates a PritavikParticipant copy, then adds two form-level checks before deciding whether
        /// to close.
        /// </summary>
        public void HandleSaveParticipant(object parameter)
        {
            Model.ClearErrors();

            ParticipantValidator validator = new ParticipantValidator();
            // The copy is made before the email normalization below, so the validator sees the
            // email exactly as entered.
            var result = validator.Validate(CopyViewModel(Model.Participant));
            // An empty email is stored as null on the participant even if validation then fails.
            if(Model.Participant.Email == string.Empty)
            {
                Model.Participant.Email = null;
            }

            // Neither mode was chosen, so a form-level error is added alongside the validator's
            // results.
            if (!AddNew && !UseExisting)
            {
                result.Errors.Add(new FluentValidation.Results.ValidationFailure("Select Existing/Add New", "Must choose an option: Select Existing Participant / Add New Participant"));
            }

            // Duplicate check in add-new mode only: first and last names must both match exactly.
            // It needs CurrentParticipants to be set before saving.
            if(AddNew && CurrentParticipants.FirstOrDefault(x => x.FirstName == Model.Participant.FirstName && x.LastName == Model.Participant.LastName) != null)
            {
                result.Errors.Add(new FluentValidation.Results.ValidationFailure("Fisrt Name/Last Name", "This Utility has a participant with the same First Name and Last Name"));
            }
                         

                
            // IsValid is computed from the Errors list, so the two errors added above also block
            // closing.
            if (result.IsValid)
            {               
                // Model.Participant stays set, so whoever opened the popup can read the result
                // after it closes.
                View.ClosePopup();
            }
            else
            {

                // Each failure becomes a Validation-type ModelError with the failure's property
                // name and message, so the popup shows validator and form errors together.
                foreach (var resultError in result.Errors)
                {
                    var error = new ModelError(resultError.PropertyName, resultError.ErrorMessage, ModelErrorType.Validation);
                    Model.Errors.Add(error);
                }

                ValidationErrors errors = new ValidationErrors(Model);
                errors.DisplayPopup();
            }
            
            
            
        }

        public void HandleCancelParticipant(object parameter)
        {
            // A null participant after close marks the popup as cancelled.
            Model.Participant = null;
            View.ClosePopup();
            
        }
        /// <summary>
        /// Maps the person fields into a PritavikParticipant, with ParticipantId becoming Id; role
        /// fields are not carried over, so validation never sees them.
        /// </summary>
        private PritavikParticipant CopyViewModel(ParticipantRoleViewModel viewModel)
        {
            PritavikParticipant participant = new PritavikParticipant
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

    }   
    /// <summary>
    /// Holds the participant the popup is editing and raises PropertyChanged when it is replaced.
    /// </summary>
    public class ParticipantFormModel : BaseViewModel
    {
        private ParticipantRoleViewModel participant;
        public ParticipantFormModel(){}

        public ParticipantRoleViewModel Participant
        {
            get { return participant; }
            set
            {
                participant = value; 
                NotifyPropertyChanged("Participant");
            }
        }
        /// <summary>
        /// Returns a new view model built from p, so edits to it leave p untouched; p must not be
        /// null.
        /// </summary>
        public ParticipantRoleViewModel ParticipantCopy(ParticipantRoleViewModel p)
        {

            return new ParticipantRoleViewModel
                       {
                           RoleId = p.RoleId,
                           RoleName = p.RoleName,
                           FirstName = p.FirstName,
                           LastName = p.LastName,
                           Title = p.Title,
                           UtilityDivision = p.UtilityDivision,
                           Address1 = p.Address1,
                           Address2 = p.Address2,
                           City = p.City,
                           State = p.State,
                           Zip = p.Zip,
                           OfficePhone = p.OfficePhone,
                           CellPhone = p.CellPhone,
                           Email = p.Email,
                           Fax = p.Fax,
                           IsAlternate = p.IsAlternate,
                           ParticipantId = p.ParticipantId
                       };
        }
    }
}
