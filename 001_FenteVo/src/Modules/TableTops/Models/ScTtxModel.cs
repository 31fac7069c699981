/*
 * Holds the state of an SC tabletop exercise for the SC steps and the SC documents. ScTtxDocument
 * reads TtxScope, ScTtx, SubAlarmTypes, ScParameter and the checked ScActivities, and
 * ScLabScenario reads the checked LabActivities. SetScScopesEnabledDisabled turns a scope id into
 * three scope flags, and the SC and RP flags keep IsScOrRpScopeEnabled in step. Most setters raise
 * NotifyPropertyChanged under the property's own name; the plain auto-properties raise nothing.
 */
namespace FenteVo.Modules.TableTops.Models
{
    using Source.Models;
    using System.Collections.ObjectModel;
    using System.Windows;

    /// <summary>
    /// Holds the SC tabletop exercise: its scope, the Sc detail row with its alarm parameters, the
    /// scenario and lab activities to choose from, and which sections are shown for the scope.
    /// </summary>
    public class ScTtxModel : TtxModel
    {
        /// <summary>
        /// Sets nothing, so every collection here stays null until a caller assigns it; only
        /// ScParameter and the visibility and label fields have initial values.
        /// </summary>
        public ScTtxModel()
        {

        }

        /// <summary>
        /// The Sc detail row that ScTtxDocument passes on to build the location and hazard
        /// condition fields.
        /// </summary>
        PritavikTtxSc scTtx;
        public PritavikTtxSc ScTtx
        {
            get { return scTtx; }
            set
            {
                scTtx = value;
                NotifyPropertyChanged("ScTtx");
            }
        }

        /// <summary>
        /// An auto-property: replacing the collection raises no change notification, unlike ScTtx.
        /// </summary>
        public ObservableCollection<PritavikTtxSc> ScTtxs { get; set; }

        public ObservableCollection<PritavikTtxScope> Scopes { get; set; }

        /// <summary>
        /// Kept apart from TtxScope and not notified; the scope flags change only when
        /// SetScScopesEnabledDisabled is called.
        /// </summary>
        public int? ScopeId { get; set; }

        /// <summary>
        /// Stays null until a scope is chosen; ScTtxDocument.UpdateScope then writes null, so the
        /// Scope field keeps its template text.
        /// </summary>
        PritavikTtxScope ttxScope;
        public PritavikTtxScope TtxScope
        {
            get { return ttxScope; }
            set
            {
                ttxScope = value;
                NotifyPropertyChanged("TtxScope");
            }
        }

        public ObservableCollection<PritavikHazardCondition> HazardConditions { get; set; }

        /// <summary>
        /// Passed with ScParameter to GetScParameters to build the document's alarm parameters
        /// field.
        /// </summary>
        ObservableCollection<PritavikAlarmType> subAlarmTypes;
        public ObservableCollection<PritavikAlarmType> SubAlarmTypes
        {
            get { return subAlarmTypes; }
            set
            {
                subAlarmTypes = value;
                NotifyPropertyChanged("SubAlarmTypes");
            }
        }

        /// <summary>
        /// Starts as an empty instance, so saving before the component alert step reads no null.
        /// </summary>
        PritavikTtxScParameter scParameter = new PritavikTtxScParameter();
        public PritavikTtxScParameter ScParameter
        {
            get { return scParameter; }
            set
            {
                scParameter = value;
                NotifyPropertyChanged("ScParameter");
            }
        }

        public ObservableCollection<PritavikTtxScParameter> ScParameters { get; set; }

        /// <summary>
        /// Only items with IsChecked set reach the documents: their titles fill Activities here and
        /// LabActivities in the lab scenario.
        /// </summary>
        public ObservableCollection<PritavikTtxActivity> ScActivities { get; set; }

        public ObservableCollection<PritavikTtxActivity> LabActivities { get; set; }

        PritavikTtxActivity activity;
        /// <summary>
        /// The custom activity that the add-activity form edits; isLab tells which list it belongs
        /// to.
        /// </summary>
        public PritavikTtxActivity Activity
        {
            get { return activity; }
            set
            {
                activity = value;
                NotifyPropertyChanged("Activity");
            }
        }

        /// <summary>
        /// Whether a custom activity being added is a lab activity.
        /// </summary>
        public bool isLab { get; set; }

        /// <summary>
        /// Backing fields of the scope flags; isScOrRpScopeEnabled is written only through
        /// IsScOrRpScopeEnabled, by the SC and RP setters.
        /// </summary>
        bool isScScopeEnabled;
        bool isRpScopeEnabled;
        bool isLabScopeEnabled;
        bool isScOrRpScopeEnabled;

