/*
 * Lets the user tick water-quality parameters for one alert detail, check the choice and store it
 * in the shared FfsModel as PritavikFfsWaterQualityParameter links. The constructor builds a tick
 * list from Model.AlarmParameters and refreshes each detail's Parameters text from the links
 * already saved. HandleAddEditDetails must run before a save: it picks the detail and restores its
 * ticks. HandleSaveCommand then validates, replaces that detail's links and resets the form. The
 * tick-list entry whose Id is 7 also has a free-text value (OtherInfor), which is shown only while
 * it is ticked.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using System.Windows.Controls;
using FenteVo.Modules.Shared.Views;
using System.ComponentModel;
using System.Windows;
using FenteVo.Source.Models;
using FenteVo.Source.Validators;
using FenteVo.Source.UI;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.FunctionalFullScale.Services;
using FenteVo.Modules.FunctionalFullScale.Views;
using MessageBox = System.Windows.MessageBox;
using FenteVo.Modules;

namespace FenteVo.Modules.FunctionalFullScale.Helpers
{
   /// <summary>
   /// Edits the water-quality parameters of one alert detail. Saved ticks are kept as
   /// PritavikFfsWaterQualityParameter entries in Model.SelectedWaterQualityParameters, each linked to
   /// its detail.
   /// </summary>
   public class WqmAlertInformationHelper : BaseViewHelper<IWqmAlertInformation, FfsModel>
   {
       #region Private Declaration

       /// <summary>
       /// Raises a change notice only when the value really changes; NotifyPropertyChanged
       /// recomputes this each time an entry is ticked or unticked.
       /// </summary>
       public bool ShowOther { get { return showOther; } set { if (showOther != value) { showOther = value; NotifyPropertyChanged("ShowOther"); } } }
        private  IFfsService service;
       
       #endregion

       #region FFS Region

       #region Properties

       public ObservableCollection<LookUpModel> CheckList
       {
           get { return checkList; }
           // Null and the same collection are ignored, so CheckList is never null once built.
           set { if (value != null && checkList != value) { checkList = value; NotifyPropertyChanged("CheckList"); } }
       }

       public string OtherInfor
       {
           get { return otherinfor; }
           // Null is ignored, so the text stays a string; the save check compares it with
           // string.Empty.
           set { if (value != null) { otherinfor = value; NotifyPropertyChanged("OtherInfor"); } }
       }

       private PritavikFfsWqmDetail selectedDetail;
       public PritavikFfsWqmDetail SelectedDetail
       {
           get { return selectedDetail; }
           set
           {
               selectedDetail = value;
               NotifyPropertyChanged("SelectedDetail");
           }
       }

       #endregion
       #endregion

       #region Constructor

       #region Private Declarations

       string otherinfor = string.Empty;
       bool showOther = false;
       ObservableCollection<LookUpModel> checkList = new ObservableCollection<LookUpModel>();
       #endregion

       public WqmAlertInformationHelper(IWqmAlertInformation view, FfsModel model, IFfsService service)
           : base(view, model)
       {
           this.service = service;
           GetAlarmparameters();
           UpdateWqmDetail();
           AddEditDetailsClicked = new ActionCommand(HandleAddEditDetails);
           SaveCommand = new ActionCommand(HandleSaveCommand);
       }

       /// <summary>
       /// Rebuilds every detail's Parameters text from the saved links. Names are looked up in
       /// Model.AlarmParameters by id and joined in link order, so links to "A" then "B" give "A,
       /// B".
       /// </summary>
       private void UpdateWqmDetail()
       {
            // ToList takes a snapshot, so the loop walks a fixed copy of the details.
            foreach (var item in Model.WqmDetails.ToList())
            {
                item.Parameters = string.Empty;
                foreach (var selectedParameter in Model.SelectedWaterQualityParameters.Where(x => x.FfsWqmDetail == item).ToList())
                {
                    var alarmParameter = Model.AlarmParameters.FirstOrDefault(n => n.Id == selectedParameter.WqmWaterQualityParameterId);
                    item.Parameters += item.Parameters == string.Empty ? alarmParameter.Name : ", " + alarmParameter.Name;
                }
            }
       }

       /// <summary>
       /// Fills CheckList with one unticked entry per alarm parameter, reusing the same collection
       /// so bindings to it stay attached.
       /// </summary>
       private void GetAlarmparameters()
       {
           if (CheckList == null)
           {
               CheckList = new ObservableCollection<LookUpModel>();
           }
           else
           {
               CheckList.Clear();
           }
           foreach (var item in Model.AlarmParameters.ToList())
            {
                var check = new LookUpModel { Id = item.Id, Name = item.Name, IsChecked = false };
                // Each entry's change events are passed on to this helper, so an IsChecked change
                // reaches the override below.
                check.PropertyChanged += new PropertyChangedEventHandler(m_PropertyChanged);
                CheckList.Add(check);
            }
       }

       private void m_PropertyChanged(object sender, PropertyChangedEventArgs e)
       {
           NotifyPropertyChanged(e.PropertyName);
       }

       /// <summary>
       /// Passes every event to the base, and on an IsChecked change sets ShowOther true only while
       /// the entry with Id 7 is ticked.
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
       /// Loads a detail for editing. It first resets every tick, then ticks the parameters saved
       /// for this detail and rebuilds its Parameters text in CheckList order.
       /// </summary>
       private void HandleAddEditDetails(object parameter)
       {
           // The parameter must be a PritavikFfsWqmDetail; anything else fails at the cast, and null
           // fails on the lines below.
           SelectedDetail=(PritavikFfsWqmDetail)parameter;
           GetAlarmparameters();
            SelectedDetail.Parameters = string.Empty;
            foreach (var item in CheckList)
            {
                var check = Model.SelectedWaterQualityParameters.FirstOrDefault(x => x.WqmWaterQualityParameterId == item.Id && x.FfsWqmDetail == SelectedDetail);
                if (check != null)
                {
                    item.IsChecked = true;
                    SelectedDetail.Parameters += SelectedDetail.Parameters==string.Empty?item.Name:", " + item.Name;
                    if (item.Id==7)
                    {
                        // Only the Id 7 link carries the free text, so that link alone restores
                        // OtherInfor.
                        OtherInfor = check.WaterQualityParameterOther;
                    }
                }
            }

       }

       /// <summary>
       /// Checks the ticks, then replaces the selected detail's links. It needs a detail with an
       /// AlertNumber, which HandleAddEditDetails supplies.
       /// </summary>
       private void HandleSaveCommand(object parameter)
       {
            // Old errors are cleared first, so only this attempt's problems count against the
            // Errors check below.
            Model.ClearErrors();
            if (SelectedDetail != null && SelectedDetail.AlertNumber != null)
            {
                // The first failed check adds one error and skips the later checks; the Parameters
                // text is rebuilt only when both checks pass.
                if (CheckList.FirstOrDefault(x => x.IsChecked) == null)
                {
                    var error = new ModelError("Parameter", "Water quality parameter must be selected", ModelErrorType.Validation);
                    Model.Errors.Add(error);
                }
                else if ((CheckList.FirstOrDefault(x => x.IsChecked && x.Id == 7) != null && OtherInfor == string.Empty))
                {
                    var error = new ModelError("Other Parameter", "Other Water quality parameter should not be empty", ModelErrorType.Validation);
                    Model.Errors.Add(error);
                }
                else
                {
                    SelectedDetail.Parameters = string.Empty;
                    foreach (var item in CheckList.Where(x => x.IsChecked))
                    {
                        SelectedDetail.Parameters += SelectedDetail.Parameters == string.Empty ? item.Name : ", " + item.Name;
                    }
                    // This looks for an Id 7 entry in the list, ticked or not; if one is there,
                    // the current OtherInfor is copied, otherwise an empty string.
                    Model.OtherAlarmParameter = CheckList.FirstOrDefault(o => o.Id == 7) == null ? "" : OtherInfor;
                }
                // The validator runs even after a check has failed, so its messages and the
                // earlier ones appear in one popup.
                var ffsWqmDetailValidator = new FfsWqmDetailValidator();
                var result = ffsWqmDetailValidator.Validate(SelectedDetail);
                if (!result.IsValid || Model.Errors.Count > 0)
                {
                    foreach (var error in result.Errors)
                    {
                        var message = new ModelError(error.PropertyName, error.ErrorMessage, ModelErrorType.Validation);
                        Model.Errors.Add(message);
                    }
                    var valiationErrorPopup = new ValidationErrors(Model);
                    valiationErrorPopup.DisplayPopup();
                    // Returning here leaves the saved links and the form as they were, so the user
                    // can fix the ticks and save again.
                    return;
                }
                // ToList takes a snapshot, so removing links does not change the sequence being
                // looped over.
                foreach (var item in Model.SelectedWaterQualityParameters.Where(x=>x.FfsWqmDetail==SelectedDetail).ToList())
                {
                    // The link is detached from the detail before removal, so it no longer matches
                    // this detail.
                    item.FfsWqmDetail = null;
                    Model.SelectedWaterQualityParameters.Remove(item);
                }
                foreach (var item in CheckList.Where(x => x.IsChecked))
                {
                    // The text is kept only on the Id 7 link; other links get an empty string.
                    var waterQualityParameter = new PritavikFfsWaterQualityParameter { FfsWqmDetail = SelectedDetail, WqmWaterQualityParameterId = item.Id, WaterQualityParameterOther = item.Id==7?OtherInfor:string.Empty};
                    Model.SelectedWaterQualityParameters.Add(waterQualityParameter);
                }

                // The form is reset to a fresh detail with no ticks and no text, so another detail
                // must be chosen through the Details button before the next save.
                SelectedDetail = new PritavikFfsWqmDetail();
                GetAlarmparameters();
                OtherInfor="";
                ShowOther = false;
            }
            else
            {
                // Shown when no detail was chosen or the chosen detail has no AlertNumber.
                var error = new ModelError("", "Please select the Alert for which you want to enter information by clicking the 'Details' button.", ModelErrorType.Validation);
                Model.Errors.Add(error);
                var validationPopup = new ValidationErrors(Model);
                validationPopup.DisplayPopup();
            }
       }
       #endregion

       #region Wiring up Commands
       public ICommand AddWaterQualityParameter { get; set; }
       public ICommand SelectAlarmParameter { get; set; }
       public ICommand SaveCommand { get; set; }
       public ICommand AddEditDetailsClicked { get; set; }
       #endregion

       #region Overrides

       public override void Dispose()
       {
           base.Dispose();
       }
       #endregion

   }
}
