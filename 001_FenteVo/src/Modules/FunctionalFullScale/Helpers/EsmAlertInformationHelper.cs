/*
 * Edits one ESM alert detail at a time for the shared FfsModel. The AddEditDetailsClicked command
 * loads a PritavikFfsEsmDetail into SelectedDetail and fills the selection properties from the
 * model's lookup lists. From then on, the bound properties write chosen Ids and the video answer
 * back into that same detail object. The setters cascade: SelectedAlarmType sets IsIntrusion and
 * ShowAlertOther, IsIntrusion resets the video fields, and HasVideo forces NoVideo to its
 * opposite, which writes IsAlarmTypeNoVideo. SaveCommand validates the detail and, if it passes,
 * swaps in a new empty detail and clears the selections.
 */
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.FunctionalFullScale.Services;
using FenteVo.Modules.FunctionalFullScale.Views;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Validators;

namespace FenteVo.Modules.FunctionalFullScale.Helpers
{
    public class EsmAlertInformationHelper : BaseViewHelper<IEsmAlertInformation, FfsModel>
    {
        private IFfsService service;
        private PritavikFfsEsmDetail selectedDetail;
        private PritavikAlarmType alarmType;
        private PritavikAlarmType noVideoType = new PritavikAlarmType();
        private bool hasVideo;
        private bool noVideo;
        private bool isIntrusion;
        private bool showAlertOther;
        private bool showVideoOther;
        private bool showFacilityOther;
        /// <summary>
        /// True only while HandleAddEditDetails loads a detail; the IsIntrusion setter reads it.
        /// </summary>
        private bool isEditing;
        private PritavikFacilityType selectedFacilityType = new PritavikFacilityType();

        public PritavikFfsEsmDetail SelectedDetail
        {
            set
            {
                // A null value is ignored, so once a detail is set, SelectedDetail cannot go back
                // to null.
                if (value != null && value != selectedDetail)
                {
                    selectedDetail = value;
                    NotifyPropertyChanged("SelectedDetail");
                }
            }
            get
            {
                return selectedDetail;
            }
        }

        public PritavikAlarmType SelectedAlarmType
        {
            set
            {
                if (value != null && value != alarmType)
                {
                    alarmType = value;
                    // Only Ids 60 and 73 make IsIntrusion true; any other type sets it false,
                    // which wipes the detail's no-video fields through the IsIntrusion setter.
                    IsIntrusion = (alarmType.Id == 60) || (alarmType.Id == 73);
                    // The Other check is an exact, case-sensitive name match.
                    ShowAlertOther = (alarmType.Name == "Other");
                    if (SelectedDetail != null)
                        SelectedDetail.AlarmTypeId = value.Id;
                }
                else
                {
                    // A null or unchanged value is stored without updating ShowAlertOther or the
                    // detail's AlarmTypeId; only null also forces IsIntrusion to false.
                    alarmType = value;
                    if (value == null)
                        IsIntrusion = false;
                }
                NotifyPropertyChanged("SelectedAlarmType");
            }
            get
            {
                return alarmType;
            }
        }

        public PritavikAlarmType SelectedNoVideoType
        {
            set
            {
                if (value != null && value != noVideoType)
                {
                    noVideoType = value;
                    ShowVideoOther = (noVideoType.Name == "Other");
                    if (SelectedDetail != null)
                        SelectedDetail.AlarmTypeNoVideoId = value.Id;
                }
                else
                {
                    // A null or unchanged value leaves ShowVideoOther and AlarmTypeNoVideoId as
                    // they were, so callers that clear this also reset those themselves, as the
                    // IsIntrusion setter does.
                    noVideoType = value;
                }
                NotifyPropertyChanged("SelectedNoVideoType");
            }
            get
            {
                return noVideoType;
            }
        }