        /// <summary>
        /// Recomputes the or-flag from the current RP field before raising its own notification, so
        /// IsScOrRpScopeEnabled is announced first.
        /// </summary>
        public bool IsScScopeEnabled
        {
            get { return isScScopeEnabled; }
            set
            {
                isScScopeEnabled = value;
                IsScOrRpScopeEnabled = (isScScopeEnabled || isRpScopeEnabled);
                NotifyPropertyChanged("IsScScopeEnabled");
            }
        }

        public bool IsRpScopeEnabled
        {
            get { return isRpScopeEnabled; }
            set
            {
                isRpScopeEnabled = value;
                IsScOrRpScopeEnabled = (isScScopeEnabled || isRpScopeEnabled);
                NotifyPropertyChanged("IsRpScopeEnabled");
            }
        }

        public bool IsLabScopeEnabled
        {
            get { return isLabScopeEnabled; }
            set
            {
                isLabScopeEnabled = value;
                NotifyPropertyChanged("IsLabScopeEnabled");
            }
        }

        public bool IsScOrRpScopeEnabled
        {
            get { return isScOrRpScopeEnabled; }
            set
            {
                isScOrRpScopeEnabled = value;
                NotifyPropertyChanged("IsScOrRpScopeEnabled");
            }
        }

        /// <summary>
        /// Scope 1 is SC, 2 is RP, 3 is Lab, 4 is SC and Lab, 5 is RP and Lab; the flags are reset
        /// first, so any other id leaves all of them off.
        /// </summary>
        public void SetScScopesEnabledDisabled(int scopeId)
        {
            // Each flag is assigned from the id, so none keeps its old value. For scope 4, SC is
            // true, RP is false and Lab is true, so the or-flag is true. For scope 5, RP and Lab
            // are true. For scope 3, only Lab is true and the or-flag is false.
            IsScScopeEnabled = scopeId == 1 || scopeId == 4;
            IsRpScopeEnabled = scopeId == 2 || scopeId == 5;
            IsLabScopeEnabled = scopeId >= 3 && scopeId <= 5;
        }

        /// <summary>
        /// All section visibilities start Collapsed and change only when a caller sets them.
        /// </summary>
        Visibility scWqmVisibility = Visibility.Collapsed;
        public Visibility ScWqmVisibility
        {
            get { return scWqmVisibility; }
            set
            {
                scWqmVisibility = value;
                NotifyPropertyChanged("ScWqmVisibility");
            }
        }

        Visibility scCcsVisibility = Visibility.Collapsed;
        public Visibility ScCcsVisibility
        {
            get { return scCcsVisibility; }
            set
            {
                scCcsVisibility = value;
                NotifyPropertyChanged("ScCcsVisibility");
            }
        }

        Visibility scPhsVisibility = Visibility.Collapsed;
        public Visibility ScPhsVisibility
        {
            get { return scPhsVisibility; }
            set
            {
                scPhsVisibility = value;
                NotifyPropertyChanged("ScPhsVisibility");
            }
        }

        Visibility scEsmVisibility = Visibility.Collapsed;
        public Visibility ScEsmVisibility
        {
            get { return scEsmVisibility; }
            set
            {
                scEsmVisibility = value;
                NotifyPropertyChanged("ScEsmVisibility");
            }
        }

        Visibility scOtherVisibility = Visibility.Collapsed;
        public Visibility ScOtherVisibility
        {
            get { return scOtherVisibility; }
            set
            {
                scOtherVisibility = value;
                NotifyPropertyChanged("ScOtherVisibility");
            }
        }

        Visibility sceTypeVisibility = Visibility.Collapsed;
        public Visibility SceTypeVisibility
        {
            get { return sceTypeVisibility; }
            set
            {
                sceTypeVisibility = value;
                NotifyPropertyChanged("SceTypeVisibility");
            }
        }

        Visibility sceAnomalyVisibility = Visibility.Collapsed;
        public Visibility SceAnomalyVisibility
        {
            get { return sceAnomalyVisibility; }
            set
            {
                sceAnomalyVisibility = value;
                NotifyPropertyChanged("SceAnomalyVisibility");
            }
        }

        Visibility sceOtherVisibility = Visibility.Collapsed;
        public Visibility SceOtherVisibility
        {
            get { return sceOtherVisibility; }
            set
            {
                sceOtherVisibility = value;
                NotifyPropertyChanged("SceOtherVisibility");
            }
        }

        /// <summary>
        /// Starts as an empty string, not null.
        /// </summary>
        string sceLblType = "";
        public string SceLblType
        {
            get { return sceLblType; }
            set
            {
                sceLblType = value;
                NotifyPropertyChanged("SceLblType");
            }
        }
    }
}
