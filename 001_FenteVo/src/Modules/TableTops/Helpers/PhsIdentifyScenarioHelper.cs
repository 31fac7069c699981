/*
 * Backs the PHS scenario identification step by binding one PritavikTtxPhs record from PhsTtxModel
 * to view flags, an alert cause choice and a toxidrome choice. The constructor picks the record,
 * and LoadScreen then pushes its stored values through the property setters, which write changes
 * straight back into Model.PhsTtx. The NotifyPropertyChanged override links the properties to each
 * other. The validity flags rebuild the filtered alert cause list, the selected alert cause
 * decides which extra fields show, and a toxidrome choice fills in its contaminant names from the
 * service. Setters trigger further setters through that override, so the order of assignments
 * matters.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Validators;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.TableTops.Helpers
{
    public class PhsIdentifyScenarioHelper: BaseViewHelper<IPhsIdentifyScenario, PhsTtxModel>
    {
        #region variables
        private IPhsTtxService service;
        private PritavikAlertCause alarmCause;
        private bool showAlertOther;
        private bool isAddAvailable;
        private bool isSaveAvailable;
        private bool showContamination;
        private bool isValid;
        private bool isInvalid;
        private bool isReal;
        private bool isSimulated;
        private PritavikPhsToxidrome toxidrome;
        private string contaminantClass;
        private ObservableCollection<PritavikAlertCause> alertCauses;
        #endregion

        #region Sets and Gets

        /// <summary>
        /// Bound to the view's add-info action, this opens a reference document and does not change
        /// the model.
        /// </summary>
        public ICommand Step3aAddInfoClicked { get; set; }

        public string ContaminantClass
        {
            get { return contaminantClass; }
            set { contaminantClass = value;
            NotifyPropertyChanged("ContaminantClass"); }
        }

        public ObservableCollection<PritavikAlertCause> AlertCausesList
        {
            get
            {
                return alertCauses;
            }
            set
            {
                alertCauses = value;
                NotifyPropertyChanged("AlertCausesList");
            }
        }

        /// <summary>
        /// Turning this off also clears the toxidrome, contaminant and concentration on the record,
        /// so anything entered in the hidden section is discarded.
        /// </summary>
        public bool ShowContamination
        {
            get
            {
                return showContamination;
            }
            set
            {
                showContamination = value;
                NotifyPropertyChanged("ShowContamination");
                if (value == false)
                {
                    Model.PhsTtx.ToxidromeId = null;
                    Model.PhsTtx.Contaminant = null;
                    Model.PhsTtx.Concentration = null;
                }
            }
        }

        public PritavikPhsToxidrome Toxidrome
        {
            get { return toxidrome;}
            set { toxidrome = value; NotifyPropertyChanged("Toxidrome"); }
        }

        /// <summary>
        /// IsReal and IsSimulated both write the same model flag, IsSimulated inverting it, so
        /// whichever is assigned last decides the stored value; setting one does not change the
        /// other's field.
        /// </summary>
        public bool IsReal
        {
            get { return isReal; }
            set { isReal = value;
            NotifyPropertyChanged("IsReal");
                Model.PhsTtx.IsReal = isReal;
            }
        }

        public bool IsSimulated
        {
            get { return isSimulated; }
            set { isSimulated = value;
            Model.PhsTtx.IsReal = !value;
            NotifyPropertyChanged("IsSimulated");
            }
        }

        /// <summary>
        /// IsValid and IsInValid share Model.PhsTtx.IsValid in the same way as IsReal and
        /// IsSimulated, with IsInValid writing it inverted.
        /// </summary>
        public bool IsValid
        {
            get { return isValid; }
            set
            {
                isValid = value;
                Model.PhsTtx.IsValid = value;
                NotifyPropertyChanged("IsValid");
            }
        }

        public bool IsInValid
        {
            get { return isInvalid; }
            set
            {
                isInvalid = value;
                Model.PhsTtx.IsValid = !value;
                NotifyPropertyChanged("IsInValid");
            }
        }

        public bool IsSaveAvailable
        {
            get
            {
                return isSaveAvailable;
            }
            set
            {
                isSaveAvailable = value;
                NotifyPropertyChanged("IsSaveAvailable");
                // Keeps save and add opposite: enabling save disables add. Setting IsAddAvailable
                // directly does not touch save availability.
                IsAddAvailable = !isSaveAvailable;
            }
        }

        public bool IsAddAvailable
        {
            get
            {
                return isAddAvailable;
            }
            set
            {
                isAddAvailable = value;
                NotifyPropertyChanged("IsAddAvailable");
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
                // Hiding the free-text field clears AlertCauseOther, so stale text is not kept on
                // the record.
                if (value == false)
                {
                    Model.PhsTtx.AlertCauseOther = null;
                }
            }
        }

        public PritavikAlertCause SelectedAlartCause
        {
            get
            {
                return alarmCause;
            }
            set
            {
                // Both branches assign the value, null included, and the notification is raised on
                // every set. This runs the SelectedAlartCause case in NotifyPropertyChanged even
                // when the same cause is reassigned.
                if (value != null && value != alarmCause)
                {
                    alarmCause = value;
                }
                else
                {
                    alarmCause = value;
                }
                NotifyPropertyChanged("SelectedAlartCause");
            }
        }

        #endregion

        public PhsIdentifyScenarioHelper(IPhsIdentifyScenario view, PhsTtxModel model, IPhsTtxService service) :base(view,model)
        {
            this.service = service;
            // Edits the first stored record when one exists, otherwise a fresh one. This must
            // happen before LoadScreen because every bound setter dereferences Model.PhsTtx.
            Model.PhsTtx = Model.PhsTtxs.Count == 0 ? new PritavikTtxPhs() : Model.PhsTtxs[0];
            Step3aAddInfoClicked = new BusyActionCommand(HandleStep3aAddInfoClicked);
            LoadScreen();
        }

        #region Helpers

        private void LoadScreen()
        {
            // In !x ?? false the negation is applied to the nullable first, so a stored null stays
            // null and falls back to false. Example with IsValid null: IsValid = false writes
            // false to the record, then IsInValid reads !false = true and writes back false, so an
            // unset record is shown as invalid. IsReal and IsSimulated show an unset record as
            // simulated the same way.
            IsValid = Model.PhsTtx.IsValid ?? false;
            IsInValid = !Model.PhsTtx.IsValid ?? false;
            IsReal = Model.PhsTtx.IsReal ?? false;
            IsSimulated = !Model.PhsTtx.IsReal ?? false;
            // The alert cause is restored before the toxidrome. Unless it is the cause with id 24,
            // its notification sets ShowContamination to false, which clears ToxidromeId, so the
            // next line finds no toxidrome. An id with no match gives null and clears the stored
            // id.
            SelectedAlartCause = Model.PhsTtx.AlertCauseId != null ? Model.AlertCauses.FirstOrDefault(x => x.Id == Model.PhsTtx.AlertCauseId) : null;
            Toxidrome = Model.PhsTtx.ToxidromeId != null ? Model.SelectedToxidromes.FirstOrDefault(x => x.Id == Model.PhsTtx.ToxidromeId) : null;
            
        }

        #endregion

        #region Handlers

        /// <summary>
        /// Opens the shared PHS toxidrome table document; the command parameter is not used.
        /// </summary>
        private void HandleStep3aAddInfoClicked(object parameter)
        {
            var fileHelper = new DocumentHelper();
            var docPath = fileHelper.GetDocumentPath("Shared", "Phs", "PHS_ToxidromeTable.docx");
            fileHelper.OpenDocument(docPath);
        }

        #endregion

        #region Overridden Methods
        /// <summary>
        /// handles events that take place on change of property
        /// </summary>
        /// <param name="propertyName"></param>
        protected override void NotifyPropertyChanged(string propertyName)
        {
            // The base notification goes out first. The switch then updates dependent state, which
            // may set more properties and re-enter this method.
            base.NotifyPropertyChanged(propertyName);
            switch (propertyName)
            {
                case "IsValid":
                    // The list holds only causes whose own IsValid matches the chosen flag, sorted
                    // by Name. The IsInValid case mirrors this, so in LoadScreen the later
                    // IsInValid assignment sets the final list.
                    AlertCausesList = !IsValid
                        ? new ObservableCollection<PritavikAlertCause>(Model.AlertCauses.Where(a => !a.IsValid).OrderBy(a => a.Name))
                        : new ObservableCollection<PritavikAlertCause>(Model.AlertCauses.Where(a => a.IsValid).OrderBy(a => a.Name));
                    break;
                case "IsInValid":
                    AlertCausesList = !IsInValid
                        ? new ObservableCollection<PritavikAlertCause>(Model.AlertCauses.Where(a => a.IsValid).OrderBy(a => a.Name))
                        : new ObservableCollection<PritavikAlertCause>(Model.AlertCauses.Where(a => !a.IsValid).OrderBy(a => a.Name));
                    break;
                case "SelectedAlartCause":
                    if (SelectedAlartCause != null)
                    {
                        // Only the cause with id 24 shows the contamination fields, and ids 25 and
                        // 31 show the free-text field. Any other choice hides both, and hiding
                        // clears their stored values.
                        ShowContamination = (SelectedAlartCause.Id == 24);
                        ShowAlertOther = (SelectedAlartCause.Id == 25) || (SelectedAlartCause.Id == 31);
                        Model.PhsTtx.AlertCauseId = SelectedAlartCause.Id;
                    }
                    else
                    {
                        // Clearing the cause resets the record's cause id and hides and clears the
                        // dependent fields, including the toxidrome selection.
                        Model.PhsTtx.AlertCauseId = null;
                        ShowContamination = false;
                        Toxidrome = null;
                        ShowAlertOther = false;
                    }
                    break;
                case "Toxidrome":
                    // A null toxidrome changes nothing here, so ContaminantClass keeps its
                    // previous text.
                    if (Toxidrome != null)
                    {
                        Model.PhsTtx.ToxidromeId = Toxidrome.Id;
                        // Looks the toxidrome up again by id from the service to read its
                        // contaminants, instead of using the bound instance.
                        PritavikPhsToxidrome tox = service.GetToxidromes().FirstOrDefault(a => a.Id == Toxidrome.Id);
                        string classes = string.Empty;
                        foreach (PritavikContaminant c in tox.PritavikContaminants)
                        {
                            // Joins contaminant names with commas: names X and Y give X, Y, and no
                            // contaminants give an empty string.
                            classes += classes == string.Empty ? (c.Name) : (", " + c.Name);
                        }
                        ContaminantClass = classes;
                    }
                    break;
            }
        }
        #endregion
    }
}