        public bool IsIntrusion
        {
            set
            {
                isIntrusion = value;
                NotifyPropertyChanged("IsIntrusion");
                // Trace of leaving intrusion: HasVideo = false makes NoVideo true, which writes
                // IsAlarmTypeNoVideo true. Then NoVideo = false writes it false and clears the
                // no-video Id and text. The detail therefore ends with IsAlarmTypeNoVideo false,
                // not null.
                if (!value && (SelectedDetail != null))
                {
                    SelectedDetail.AlarmTypeNoVideo = null;
                    HasVideo = false;
                    NoVideo = false;
                    SelectedDetail.AlarmTypeNoVideoId = null;
                    SelectedDetail.AlarmTypeNoVideoOther = "";
                    SelectedNoVideoType = null;
                    ShowVideoOther = false;
                }
                else if ((SelectedDetail != null) && !SelectedDetail.AlarmTypeNoVideoId.HasValue && !isEditing)
                {
                    // When intrusion is on for a detail without a no-video type, and no detail is
                    // loading, the answer resets to unanswered. IsAlarmTypeNoVideo is set to null
                    // last because the two flag setters above each write it.
                    HasVideo = false;
                    NoVideo = false;
                    SelectedDetail.IsAlarmTypeNoVideo = null;
                }
            }
            get
            {
                return isIntrusion;
            }
        }

        public bool HasVideo
        {
            set
            {
                hasVideo = value;
                NotifyPropertyChanged("HasVideo");
                // The two flags are kept opposite through this line. To end with both false, a
                // caller must set HasVideo and then NoVideo, or write the backing fields directly.
                NoVideo = !hasVideo;
            }
            get
            {
                return hasVideo;
            }
        }

        public bool NoVideo
        {
            set
            {
                noVideo = value;
                NotifyPropertyChanged("NoVideo");
                if (SelectedDetail != null)
                {
                    // The detail's nullable IsAlarmTypeNoVideo follows NoVideo; false also drops
                    // any chosen no-video type and its Other text.
                    SelectedDetail.IsAlarmTypeNoVideo = value;
                    if (!value)
                    {
                        SelectedDetail.AlarmTypeNoVideoId = null;
                        SelectedDetail.AlarmTypeNoVideoOther = "";
                        SelectedNoVideoType = null;
                    }
                }
            }
            get
            {
                return noVideo;
            }
        }

        public PritavikFacilityType SelectedFacilityType
        {
            set
            {
                if (value != null && value != selectedFacilityType)
                {
                    selectedFacilityType = value;
                    if (SelectedDetail != null)
                        SelectedDetail.FacilityTypeId = value.Id;

                    ShowFacilityOther = (selectedFacilityType.Name == "Other");
                }
                else
                {
                    // As with alarm types, a null or unchanged value writes no FacilityTypeId and
                    // leaves ShowFacilityOther unchanged.
                    selectedFacilityType = value;
                }
                NotifyPropertyChanged("SelectedFacilityType");
            }
            get
            {
                return selectedFacilityType;
            }
        }

        public bool ShowVideoOther
        {
            set
            {
                showVideoOther = value;
                NotifyPropertyChanged("ShowVideoOther");
            }
            get
            {
                return showVideoOther;
            }
        }

        public bool ShowAlertOther
        {
            set
            {
                showAlertOther = value;
                NotifyPropertyChanged("ShowAlertOther");
            }
            get
            {
                return showAlertOther;
            }
        }

        public bool ShowFacilityOther
        {
            set
            {
                showFacilityOther = value;
                NotifyPropertyChanged("ShowFacilityOther");
            }
            get
            {
                return showFacilityOther;
            }
        }

        public EsmAlertInformationHelper(IEsmAlertInformation view, FfsModel model, IFfsService service)
            : base(view, model)
        {
            this.service = service;
            // HasVideo = false sets NoVideo true through the setter, so the next line is needed to
            // start with both flags false. SelectedDetail is still null, so nothing is written to
            // a detail.
            HasVideo = false;
            NoVideo = false;

            // Selections start as empty objects rather than null; with no detail yet, these
            // setters only update flags and notify.
            SelectedAlarmType = new PritavikAlarmType();
            SelectedFacilityType = new PritavikFacilityType();
            SelectedNoVideoType = new PritavikAlarmType();
            AddEditDetailsClicked = new ActionCommand(HandleAddEditDetails);
            SaveCommand = new ActionCommand(HandleSaveCommand);

            SelectedFacilityType = new PritavikFacilityType();
        }

        public ICommand AddEditDetailsClicked { set; get; }

