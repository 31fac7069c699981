/*
 * Drives the adding and editing of alert details for the single PhsTtx held in the model. The
 * constructor picks the model's first PhsTtx, or a new one if there is none, copies its details
 * into Model.PhsDetails and wires the commands. Choosing an event detection system creates a
 * numbered PhsDetail, and the NumberOfCases text resizes that detail's complaint rows. Save
 * validates the detail, then either appends it or copies an edited copy back onto the stored
 * alert. It then renumbers every alert by time of day and resets the screen. IsSaveAvailable and
 * IsAddAvailable are always kept opposite, and together they decide whether save appends or
 * updates.
 */
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Validators;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Input;


namespace FenteVo.Modules.TableTops.Helpers;

public class PhsAlertInformationHelper : BaseViewHelper<IPhsAlertInformation, PhsTtxModel>
{
    private IPhsTtxService service;
    /// <summary>
    /// The alert being added or edited. While editing it is a copy from service.CopyDetail, so
    /// changes reach the stored alert only on save.
    /// </summary>
    private PritavikTtxPhsDetail phsDetail;
    private PritavikPhsTtxEventDetectionSystem selectedEDS;
    private bool isAddAvailable;
    private bool isSaveAvailable;
    /// <summary>
    /// Raw text of the cases box, kept apart from PhsDetail.NumberOfCases so that unparseable input
    /// is rejected without changing the detail.
    /// </summary>
    private string numberOfCases;

    public ICommand AddInfoClicked { get; set; }
    public ICommand CaseDetailsClicked { get; set; }
    public ICommand AddClicked { get; set; }
    public ICommand SaveClicked { get; set; }
    public ICommand AddEditDetailsClicked { get; set; }
    public ICommand NumberOfCasesChanged { get; set; }
    public ICommand CancelCommand { get; set; }
    /// <summary>
    /// Every assignment runs HandleNumberOfCasesChanged whenever a detail exists, including the
    /// empty string from ReSetScreen, which therefore also clears that detail's case rows.
    /// </summary>
    public string NumberOfCases { get { return this.numberOfCases; } set { this.numberOfCases = value; NotifyPropertyChanged("NumberOfCases"); if (PhsDetail != null) HandleNumberOfCasesChanged(); } }
    /// <summary>
    /// True means an existing alert is being edited and false means a new one is being added; the
    /// setter flips IsAddAvailable to match.
    /// </summary>
    public bool IsSaveAvailable { get { return isSaveAvailable; } set { isSaveAvailable = value; NotifyPropertyChanged("IsSaveAvailable"); IsAddAvailable = !isSaveAvailable; } }
    public bool IsAddAvailable { get { return isAddAvailable; } set { isAddAvailable = value; NotifyPropertyChanged("IsAddAvailable"); } }
    public PritavikTtxPhsDetail PhsDetail { get { return this.phsDetail; } set { this.phsDetail = value; NotifyPropertyChanged("PhsDetail"); } }
    /// <summary>
    /// Any assignment, null included, runs HandleDataStreamSelectionChanged, which may replace
    /// PhsDetail.
    /// </summary>
    public PritavikPhsTtxEventDetectionSystem SelectedEDS { get { return this.selectedEDS; } set { this.selectedEDS = value; NotifyPropertyChanged("SelectedEDS"); HandleDataStreamSelectionChanged(); } }

    public PhsAlertInformationHelper(IPhsAlertInformation view, PhsTtxModel model, IPhsTtxService service)
        : base(view, model)
    {
        this.service = service;
        // With no PhsTtx yet, a new one is used here, and save later puts it into PhsTtxs.
        Model.PhsTtx = Model.PhsTtxs.Count == 0 ? new PritavikTtxPhs() : Model.PhsTtxs[0];
        // PhsDetails is a separate collection holding the same detail objects, so adding to one
        // does not add to the other; save adds to both.
        Model.PhsDetails = new ObservableCollection<PritavikTtxPhsDetail>(Model.PhsTtx.PritavikTtxPhsDetails);
        IsAddAvailable = true;
        IsSaveAvailable = false;
        AddClicked = new ActionCommand(HandleAddCommand);
        AddEditDetailsClicked = new ActionCommand(HandleAddEditDetailsClicked);
        SaveClicked = new ActionCommand(HandleSaveClicked);
        AddInfoClicked = new ActionCommand(HandleAddInfoClicked);
        CaseDetailsClicked = new ActionCommand(HandleCaseDetailsClicked);
        CancelCommand = new ActionCommand(HandleCancelCommand);
        // Only removals are acted on. UpdateAlertNumbers replaces this collection, so it has to
        // subscribe again.
        Model.PhsDetails.CollectionChanged += this.PhsDetails_CollectionChanged;
    }

