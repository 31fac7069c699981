/*
 * Edits the facility and alert details of one PritavikTtxEsm at a time. The Details command loads
 * a record and derives its alarm type text and facility type. Save runs the facility validator
 * and, on success, replaces the record with a fresh blank one. Choosing a facility type writes its
 * id to the record and shows the Other field only for the type named "Other". Alert times keep
 * only the time of day, set on a fixed date in the code.
 */
using System;
using System.Linq;
using System.Windows.Input;
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Validators;
using FluentValidation.Results;

namespace FenteVo.Modules.TableTops.Helpers
{
    public class EsmAlertInformationHelper : BaseViewHelper<IEsmAlertInformation, EsmTtxModel>
    {
        #region Properties

        ITtxService service;
        private bool showFacilityOther;
        private string selectedEsmAlarmType;
        private PritavikTtxEsm esmTtx;

        /// <summary>
        /// When the Other field is hidden, FacilityTypeOther on EsmTtx is cleared. EsmTtx must
        /// therefore be set before this property is assigned, which both the constructor and the
        /// save path do.
        /// </summary>
        public PritavikFacilityType SelectedFacilityType
        {
            get { return selectedFacilityType; }
            set
            {
                selectedFacilityType = value;
                if (selectedFacilityType != null)
                {
                    // The id is written only when Model.EsmTtx is non-null, but it is written to
                    // this helper's EsmTtx record.
                    if (Model.EsmTtx != null)
                    {
                        EsmTtx.FacilityTypeId = value.Id;
                    }
                    // The match is exact and case-sensitive: only a type whose Name is "Other"
                    // shows the extra field.
                    ShowFacilityOther = selectedFacilityType.Name == "Other" ? true : false;
                }
                else
                {
                    ShowFacilityOther = false;
                }
                NotifyPropertyChanged("SelectedFacilityType");

                if (!ShowFacilityOther)
                {
                    EsmTtx.FacilityTypeOther = "";
                }
            }
        }

        public string SelectedEsmAlarmType
        {
            get
            {
                return selectedEsmAlarmType;
            }
            set
            {
                selectedEsmAlarmType = value;
                NotifyPropertyChanged("SelectedEsmAlarmType");
            }
        }

        public bool ShowFacilityOther
        {
            get { return showFacilityOther; }
            set
            {
                showFacilityOther = value;
                NotifyPropertyChanged("ShowFacilityOther");
            }
        }

        public PritavikTtxEsm EsmTtx
        {
            get { return esmTtx; }
            set
            {
                esmTtx = value;
                NotifyPropertyChanged("EsmTtx");
            }
        }

        public ICommand SaveCommand
        {
            get;
            set;
        }

        public ICommand AddEditDetailsClicked
        {
            get;
            set;
        }
        #endregion Properties

        #region Fields

        PritavikAlarmType noVideoType = new PritavikAlarmType();
        PritavikFacilityType selectedFacilityType = new PritavikFacilityType();

        #endregion Fields

        #region Constructors

        public EsmAlertInformationHelper(IEsmAlertInformation view, EsmTtxModel model, ITtxService service)
            : base(view, model)
        {
            this.service = service;
            // The record is created before SelectedFacilityType is assigned, because that setter
            // may clear FacilityTypeOther on it. For example, at 14:05:09 the alert time holds
            // 14:05:09 on the fixed date.
            EsmTtx = new PritavikTtxEsm { AlertTime = new DateTime(1900, 1, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second) };

            AddEditDetailsClicked = new ActionCommand(HandleAddEditDetails);
            SaveCommand = new ActionCommand(HandleSaveCommand);
            SelectedFacilityType = new PritavikFacilityType();
        }

        #endregion Constructors

        #region Methods