        public ICommand SaveCommand { set; get; }

        /// <summary>
        /// The parameter must be a PritavikFfsEsmDetail. isEditing stays true while fields load so the
        /// IsIntrusion setter keeps the stored video answer.
        /// </summary>
        private void HandleAddEditDetails(object parameter)
        {
            SelectedDetail = (PritavikFfsEsmDetail)parameter;
            isEditing = true;
            // A stored AlarmTypeId missing from EsmAlarmTypes also yields null. The setter's null
            // branch then sets IsIntrusion false and clears the no-video fields; isEditing does
            // not prevent that branch.
            SelectedAlarmType = SelectedDetail.AlarmTypeId == null ? null : Model.EsmAlarmTypes.FirstOrDefault(n => n.Id == SelectedDetail.AlarmTypeId);
            // Ids 74 and 61 keep the detail's AlertTypeOther text and show its field; any other or
            // missing type empties the text.
            if (SelectedAlarmType == null || (SelectedAlarmType.Id != 74 && SelectedAlarmType.Id != 61))
            {
                SelectedDetail.AlertTypeOther = string.Empty;
            }
            else
            {
                ShowAlertOther = true;
                SelectedDetail.AlarmTypeNoVideo = null;
            }

            SelectedFacilityType = SelectedDetail.FacilityTypeId == null ? null : Model.PritavikFacilityTypes.FirstOrDefault(n => n.Id == SelectedDetail.FacilityTypeId.Value);

            // A stored answer restores HasVideo, and through it NoVideo, and looks up the no-video
            // type in EsmIntrusionAlarmTypes. A null answer means unanswered.
            if (SelectedDetail.IsAlarmTypeNoVideo != null)
            {
                HasVideo = (bool)!SelectedDetail.IsAlarmTypeNoVideo;
                SelectedNoVideoType = SelectedDetail.AlarmTypeNoVideoId == null ? null :
                                 Model.EsmIntrusionAlarmTypes.FirstOrDefault(n => n.Id == SelectedDetail.AlarmTypeNoVideoId);
            }
            else
            {
                // The backing fields are written directly, because going through HasVideo would
                // set NoVideo true and write IsAlarmTypeNoVideo back into the detail.
                hasVideo = false;
                noVideo = false;
                NotifyPropertyChanged("HasVideo");
                NotifyPropertyChanged("NoVideo");
            }
            isEditing = false;
        }

        private void HandleSaveCommand(object parameter)
        {
            Model.ClearErrors();
            
            // A null SelectedDetail, or one without an AlertNumber, gets the select-a-detail
            // message instead of validation.
            if (SelectedDetail != null && SelectedDetail.AlertNumber != null)
            {
                FfsEsmDetailValidator validator = new FfsEsmDetailValidator();
                var results = validator.Validate(SelectedDetail);
                if (!results.IsValid)
                {
                    // Each failure is copied into Model.Errors with its property name so the
                    // ValidationErrors popup can list it.
                    foreach (var r in results.Errors)
                    {
                        ModelError error = new ModelError(r.PropertyName, r.ErrorMessage, ModelErrorType.Validation);
                        Model.Errors.Add(error);
                    }

                    ValidationErrors view2 = new ValidationErrors(Model);

                    view2.DisplayPopup();
                }
                else
                {
                    // SelectedDetail is replaced first, so the null and false assignments below
                    // cascade onto the new empty detail, not the one just validated. For example,
                    // SelectedAlarmType = null sets IsIntrusion false, which clears the new
                    // detail's no-video fields.
                    SelectedDetail = new PritavikFfsEsmDetail();
                    SelectedAlarmType = null;
                    SelectedFacilityType = null;
                    SelectedNoVideoType = null;
                    IsIntrusion = false;
                    ShowAlertOther = false;
                }
            }
            else
            {
                // The property name is empty because this message belongs to no single field.
                ModelError error = new ModelError("", "Please select the Alert for which you want to enter information by clicking the 'Details' button.", ModelErrorType.Validation);
                Model.Errors.Add(error);

                ValidationErrors view2 = new ValidationErrors(Model);

                view2.DisplayPopup();
            }
         }
    }
}