    #region Utility Methods

    private void PhsDetails_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // The action is compared by its name, so only Remove is handled, and only the first
        // removed item is unlinked from its PhsTtx before renumbering.
        if (e.Action.ToString().CompareTo("Remove") == 0)
        {
            ((PritavikTtxPhsDetail)e.OldItems[0]).TtxPhs = null;
            UpdateAlertNumbers();
            ReSetScreen();
        }
    }
    private void HandleAddInfoClicked(object parameter)
    {     
        IPopup view = new Phs3e();
        view.DisplayPopup();
    }
    private void HandleNumberOfCasesChanged()
    {
        // Example: "3" is stored as 3, while "abc" fails to parse and only shows a message,
        // leaving the previous count in place.
        if (!string.IsNullOrEmpty(NumberOfCases))
        {
            int Cases;
            bool result = Int32.TryParse(NumberOfCases, out Cases);
            if (result)
            {
                PhsDetail.NumberOfCases = (Int16)Cases;
                // True for any count of zero or more; a negative count reaches ResetCaseDetails
                // only when the complaint list exists and its size differs from that count.
                if (PhsDetail.NumberOfCases >= 0 || (PhsDetail.PritavikTtxPhsDetailComplains != null && this.PhsDetail.PritavikTtxPhsDetailComplains.Count != PhsDetail.NumberOfCases))
                    ResetCaseDetails();
            }
            else
            {
                MessageBox.Show("Enter a positive number for Number of Cases!");
            }
        }
        else
        {
            // Empty text clears both the count and every case row.
            this.PhsDetail.NumberOfCases = null;
            this.PhsDetail.PritavikTtxPhsDetailComplains.Clear();
        }
    }
    private void HandleCancelCommand(object parameter)
    {
        ReSetScreen();
    }
    private void HandleAddCommand(object parameter)
    {
        // Add and Save share one handler, and IsAddAvailable decides whether it appends or
        // updates.
        HandleSaveClicked(parameter);
    }
    private void HandleDataStreamSelectionChanged()
    {      
        if (SelectedEDS != null)
        {
            // While editing, a new selection only retags the edited copy, keeping its time and
            // cases.
            if (IsSaveAvailable && PhsDetail != null)
            {
                PhsDetail.PhsTtxEventDetectionSystemId = this.SelectedEDS.Id;
                return;
            }
            // The next alert number follows the stored count, so with 4 alerts the new one gets 5.
            // Its time is midnight today, and save renumbers afterwards anyway.
            var number = Model.PhsTtx.PritavikTtxPhsDetails.Count();
            PhsDetail = new PritavikTtxPhsDetail() { PhsTtxEventDetectionSystemId = this.SelectedEDS.Id, AlertNumber = (short)(number + 1), AlertTime = DateTime.Today, };
        }
    }
    private void HandleCaseDetailsClicked(object parameter)
    {
        if (this.PhsDetail != null)
        {
            if (this.PhsDetail.NumberOfCases.HasValue && this.PhsDetail.NumberOfCases > 0)
            {
                // Before the cases popup opens, the list is brought to exactly NumberOfCases rows.
                if (this.PhsDetail.PritavikTtxPhsDetailComplains == null || this.PhsDetail.PritavikTtxPhsDetailComplains.Count != this.PhsDetail.NumberOfCases)
                    this.ResetCaseDetails();
                var view = new PhsDetailComplain(this.PhsDetail);
                view.DisplayPopup();
            }
            else
                MessageBox.Show("Enter a positive number for Number of Cases");
        }
    }
    /// <summary>
    /// Grows or shrinks the complaint list to NumberOfCases. For example, 2 rows with a count of 5
    /// gain rows numbered 3, 4 and 5, dated today, while 5 rows with a count of 2 lose indexes 4, 3
    /// and 2. Rows go from the end, so the remaining rows keep their case numbers. A null count
    /// makes both comparisons false, so nothing changes.
    /// </summary>
    private void ResetCaseDetails()
    {       
        var number = PhsDetail.PritavikTtxPhsDetailComplains.Count;
        if (PhsDetail.NumberOfCases > number)
        {
            for (int i = number; i < PhsDetail.NumberOfCases; i++)
            {
                PhsDetail.PritavikTtxPhsDetailComplains.Add(new PritavikTtxPhsDetailComplain()
                {
                    CaseNumber = (Int16)(i + 1),
                    Time = DateTime.Today
                });
            }
        }
        else
        {
            if (PhsDetail.NumberOfCases < number)
            {
                // The i >= 0 guard stops at the first row when the count is negative.
                for (int i = number - 1; i >= PhsDetail.NumberOfCases && i >= 0; i--)
                {
                    PhsDetail.PritavikTtxPhsDetailComplains.RemoveAt(i);
                }
            }
        }
    }
    /// <summary>
    /// Rebuilds every alert as a new object, sorted by time of day only, and numbers them from 1.
    /// For example, alerts at 14:00 and 09:30 become numbers 2 and 1. Alerts with the same time
    /// keep their earlier order. Every stored alert needs an AlertTime, since .Value is read for
    /// sorting. Only the fields set here and fresh copies of the case rows carry over.
    /// </summary>
    private void UpdateAlertNumbers()
    {      
        var alerts = new ObservableCollection<PritavikTtxPhsDetail>();
        var details = new ObservableCollection<PritavikTtxPhsDetail>(Model.PhsTtx.PritavikTtxPhsDetails.OrderBy(x => new DateTime(1900, 1, 1, x.AlertTime.Value.Hour, x.AlertTime.Value.Minute, x.AlertTime.Value.Second)));
        Int16 num = 1;
        foreach (var d in details)
        {
            var newDetail = 
            new PritavikTtxPhsDetail () {
            AlertTime = d.AlertTime,
            AlertLocation = d.AlertLocation,
            PhsTtxEventDetectionSystemId = d.PhsTtxEventDetectionSystemId,
            NumberOfCases = d.NumberOfCases,
            AlertNumber = (Int16)num++
            };
            var detail = newDetail;
            foreach (var c in d.PritavikTtxPhsDetailComplains)
            {
                var newDetailComplain =
                new PritavikTtxPhsDetailComplain()
                {
                    CaseNumber = c.CaseNumber,
                    Location = c.Location,
                    Symptom = c.Symptom,
                    Time = c.Time
                };
                detail.PritavikTtxPhsDetailComplains.Add(newDetailComplain);
            }
            alerts.Add(detail);
        }
        Model.PhsTtx.PritavikTtxPhsDetails.Clear();
        foreach (var s in alerts)
        {
            Model.PhsTtx.PritavikTtxPhsDetails.Add(s);
        }
        // The old PhsDetails is replaced rather than cleared, so the new collection needs its own
        // subscription below.
        this.Model.PhsDetails = new ObservableCollection<PritavikTtxPhsDetail>();
        foreach(var d in Model.PhsTtx.PritavikTtxPhsDetails)
        {
            this.Model.PhsDetails.Add(d);
        }
        Model.PhsDetails.CollectionChanged += this.PhsDetails_CollectionChanged;
    }
    /// <summary>
    /// The detail is replaced first, so that clearing NumberOfCases then empties the blank detail's
    /// cases. The blank detail has no AlertNumber, so save is refused until a detection system is
    /// chosen.
    /// </summary>
    private void ReSetScreen()
    {                
        this.PhsDetail = new PritavikTtxPhsDetail() { AlertTime = DateTime.Today, };
        this.SelectedEDS = null;
        this.IsSaveAvailable = false;
        this.IsAddAvailable = true;      
        this.NumberOfCases = string.Empty;
    }
    private void HandleAddEditDetailsClicked(object parameter)
    {
        var detail = (PritavikTtxPhsDetail)parameter;
        // SelectedEDS is set first: its setter builds a blank detail (or, while another alert is
        // being edited, only retags that copy); the next line replaces it either way.
        this.SelectedEDS = this.Model.SelectedEventDetectionSystems.FirstOrDefault(a => a.Id == detail.PhsTtxEventDetectionSystemId);
        // Editing works on a copy, so the listed alert stays unchanged until save copies the
        // fields back or cancel discards the copy.
        this.PhsDetail = this.service.CopyDetail(detail);
        // Setting the text also brings the copy's case rows into line with its count.
        this.NumberOfCases = this.PhsDetail.NumberOfCases.HasValue ? this.PhsDetail.NumberOfCases.ToString() : string.Empty;               
        // Enters edit mode, which turns IsAddAvailable off, so save updates instead of appending.
        this.IsSaveAvailable = true;
    }
    private void HandleSaveClicked(object parameter)
    {
        // Errors from an earlier attempt are dropped so that the popup shows only this attempt's
        // problems.
        Model.ClearErrors();
        // Only a detail created by choosing a detection system has an AlertNumber; otherwise the
        // user is asked to pick an alert.
        if (PhsDetail != null && this.PhsDetail.AlertNumber != null)
        {
            if (Model.PhsDetails != null)
            {                
                // The alert itself is skipped by AlertNumber so an edit does not clash with its
                // own saved time. Only alerts of the same detection system are compared, by time of
                // day only, so the same clock time on different dates counts as equal.
                foreach (var alt in Model.PhsDetails.Where(x => x.AlertNumber != PhsDetail.AlertNumber && x.PhsTtxEventDetectionSystemId == PhsDetail.PhsTtxEventDetectionSystemId))
                {
                    if (PhsDetail.AlertTime != null)
                    {
                        // Milliseconds are dropped along with the date, so 09:30:00.2 and
                        // 09:30:00.8 also clash.
                        DateTime old = new DateTime(1900, 1, 1, alt.AlertTime.Value.Hour, alt.AlertTime.Value.Minute, alt.AlertTime.Value.Second);
                        DateTime @new = new DateTime(1900, 1, 1, PhsDetail.AlertTime.Value.Hour, PhsDetail.AlertTime.Value.Minute, PhsDetail.AlertTime.Value.Second);
                        if (DateTime.Compare(old, @new) == 0)
                        {
                            this.Model.Errors.Add(new ModelError("AlertTime", "An alert of the same Event Detection System and Time already exists. ", ModelErrorType.Validation));
                        }
                    }
                }
            }
            // The validator runs even after a clash, so both kinds of error appear together in one
            // popup.
            var view = new TtxPhsDetailValidator();
            var validationResult = view.Validate(PhsDetail);
            if (!validationResult.IsValid || this.Model.Errors.Count > 0)
            {
                foreach (var failure in validationResult.Errors)
                {
                    var error = new ModelError(failure.PropertyName, failure.ErrorMessage, ModelErrorType.Validation);
                    this.Model.Errors.Add(error);
                }
                var v = new ValidationErrors(Model);
                v.DisplayPopup();
            }
            else
            {
                // In add mode the same object goes into PhsDetails and into the PhsTtx's own list,
                // linked back to that PhsTtx.
                if (this.IsAddAvailable)
                {
                    if (Model.PhsDetails == null)
                        Model.PhsDetails = new ObservableCollection<PritavikTtxPhsDetail>();
                    this.PhsDetail.TtxPhs = Model.PhsTtx;
                    this.Model.PhsDetails.Add(PhsDetail);
                    this.Model.PhsTtx.PritavikTtxPhsDetails.Add(this.PhsDetail);
                }
                else
                {
                    // In edit mode the stored alert is found by AlertNumber and overwritten from
                    // the copy. If none matches, nothing is written but the screen still resets.
                    var r = Model.PhsTtx.PritavikTtxPhsDetails.FirstOrDefault(x => x.AlertNumber == PhsDetail.AlertNumber);
                    if (r != null)
                    {
                        r.AlertLocation = PhsDetail.AlertLocation;
                        r.AlertTime    = PhsDetail.AlertTime;
                        r.PhsTtxEventDetectionSystemId = PhsDetail.PhsTtxEventDetectionSystemId;
                        r.NumberOfCases = PhsDetail.NumberOfCases;
                        r.PritavikTtxPhsDetailComplains.Clear();
                        // Case rows are moved over by reference; ToList takes a snapshot of the
                        // copy's rows before they are added.
                        foreach (var c in PhsDetail.PritavikTtxPhsDetailComplains.ToList()) r.PritavikTtxPhsDetailComplains.Add(c);
                    }
                }
                // Both branches end in renumbering, which swaps every alert for a new object, so
                // older references are no longer in the collections.
                UpdateAlertNumbers();
                // PhsTtxs ends up holding just the one PhsTtx worked on, which also stores a
                // PhsTtx that the constructor created.
                Model.PhsTtxs.Clear();
                Model.PhsTtxs.Add(Model.PhsTtx);
                ReSetScreen();
            }
        }
        else
        {
            var error = new ModelError("", "Please select the Alert for which you want to enter information by clicking the 'Details' button.", ModelErrorType.Validation);
            this.Model.Errors.Add(error);
            var v = new ValidationErrors(Model);
            v.DisplayPopup();
        }
    }
    #endregion
    /// <summary>
    /// Only defers to the base helper's disposal.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
    }
}
