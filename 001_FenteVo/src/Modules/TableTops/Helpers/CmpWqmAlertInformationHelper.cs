/*
 * Edits the water quality parameters linked to one PritavikTtxCmWqmDetail at a time. The Details
 * command loads a detail into SelectedDetail and ticks the CheckList entries that match its links
 * in Model.SelectedWaterQualityParameters. The Save command validates the ticks, replaces those
 * links with one per ticked entry, and resets the form to a blank detail. Each detail's Parameters
 * string is a comma-separated list of its selected parameter names, rebuilt at construction, on
 * load and on save. Ticking the CheckList entry with Id 7 sets ShowOther and makes OtherInfor
 * required.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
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
    public class CmpWqmAlertInformationHelper : BaseViewHelper<ICmpWqmAlertInformation, CmpTtxModel>
    {
        #region Properties

        ICmpTtxService service;
        private string otherinfor = string.Empty;

        public bool ShowOther
        {
            get { return showOther; }
            set
            {
                if (showOther != value)
                {
                    showOther = value;
                    NotifyPropertyChanged("ShowOther");
                }
            }
        }

        /// <summary>
        /// A null value or the same collection is ignored, so CheckList is never null after
        /// construction.
        /// </summary>
        public ObservableCollection<LookUpModel> CheckList
        {
            get { return checkList; }
            set
            {
                if (value != null && checkList != value)
                {
                    checkList = value;
                    NotifyPropertyChanged("CheckList");
                }
            }
        }

        /// <summary>
        /// Null is ignored and the previous text is kept, so OtherInfor stays a non-null string.
        /// </summary>
        public string OtherInfor
        {
            get { return otherinfor; }
            set
            {
                if (value != null)
                {
                    otherinfor = value;
                    NotifyPropertyChanged("OtherInfor");
                }
            }
        }

        public PritavikTtxCmWqmDetail SelectedDetail
        {
            get { return selectedDetail; }
            set
            {
                selectedDetail = value;
                NotifyPropertyChanged("SelectedDetail");
            }
        }

        #endregion Properties

        #region Fields

        private ObservableCollection<LookUpModel> checkList = new ObservableCollection<LookUpModel>();
        private PritavikTtxCmWqmDetail selectedDetail;
        private bool showOther;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Builds an unticked CheckList from Model.AlarmParameters and fills the Parameters summary
        /// of every existing detail before the commands are wired.
        /// </summary>
        public CmpWqmAlertInformationHelper(ICmpWqmAlertInformation view, CmpTtxModel model, ICmpTtxService service)
            : base(view, model)
        {
            this.service = service;

            GetAlarmparameters();

            UpdateWqmDetail();

            AddEditDetailsClicked = new ActionCommand(HandleAddEditDetails);
            SaveCommand = new ActionCommand(HandleSaveCommand);
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// For each detail, this clears Parameters and appends the name of each linked alarm
        /// parameter. Two linked parameters named A and B give "A, B": the first name is added bare
        /// and later ones get ", " in front.
        /// </summary>
        private void UpdateWqmDetail()
        {
            foreach (var item in Model.WqmDetails.ToList())
            {
                item.Parameters = string.Empty;

                foreach (var q in Model.SelectedWaterQualityParameters.Where(x => x.TtxCmWqmDetail == item).ToList())
                {
                    var Param = Model.AlarmParameters.FirstOrDefault(n => n.Id == q.WqmWaterQualityParameterId);
                    item.Parameters += item.Parameters == string.Empty ? Param.Name : ", " + Param.Name;
                }
            }
        }

        /// <summary>
        /// Rebuilds the list with one unticked entry per alarm parameter. Each entry's
        /// PropertyChanged is routed through m_PropertyChanged, so ticking an entry reaches the
        /// NotifyPropertyChanged override below.
        /// </summary>
        private void GetAlarmparameters()
        {
            if (CheckList == null)
                CheckList = new ObservableCollection<LookUpModel>();
            else
                CheckList.Clear();

            foreach (var item in Model.AlarmParameters.ToList())
            {
                var check = new LookUpModel
                {
                    Id = item.Id,
                    Name = item.Name,
                    IsChecked = false
                };

                check.PropertyChanged += m_PropertyChanged;

                CheckList.Add(check);
            }
        }

        /// <summary>
        /// Re-raises a CheckList entry's property change as a change of this helper, using the same
        /// property name.
        /// </summary>
        private void m_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Every property notification passes through here. Only "IsChecked" recomputes ShowOther,
        /// which is true while the entry with Id 7 is ticked.
        /// </summary>
        protected override void NotifyPropertyChanged(string propertyName)
        {
            base.NotifyPropertyChanged(propertyName);

            if (propertyName == "IsChecked")
            {
                ShowOther = CheckList.Any(item => item.IsChecked && item.Id == 7);
            }
        }

        /// <summary>
        /// The parameter must be a PritavikTtxCmWqmDetail. Another type throws InvalidCastException at
        /// the cast, and null throws at the Parameters reset.
        /// </summary>
        private void HandleAddEditDetails(object parameter)
        {
            SelectedDetail = (PritavikTtxCmWqmDetail)parameter;

            // The rebuilt list starts unticked, so only the links of the chosen detail end up
            // ticked. Each tick raises IsChecked, which updates ShowOther.
            GetAlarmparameters();
            SelectedDetail.Parameters = string.Empty;
            foreach (var item in CheckList)
            {
                // A CheckList entry counts as selected when a link has the same parameter id and
                // points to this exact detail object.
                var Param = Model.SelectedWaterQualityParameters.FirstOrDefault(x => x.WqmWaterQualityParameterId == item.Id && x.TtxCmWqmDetail == SelectedDetail);

                if (Param != null)
                {
                    item.IsChecked = true;
                    SelectedDetail.Parameters += SelectedDetail.Parameters == string.Empty ? item.Name : ", " + item.Name;

                    // The Other text is read only from the link for entry 7. A null value there is
                    // ignored by OtherInfor's setter, which leaves the previous text in place.
                    if (item.Id == 7)
                        OtherInfor = Param.WaterQualityParameterOther;
                }
            }
        }

        private void HandleSaveCommand(object parameter)
        {
            // Errors left from an earlier save are cleared first, so the popup shows only the
            // problems found in this attempt.
            Model.ClearErrors();
            if (SelectedDetail != null)
            {
                var alertnumber = SelectedDetail.AlertNumber;
                // The two manual checks are exclusive: without any tick, the Other text is not
                // checked. With entry 7 ticked, an empty OtherInfor blocks the rebuild of
                // Parameters.
                if (CheckList.FirstOrDefault(x => x.IsChecked == true) == null)
                {
                    var error = new ModelError("Parameter", "Water quality parameter must be selected", ModelErrorType.Validation);
                    Model.Errors.Add(error);
                }
                else if (CheckList.FirstOrDefault(x => x.IsChecked == true && x.Id == 7) != null && OtherInfor == string.Empty)
                {
                    var wrror = new ModelError("Other Parameter", "Other Water quality parameter should not be empty", ModelErrorType.Validation);
                    Model.Errors.Add(wrror);
                }
                else
                {
                    SelectedDetail.Parameters = string.Empty;
                    foreach (var item in CheckList.Where(x => x.IsChecked))
                    {
                        SelectedDetail.Parameters += SelectedDetail.Parameters == string.Empty ? item.Name : ", " + item.Name;
                    }
                    // The Other text is copied whenever CheckList contains an entry with Id 7,
                    // ticked or not.
                    Model.OtherAlarmParameter = CheckList.FirstOrDefault(o => o.Id == 7) == null ? string.Empty : OtherInfor;
                }
                var customValidator = new TtxCmpWqmDetailValidator();
                // The validator runs even when a manual error was added. Its failures are appended
                // to those errors, so a single popup lists both.
                var result = customValidator.Validate(SelectedDetail);

                if (!result.IsValid || Model.Errors.Count > 0)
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
                    // Old links of this detail are removed before the new ones are added. Each
                    // link's back-reference is nulled before it leaves the collection.
                    foreach (var itemToRemove in Model.SelectedWaterQualityParameters.Where(x => x.TtxCmWqmDetail == SelectedDetail).ToList())
                    {
                        itemToRemove.TtxCmWqmDetail = null;
                        Model.SelectedWaterQualityParameters.Remove(itemToRemove);
                    }

                    foreach (var item in CheckList.Where(x => x.IsChecked))
                    {
                        var waterQualityParameter = new PritavikTtxCmWqmWaterQualityParameter
                        {
                            TtxCmWqmDetail = SelectedDetail,
                            WqmWaterQualityParameterId = item.Id,
                            WaterQualityParameterOther = item.Id == 7 ? OtherInfor : string.Empty
                        };
                       
                        Model.SelectedWaterQualityParameters.Add(waterQualityParameter);
                    }
                    // After a successful save, the form moves to a new blank detail with an
                    // unticked list and empty Other text. SelectedDetail is then non-null, so a
                    // later save runs the checks against that blank detail.
                    SelectedDetail = new PritavikTtxCmWqmDetail();
                    GetAlarmparameters();
                    OtherInfor = "";
                    ShowOther = false;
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

        public ICommand AddWaterQualityParameter
        {
            get;
            set;
        }

        public ICommand SelectAlarmParameter
        {
            get;
            set;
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

        public override void Dispose()
        {
            base.Dispose();
        }
        #endregion Methods
    }
}