        private void HandleAddEditDetails(object parameter)
        {
            // The parameter must be a PritavikTtxEsm; any other type throws InvalidCastException.
            EsmTtx = (PritavikTtxEsm)parameter;
            // A record without a time gets the current time of day. A stored time is left
            // unchanged.
            if (!EsmTtx.AlertTime.HasValue)
                EsmTtx.AlertTime = new DateTime(1900, 1, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);

            SelectedEsmAlarmType = GetEsmAlertType(EsmTtx);
            // A null FacilityTypeId, or an id not found in PritavikFacilityTypes, makes the
            // selection null. That hides the Other field and clears the loaded record's
            // FacilityTypeOther.
            SelectedFacilityType = EsmTtx.FacilityTypeId == null ? null : Model.PritavikFacilityTypes.FirstOrDefault(n => n.Id == EsmTtx.FacilityTypeId.Value);
        }

        private void HandleSaveCommand(object parameter)
        {
            Model.ClearErrors();
            if (EsmTtx != null)
            {
                var customValidator = new TtxEsmFacilityValidator();
                var result = customValidator.Validate(EsmTtx);

                // On failure, the record stays loaded so the user can correct it. On success, this
                // method writes nothing else.
                if (!result.IsValid)
                {
                    foreach (ValidationFailure failure in result.Errors)
                    {
                        ModelError errorMessage = new ModelError(failure.PropertyName, failure.ErrorMessage, ModelErrorType.Validation);
                        Model.Errors.Add(errorMessage);
                    }

                    var errorDialog = new ValidationErrors(Model);
                    errorDialog.DisplayPopup();
                }
                else
                {
                    EsmTtx = new PritavikTtxEsm { AlertTime = new DateTime(1900, 1, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second) };
                    // Resetting the selection to null hides the Other field and clears
                    // FacilityTypeOther on the new blank record.
                    SelectedFacilityType = null;

                }
            }
            else
            {
                //Pop up notifying user that they first have to click details button
                var error = new ModelError("", "Please select the Alert for which you want to enter information by clicking the 'Details' button.", ModelErrorType.Validation);
                Model.Errors.Add(error);

                var errorDialog = new ValidationErrors(Model);
                errorDialog.DisplayPopup();
            }
        }

        /// <summary>
        /// Builds the display text for the alarm type, or "" when AlarmTypeId is null. The type
        /// name is found by id through EntityLookupConverter and can be followed by suffixes.
        /// </summary>
        private string GetEsmAlertType(PritavikTtxEsm esmAlert)
        {
            var converter = new EntityLookupConverter();
            var returnValue = "";

            if (esmAlert.AlarmTypeId != null)
            {
                returnValue = converter.Convert<string>(this.Model.EsmAlarmTypes, esmAlert.AlarmTypeId.Value, "Name");
            
                // Id 101 appends the record's AlarmTypeOther. For example, a name N and other text
                // T give "N - T".
                if (esmAlert.AlarmTypeId == 101 && esmAlert.AlarmTypeId != null)
                    returnValue = returnValue + " - " + esmAlert.AlarmTypeOther;
                else
                    if (esmAlert.AlarmTypeId == 100 && esmAlert.AlarmTypeId != null)
                    {
                        // For id 100, a true IsAlarmTypeNoVideo appends " - Without Video " and
                        // the matching intrusion type's name, plus " - " and AlarmTypeNoVideoOther
                        // when that id is 110. A false or null flag appends " - With Video".
                        if (esmAlert.IsAlarmTypeNoVideo != null && esmAlert.IsAlarmTypeNoVideo.Value)
                            returnValue = returnValue + " - Without Video " + this.Model.EsmIntrusionAlarmTypes.FirstOrDefault(a => a.Id == esmAlert.AlarmTypeNoVideoId).Name + (esmAlert.AlarmTypeNoVideoId == 110 && esmAlert.AlarmTypeNoVideoId != null ? " - " + esmAlert.AlarmTypeNoVideoOther : "");
                        else
                            returnValue = returnValue + " - With Video";
                    }
            }
            return returnValue;
        }

        #endregion Methods
    }
}
