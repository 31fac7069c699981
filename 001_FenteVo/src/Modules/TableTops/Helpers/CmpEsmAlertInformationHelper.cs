/*
 * Drives an alert-details form for one PritavikTtxCmEsmDetail at a time. The Details command loads
 * a detail and looks up its selections in the model lists, and the property setters then write
 * each choice straight back onto that detail. The alarm-type setter decides IsIntrusion, and
 * IsIntrusion, HasVideo and NoVideo cascade into one another so that the video answer and the
 * no-video type agree with it. The isEditing flag, set while a detail loads, stops the move into
 * intrusion from resetting a stored video answer. Save validates the detail and either lists the
 * failures in a popup or resets the form to a fresh detail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using Mindscape.LightSpeed;
using FenteVo.Source.Validators;

namespace FenteVo.Modules.TableTops.Helpers
{
    public class CmpEsmAlertInformationHelper : BaseViewHelper<ICmpEsmAlertInformation, CmpTtxModel>
    {

        private ICmpTtxService service;
        private PritavikTtxCmEsmDetail selectedDetail;
        private PritavikAlarmType alarmType;
        private PritavikAlarmType noVideoType = new PritavikAlarmType();
        private PritavikFacilityType selectedFacilityType = new PritavikFacilityType();
        private bool hasVideo;
        private bool noVideo;
        private bool isIntrusion;
        private bool showAlertOther;
        private bool showVideoOther;
        private bool showFacilityOther;
        private bool isEditing;

        public PritavikTtxCmEsmDetail SelectedDetail
        {
            get
            {
                return selectedDetail;
            }
            set
            {
                // Null and the current reference are both ignored, so this property can't be
                // cleared, and a null Details parameter leaves the previous detail in place.
                if (value != null && value != selectedDetail)
                {
                    selectedDetail = value;
                    NotifyPropertyChanged("SelectedDetail");
                }
            }
        }

        public PritavikAlarmType SelectedAlarmType
        {
            get
            {
                return alarmType;
            }
            set
            {
                // Only a new, non-null type updates the dependent state: Id 138 turns IsIntrusion
                // on, the name "Other" shows the free-text box, and the Id is copied onto the
                // detail when there is one.
                if (value != null && value != this.alarmType)
                {
                    alarmType = value;
                    this.IsIntrusion = alarmType.Id == 138;
                    this.ShowAlertOther = alarmType.Name == "Other";
                    if (SelectedDetail != null)
                    {
                        SelectedDetail.AlarmTypeId = value.Id;
                    }
                }
                else
                {
                    // Null or the same reference only replaces the field. The detail's AlarmTypeId
                    // and ShowAlertOther are left as they were, so the save reset has to clear
                    // ShowAlertOther itself.
                    alarmType = value;
                    if (value == null)
                    {
                        IsIntrusion = false;
                    }
                }
                NotifyPropertyChanged("SelectedAlarmType");
            }
        }

        public PritavikAlarmType SelectedNoVideoType
        {
            get
            {
                return noVideoType;
            }
            set
            {
                if (value != null && value != noVideoType)
                {
                    noVideoType = value;
                    this.ShowVideoOther = noVideoType.Name == "Other";
                    if (SelectedDetail != null)
                    {
                        SelectedDetail.AlarmTypeNoVideoId = value.Id;
                    }
                }
                else
                {
                    noVideoType = value;
                }
                NotifyPropertyChanged("SelectedNoVideoType");
            }
        }

        public bool IsIntrusion
        {
            get
            {
                return isIntrusion;
            }
            set
            {
                isIntrusion = value;
                NotifyPropertyChanged("IsIntrusion");

                // Leaving intrusion clears every no-video answer on the detail. HasVideo = false
                // makes NoVideo true, which writes IsAlarmTypeNoVideo = true. NoVideo = false then
                // writes false and clears the id, text and type, so the detail ends with
                // IsAlarmTypeNoVideo false. This branch ignores isEditing, so loading a detail
                // whose alarm type replaces the current one with a non-138 type, or with null,
                // clears these fields.
                if (!value && SelectedDetail != null)
                {
                    SelectedDetail.AlarmTypeNoVideo = null;
                    HasVideo = false;
                    NoVideo = false;
                    SelectedDetail.AlarmTypeNoVideoId = null;
                    SelectedDetail.AlarmTypeNoVideoOther = "";
                    SelectedNoVideoType = null;
                    ShowVideoOther = false;
                }
                else
                {
                    // Entering intrusion with no stored no-video type leaves neither radio
                    // checked. The same HasVideo/NoVideo cascade writes false, and the last line
                    // overwrites that with null so the question reads as unanswered. It is skipped
                    // while a detail loads, so a loaded answer is kept.
                    if (SelectedDetail != null && !SelectedDetail.AlarmTypeNoVideoId.HasValue && !isEditing)
                    {
                        HasVideo = false;
                        NoVideo = false;
                        SelectedDetail.IsAlarmTypeNoVideo = null;
                    }
                }
            }
        }

        public bool HasVideo
        {
            get
            {
                return hasVideo;
            }
            set
            {
                hasVideo = value;
                NotifyPropertyChanged("HasVideo");
                // After this setter the pair is always opposite, so HasVideo = true runs NoVideo =
                // false, which discards any stored no-video type.
                this.NoVideo = !hasVideo;
            }
        }

        public bool NoVideo
        {
            get
            {
                return noVideo;
            }
            set
            {
                // This setter never touches hasVideo, so code that wants both options off sets
                // HasVideo first and NoVideo second, as the constructor and IsIntrusion do.
                noVideo = value;
                NotifyPropertyChanged("NoVideo");
                if (SelectedDetail != null)
                {
                    SelectedDetail.IsAlarmTypeNoVideo = value;

                    if (!value)
                    {
                        SelectedDetail.AlarmTypeNoVideoId = null;
                        SelectedDetail.AlarmTypeNoVideoOther = "";
                        SelectedNoVideoType = null;
                    }
                }
            }
        }

        public PritavikFacilityType SelectedFacilityType
        {
            get { return selectedFacilityType; }
            set
            {
                if (value != null && value != selectedFacilityType)
                {
                    selectedFacilityType = value;
                    if (SelectedDetail != null)
                    {
                        SelectedDetail.FacilityTypeId = value.Id;
                    }
                    ShowFacilityOther = (selectedFacilityType.Name == "Other");
                }
                else
                {
                    selectedFacilityType = value;
                }
                NotifyPropertyChanged("SelectedFacilityType");
            }
        }

        public bool ShowVideoOther
        {
            get
            {
                return showVideoOther;
            }
            set
            {
                showVideoOther = value;
                NotifyPropertyChanged("ShowVideoOther");
            }
        }

        public bool ShowAlertOther
        {
            get
            {
                return showAlertOther;
            }
            set
            {
                showAlertOther = value;
                NotifyPropertyChanged("ShowAlertOther");
            }
        }

        public bool ShowFacilityOther
        {
            get
            {
                return showFacilityOther;
            }
            set
            {
                showFacilityOther = value;
                NotifyPropertyChanged("ShowFacilityOther");
            }
        }

        public ICommand SaveCommand { get; set; }
        public ICommand AddEditDetailsClicked { get; set; }

        public CmpEsmAlertInformationHelper(ICmpEsmAlertInformation view,
            CmpTtxModel model, ICmpTtxService service)
            : base(view, model)
        {
            this.service = service;
            // No detail is selected yet, so these setters change only the helper's own state.
            // HasVideo = false turns NoVideo on, and the next line turns it off again, leaving
            // neither video option checked.
            this.SelectedAlarmType = new PritavikAlarmType();
            this.SelectedFacilityType = new PritavikFacilityType();
            this.SelectedNoVideoType = new PritavikAlarmType();
            this.HasVideo = false;
            this.NoVideo = false;
            AddEditDetailsClicked = new ActionCommand(HandleAddEditDetails);
            this.SaveCommand = new ActionCommand(HandleSaveCommand);
            this.SelectedFacilityType = new PritavikFacilityType();
        }

        /// <summary>
        /// The command parameter must be a PritavikTtxCmEsmDetail. isEditing stays true only for the
        /// length of this method.
        /// </summary>
        private void HandleAddEditDetails(Object parameter)
        {
            this.SelectedDetail = (PritavikTtxCmEsmDetail)parameter;
            isEditing = true;
            // A null AlarmTypeId gives null, which turns IsIntrusion off and so clears the
            // detail's no-video fields; an id with no match in CmEsmAlarmTypes does the same.
            this.SelectedAlarmType = (this.SelectedDetail.AlarmTypeId == null) ? null : Model.CmEsmAlarmTypes.FirstOrDefault(n => n.Id == SelectedDetail.AlarmTypeId);
            // Id 180 forces the alert free-text box on whatever the type's name is, and drops the
            // no-video object reference. Any other type discards leftover AlertTypeOther text.
            if (SelectedAlarmType != null && SelectedAlarmType.Id == 180)
            {
                ShowAlertOther = true;
                SelectedDetail.AlarmTypeNoVideo = null;
            }
            else
            {
                SelectedDetail.AlertTypeOther = string.Empty;
            }
            // A FacilityTypeId with no match in PritavikFacilityTypes gives null, which leaves the
            // "Other" flag as it was.
            this.SelectedFacilityType = (this.SelectedDetail.FacilityTypeId == null) ? null : Model.PritavikFacilityTypes.FirstOrDefault(n => n.Id == SelectedDetail.FacilityTypeId.Value);
            if (this.SelectedDetail.IsAlarmTypeNoVideo != null)
            {
                // The stored answer is replayed through the setters. A true value gives HasVideo
                // false and NoVideo true and keeps the type. A false value gives HasVideo true,
                // and its NoVideo = false clears AlarmTypeNoVideoId, so the lookup on the next
                // line yields null.
                this.HasVideo = !this.SelectedDetail.IsAlarmTypeNoVideo.GetValueOrDefault();
                this.SelectedNoVideoType = SelectedDetail.AlarmTypeNoVideoId.HasValue ? Model.CmEsmIntrusionAlarmTypes.FirstOrDefault(n => n.Id == SelectedDetail.AlarmTypeNoVideoId) : null;
            }
            else
            {
                // With no stored answer the fields are written directly, because HasVideo = false
                // would set NoVideo true and write IsAlarmTypeNoVideo = true onto a detail that
                // has none.
                hasVideo = false;
                noVideo = false;
                NotifyPropertyChanged("HasVideo");
                NotifyPropertyChanged("NoVideo");
            }
            isEditing = false;
        }

        private void HandleSaveCommand(Object parameter)
        {
            Model.ClearErrors();
            if (SelectedDetail != null)
            {

                var validator = new TtxCmpEsmDetailValidator();
                var results = validator.Validate(SelectedDetail);
                if (!results.IsValid)
                {
                    ModelError error;
                    foreach (var failure in results.Errors)
                    {
                        error = new ModelError(failure.PropertyName, failure.ErrorMessage, ModelErrorType.Validation);
                        Model.Errors.Add(error);
                    }
                    IPopup validation = new ValidationErrors(Model);
                    validation.DisplayPopup();
                }
                else
                {
                    // The setters already wrote every choice into the old detail, so success only
                    // starts a fresh one. Setting the selections to null skips their write-back
                    // branches. IsIntrusion = false then clears the fresh detail's no-video
                    // fields, and ShowAlertOther is reset here because a null alarm type leaves it
                    // alone.
                    SelectedDetail = new PritavikTtxCmEsmDetail();
                    SelectedAlarmType = null;
                    SelectedFacilityType = null;
                    SelectedNoVideoType = null;
                    this.IsIntrusion = false;
                    this.ShowAlertOther = false;
                }
            }
            else
            {

               // Saving before any Details click reports a single error with an empty property
               // name.
               ModelError error = new ModelError("", "Please select the Alert for which you want to enter information by clicking the 'Details' button.", ModelErrorType.Validation);
                
                Model.Errors.Add(error);
                IPopup validation = new ValidationErrors(Model);
                validation.DisplayPopup();
                

            }
        }

    }
}
