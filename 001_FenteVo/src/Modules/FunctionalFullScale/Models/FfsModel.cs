/*
 * Holds the state behind the functional full-scale exercise screens: one PritavikFfs entity in
 * Ffs, lookup lists, user selections, per-component detail items and collections, and Visibility
 * and enabled flags. The two overrides write the current step and progress straight into Ffs, so
 * Ffs must be assigned before either is called. Lookup lists and several selections are plain
 * auto-properties, while the other properties call NotifyPropertyChanged with their own name on
 * each set. The five detail-collection setters ignore null and the current reference, and every
 * other notifying setter stores and notifies unconditionally. Nothing here links a chosen item to
 * its collection or one collection to another; callers do that.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Models;
using FenteVo.Source.Models;

namespace FenteVo.Modules.FunctionalFullScale.Models
{
    public class FfsModel : BaseExerciseModel
    {
        /// <summary>
        /// The FFS component alert list and its Select counterpart hold the same element type but
        /// are separate fields with separate setters, so replacing one never touches the other.
        /// </summary>
        private ObservableCollection<PritavikFfsComponentAlert> ffscomponentAlerts;
        private ObservableCollection<PritavikFfsComponentAlert> ffscomponentAlertsSelect;
        private ObservableCollection<PritavikComponentAlert> pritavikComponentAlerts;
        /// <summary>
        /// Backs ComponentAlertTime, a single chosen entry; the candidates live in the
        /// ComponentAlertTimes auto-property, and this class never checks that the chosen entry is
        /// one of them.
        /// </summary>
        private ComponentAlertInfo componentAlertTime;
        private ObservableCollection<PritavikFfsLaboratory> selectedLaboratories;
        private PritavikFfsLaboratory newLaboratory;
        private ObservableCollection<PritavikFfsWaterQualityParameter> selectedWaterQualityParameters;
        private PritavikFfsWaterQualityParameter newWaterQualityParameter;
        /// <summary>
        /// All five SC Visibility flags start Collapsed and read that way until a caller assigns
        /// another value through the matching property.
        /// </summary>
        private Visibility scWqmVisibility = Visibility.Collapsed;
        private Visibility scCcsVisibility = Visibility.Collapsed;
        private Visibility scPhsVisibility = Visibility.Collapsed;
        private Visibility scEsmVisibility = Visibility.Collapsed;
        private Visibility scOtherVisibility = Visibility.Collapsed;
        private ObservableCollection<PritavikRole> selectedResponsePartnerAgencyRoles;
        private PritavikFfsCcsDetail ccsDetail;
        private PritavikFfsEsmDetail esmDetail;
        private PritavikFfsPhsDetail phsDetail;
        private PritavikFfsOtherDetail otherDetail;
        /// <summary>
        /// The three SCE Visibility flags also start Collapsed.
        /// </summary>
        private Visibility sceTypeVisibility = Visibility.Collapsed;
        private Visibility sceAnomalyVisibility = Visibility.Collapsed;
        private Visibility sceOtherVisibility = Visibility.Collapsed;
        /// <summary>
        /// Starts as a non-null string, so SceLblType can be read before any assignment without a
        /// null check.
        /// </summary>
        private string sceLblType = "";
        /// <summary>
        /// The five detail collections start null; because their setters reject null and only those
        /// setters assign these fields, once one has been set its getter never returns null again.
        /// </summary>
        private ObservableCollection<PritavikFfsWqmDetail> wqmDetails;
        private ObservableCollection<PritavikFfsCcsDetail> ccsDetails;
        private ObservableCollection<PritavikFfsEsmDetail> esmDetails;
        private ObservableCollection<PritavikFfsPhsDetail> phsDetails;
        private ObservableCollection<PritavikFfsOtherDetail> otherDetails;
        private ObservableCollection<PritavikObjective> objectives;
        private PritavikFfsSceDetail sceDetail;
        private ObservableCollection<PritavikRole> utilityCompSpecPersonnelRoles;
        private ObservableCollection<PritavikRole> utilityIncCmdSysPersonnelRoles;
        private ObservableCollection<PritavikRole> responsePartnerAgencyRoles;
        /// <summary>
        /// Bool fields default to false, so all eighteen checklist flags here and the four inject
        /// flags below start disabled until a setter changes them.
        /// </summary>
        private bool cCSupervisorCheckListEnabled;
        private bool cSRepresentativeCheckListEnabled;
        private bool dWSupervisorCheckListEnabled;
        private bool wQFTechnicianCheckListEnabled;
        private bool wQFSupervisorCheckListEnabled;
        private bool wUERMCheckListEnabled;
        private bool scadaCheckListEnabled;
        private bool utilitySPCheckListEnabled;
        private bool adminSectionCheckListEnabled;
        private bool incidentCommanderCheckListEnabled;
        private bool planningSectionCheckListEnabled;
        private bool operationSectionCheckListEnabled;
        private bool logisticsSectionCheckListEnabled;
        private bool opSectionChiefCheckListEnabled;
        private bool liaisonOfficerCheckListEnabled;
        private bool labSupervisorCheckListEnabled;
        private bool publicInfoOfficerCheckListEnabled;
        private bool safetyOfficerCheckListEnabled;
        private bool ccsInjectEnabled;
        private bool wqmInjectEnabled;
        private bool phsInjectEnabled;
        private bool esmInjectEnabled;

        /// <summary>
        /// Narrows the int step to the entity's short field with an explicit cast. In C#'s default
        /// unchecked context, values outside the short range wrap instead of throwing: step 3
        /// stores 3, while step 40000 stores 40000 - 65536 = -25536.
        /// </summary>
        public override void SetCurrentExerciseStep(int step)
        {
            // Ffs is dereferenced without a check, so calling this before Ffs is assigned throws
            // NullReferenceException.
            Ffs.FfsStep = (short)step;
        }

        /// <summary>
        /// Writes into the same Ffs entity as the step, so it has the same requirement that Ffs is
        /// assigned first.
        /// </summary>
        public override void SetExerciseProgress(float percentage)
        {
            // The value is stored as given, with no clamping or rounding: passing 150f stores 150,
            // and a negative value stays negative.
            Ffs.FfsProgress = percentage;
        }

        // The single instance for Ffs Module
        public PritavikFfs Ffs { get; set; }

        // User defined FFS objectives
        public ObservableCollection<PritavikObjective> Objectives
        {
            get { return objectives; }
            // Like most notifying setters here, this stores and notifies even when the same
            // collection or null is assigned again; only the five detail-collection setters filter
            // their input.
            set
            {
                objectives = value;
                NotifyPropertyChanged("Objectives");
            }
        }

        // User defined FFS Component Alert
        public ObservableCollection<PritavikFfsComponentAlert> PritavikFfsComponentAlerts {
            // Returns null until the first assignment, since the backing field has no initializer.
            get { return ffscomponentAlerts; }
            set
            {
                ffscomponentAlerts = value;
                NotifyPropertyChanged("PritavikFfsComponentAlerts");
            }
        }

        public ObservableCollection<PritavikFfsComponentAlert> PritavikFfsComponentAlertsSelect{
            get { return ffscomponentAlertsSelect; }
            set
            {
                ffscomponentAlertsSelect = value;
                NotifyPropertyChanged("PritavikFfsComponentAlertsSelect");
            }
        }
        
        // Predefined PRITAVIK Component Alert
        public ObservableCollection<PritavikComponentAlert> PritavikComponentAlerts
        {
            // Holds PritavikComponentAlert items, a different element type from the two FFS alert
            // collections above, so the two kinds of list are not interchangeable.
            get { return pritavikComponentAlerts; }
            set
            {
                pritavikComponentAlerts = value;
                NotifyPropertyChanged("PritavikComponentAlerts");
            }
        }

        // Component types to be used in FFS Component Alert editor window
        public ObservableCollection<PritavikComponentType> ComponentTypes { get; set; }

        // Incident types to be used in FFS Component Alert editor window
        public ObservableCollection<PritavikIncidentType> IncidentTypes { get; set; }

        // PRITAVIK laboratories
        public ObservableCollection<PritavikLaboratory> Laboratories { get; set; }

        // PRITAVIK response partners
        public ObservableCollection<PritavikResponsePartner> ResponsePartners { get; set; }

        // PRITAVIK sampling points
        public ObservableCollection<PritavikSamplingPoint> SamplingPoints { get; set; }

        // PRITAVIK selected response partners
        public ObservableCollection<PritavikResponsePartner> SelectedResponsePartners { get; set; }

        // Response Partner 'Other' field.
        public string OtherResponsePartner { get; set; }

        // User defined FFS Laboratories
        public ObservableCollection<PritavikFfsLaboratory> SelectedLaboratories
        {
            get { return selectedLaboratories; }
            set
            {
                selectedLaboratories = value;
                NotifyPropertyChanged("SelectedLaboratories");
            }
        }

        /// <summary>
        /// Holds one PritavikFfsLaboratory apart from SelectedLaboratories; setting it does not add
        /// it to that collection, so any adding is up to the caller.
        /// </summary>
        public PritavikFfsLaboratory NewLaboratory
        {
            get { return newLaboratory; }
            set
            {
                newLaboratory = value;
                NotifyPropertyChanged("NewLaboratory");
            }
        }

        // Laboratory contaminants
        public ObservableCollection<PritavikContaminant> Contaminants { get; set; }

        // User defined FFS contaminants
        public ObservableCollection<PritavikContaminant> SelectedContaminants { get; set; }

        // Contaminant introduction methods
        public ObservableCollection<PritavikIntroductionMethod> IntroductionMethods { get; set; }

        // Alarm parameters
        public ObservableCollection<PritavikWqmWaterQualityParameter> AlarmParameters { get; set; }

        // Alarm parameter 'Other' field.
        public string OtherAlarmParameter { get; set; }

        // User defined FFS Water Quality Parameters
        public ObservableCollection<PritavikFfsWaterQualityParameter> SelectedWaterQualityParameters
        {
            get { return selectedWaterQualityParameters; }
            set
            {
                selectedWaterQualityParameters = value;
                NotifyPropertyChanged("SelectedWaterQualityParameters");
            }
        }

        /// <summary>
        /// Same single-item pattern as NewLaboratory, kept beside SelectedWaterQualityParameters
        /// and never added to it by this class.
        /// </summary>
        public PritavikFfsWaterQualityParameter NewWaterQualityParameter
        {
            get { return newWaterQualityParameter; }
            set
            {
                newWaterQualityParameter = value;
                NotifyPropertyChanged("NewWaterQualityParameter");
            }
        }

        /// <summary>
        /// The detail collections use a guarded setter, so a replacement is stored and announced
        /// only when it is a different, non-null collection.
        /// </summary>
        public ObservableCollection<PritavikFfsCcsDetail> CcsDetails
        {
            get { return ccsDetails; }
            set
            {
                // Example: assigning null leaves the old collection and raises nothing, and
                // assigning the same instance again also raises nothing; only a new instance
                // reaches NotifyPropertyChanged. The check compares references, so a new
                // collection with equal contents still counts as a change.
                if (value == null || ccsDetails == value)
                {
                    return;
                }
                ccsDetails = value;
                NotifyPropertyChanged("CcsDetails");
            }
        }

        /// <summary>
        /// Unlike CCS, ESM, PHS and Other, WQM has only this collection here and no single-item
        /// detail property.
        /// </summary>
        public ObservableCollection<PritavikFfsWqmDetail> WqmDetails
        {
            get { return wqmDetails; }
            // Adding or removing items inside the collection does not pass through this setter;
            // ObservableCollection raises its own CollectionChanged for those edits.
            set
            {
                if (value == null || wqmDetails == value)
                {
                    return;
                }
                wqmDetails = value;
                NotifyPropertyChanged("WqmDetails");
            }
        }

        public ObservableCollection<PritavikFfsEsmDetail> EsmDetails
        {
            get { return esmDetails; }
            set
            {
                if (value == null || esmDetails == value)
                {
                    return;
                }
                esmDetails = value;
                NotifyPropertyChanged("EsmDetails");
            }
        }

        public ObservableCollection<PritavikFfsPhsDetail> PhsDetails
        {
            get { return phsDetails; }
            set
            {
                if (value == null || phsDetails == value)
                {
                    return;
                }
                phsDetails = value;
                NotifyPropertyChanged("PhsDetails");
            }
        }

        /// <summary>
        /// Because of the same guard, a caller that wants OtherDetails empty must clear the
        /// existing collection rather than assign null.
        /// </summary>
        public ObservableCollection<PritavikFfsOtherDetail> OtherDetails
        {
            get { return otherDetails; }
            set
            {
                if (value == null || otherDetails == value)
                {
                    return;
                }
                otherDetails = value;
                NotifyPropertyChanged("OtherDetails");
            }
        }
        
        /// <summary>
        /// The single CcsDetail is independent of CcsDetails: its setter accepts null and
        /// re-notifies on the same reference, and assigning it does not add it to the collection.
        /// </summary>
        public PritavikFfsCcsDetail CcsDetail
        {
            get { return ccsDetail; }
            set
            {
                ccsDetail = value;
                NotifyPropertyChanged("CcsDetail");
            }
        }
        
        public PritavikFfsEsmDetail EsmDetail
        {
            get { return esmDetail; }
            set
            {
                esmDetail = value;
                NotifyPropertyChanged("EsmDetail");
            }
        }

        public PritavikFfsPhsDetail PhsDetail
        {
            get { return phsDetail; }
            set
            {
                phsDetail = value;
                NotifyPropertyChanged("PhsDetail");
            }
        }

        /// <summary>
        /// OtherDetail pairs with OtherDetails in the same loose way as CcsDetail with CcsDetails.
        /// </summary>
        public PritavikFfsOtherDetail OtherDetail
        {
            get { return otherDetail; }
            set
            {
                otherDetail = value;
                NotifyPropertyChanged("OtherDetail");
            }
        }

        /// <summary>
        /// SCE has only this single detail; there is no matching collection property, unlike the
        /// CCS, ESM, PHS and Other details.
        /// </summary>
        public PritavikFfsSceDetail SceDetail
        {
            get { return sceDetail; }
            set
            {
                sceDetail = value;
                NotifyPropertyChanged("SceDetail");
            }
        }

        // SC component
        public Visibility ScWqmVisibility
        {
            // Visibility has three values, Visible, Hidden and Collapsed; the setter takes any of
            // them and does not relate its value to the other SC flags.
            get { return scWqmVisibility; }
            set
            {
                scWqmVisibility = value;
                NotifyPropertyChanged("ScWqmVisibility");
            }
        }

        public Visibility ScCcsVisibility
        {
            get { return scCcsVisibility; }
            set
            {
                scCcsVisibility = value;
                NotifyPropertyChanged("ScCcsVisibility");
            }
        }

        public Visibility ScPhsVisibility
        {
            get { return scPhsVisibility; }
            set
            {
                scPhsVisibility = value;
                NotifyPropertyChanged("ScPhsVisibility");
            }
        }

        public Visibility ScEsmVisibility
        {
            get { return scEsmVisibility; }
            set
            {
                scEsmVisibility = value;
                NotifyPropertyChanged("ScEsmVisibility");
            }
        }

        public Visibility ScOtherVisibility
        {
            get { return scOtherVisibility; }
            set
            {
                scOtherVisibility = value;
                NotifyPropertyChanged("ScOtherVisibility");
            }
        }

        /// <summary>
        /// These lookup lists are plain auto-properties: assigning a new list calls no
        /// NotifyPropertyChanged, so only in-place edits raise events, through
        /// ObservableCollection's own CollectionChanged. Four of them share the PritavikAlarmType
        /// element type but are separate collections.
        /// </summary>
        public ObservableCollection<PritavikAlarmType> AlarmTypes { get; set; }
        public ObservableCollection<PritavikAlarmType> EsmAlarmTypes { get; set; }
        public ObservableCollection<PritavikAlarmType> EsmIntrusionAlarmTypes { get; set; }
        public ObservableCollection<PritavikFacilityType> PritavikFacilityTypes { get; set; }
        public ObservableCollection<PritavikAlarmType> PhsDataStreamTypes { get; set; }
        /// <summary>
        /// Candidate list for ComponentAlertTime; like the lookup lists above, it is null until
        /// assigned.
        /// </summary>
        public ObservableCollection<ComponentAlertInfo> ComponentAlertTimes { get; set; }

        public ComponentAlertInfo ComponentAlertTime
        {
            get { return componentAlertTime; }
            set
            {
                // Any value is stored, including one absent from ComponentAlertTimes or null, and
                // each assignment notifies.
                componentAlertTime = value;
                NotifyPropertyChanged("ComponentAlertTime");
            }
        }

        public Visibility SceTypeVisibility
        {
            get { return sceTypeVisibility; }
            set
            {
                sceTypeVisibility = value;
                NotifyPropertyChanged("SceTypeVisibility");
            }
        }

        public Visibility SceAnomalyVisibility
        {
            get { return sceAnomalyVisibility; }
            set
            {
                sceAnomalyVisibility = value;
                NotifyPropertyChanged("SceAnomalyVisibility");
            }
        }

        /// <summary>
        /// The SCE flags are set one by one; making this one Visible does not collapse
        /// SceTypeVisibility or SceAnomalyVisibility, so several can be Visible at once.
        /// </summary>
        public Visibility SceOtherVisibility
        {
            get { return sceOtherVisibility; }
            set
            {
                sceOtherVisibility = value;
                NotifyPropertyChanged("SceOtherVisibility");
            }
        }

        public string SceLblType
        {
            get { return sceLblType; }
            set
            {
                sceLblType = value;
                NotifyPropertyChanged("SceLblType");
            }
        }

        /// <summary>
        /// Site characterization evidence and the SC and PHS entities sit beside Ffs as plain
        /// auto-properties; this class does not connect them to Ffs or to each other.
        /// </summary>
        public ObservableCollection<PritavikFfsScEvidence> SiteCharacterizations { get; set; }
        public PritavikFfsSc FfsSc { get; set; }
        public PritavikFfsPhs FfsPhs { get; set; }
        
        /// <summary>
        /// The full event detection system list and the chosen subset are two separate collections,
        /// with no check here that chosen items come from the full list.
        /// </summary>
        public ObservableCollection<PritavikPhsEventDetectionSystem> EventDetectionSystems { get; set; }
        public ObservableCollection<PritavikPhsEventDetectionSystem> SelectedEventDetectionSystems { get; set; }
        
        /// <summary>
        /// Participants are held as ParticipantRoleViewModel lists with role lists beside them; the
        /// participant lists are plain auto-properties, while some role lists notify when replaced.
        /// </summary>
        public ObservableCollection<ParticipantRoleViewModel> TeamParticipants { get; set; }
        public ObservableCollection<PritavikRole> TeamRoles { get; set; }
        public ObservableCollection<ParticipantRoleViewModel> UtilityCompSpecPersonnels { get; set; }

        /// <summary>
        /// This role list notifies when replaced, whereas the UtilityCompSpecPersonnels participant
        /// list above does not.
        /// </summary>
        public ObservableCollection<PritavikRole> UtilityCompSpecPersonnelRoles
        {
            get { return utilityCompSpecPersonnelRoles; }
            set
            {
                utilityCompSpecPersonnelRoles = value;
                NotifyPropertyChanged("UtilityCompSpecPersonnelRoles");
            }
        }
        public ObservableCollection<ParticipantRoleViewModel> UtilityIncCmdSysPersonnels { get; set; }
        public ObservableCollection<PritavikRole> UtilityIncCmdSysPersonnelRoles
        {
            get { return utilityIncCmdSysPersonnelRoles; }
            set
            {
                utilityIncCmdSysPersonnelRoles = value;
                NotifyPropertyChanged("UtilityIncCmdSysPersonnelRoles");
            }
        }

        /// <summary>
        /// Both observer lists are plain auto-properties, so neither calls NotifyPropertyChanged
        /// when replaced.
        /// </summary>
        public ObservableCollection<ParticipantRoleViewModel> Observers { get; set; }
        public ObservableCollection<PritavikRole> ObserverRoles { get; set; }

        /// <summary>
        /// These four flags are plain bool auto-properties that start false and raise no
        /// notification when set.
        /// </summary>
        public bool AreObserversNotApplicable { get; set; }
        public bool AreComponetNotApplicable { get; set; }
        public bool AreUtilityNotApplicable { get; set; }
        public bool AreResponseAgencyNotApplicable { get; set; }
        
        /// <summary>
        /// Response partner agencies have two role lists, SelectedResponsePartnerAgencyRoles and
        /// ResponsePartnerAgencyRoles; both notify on replacement, and nothing here keeps the
        /// selected list within the other.
        /// </summary>
        public ObservableCollection<ParticipantRoleViewModel> ResponsePartnerAgencies { get; set; }
        public ObservableCollection<PritavikRole> SelectedResponsePartnerAgencyRoles
        {
            get { return selectedResponsePartnerAgencyRoles; }
            set
            {
                selectedResponsePartnerAgencyRoles = value;
                NotifyPropertyChanged("SelectedResponsePartnerAgencyRoles");
            }
        }
        public ObservableCollection<PritavikRole> ResponsePartnerAgencyRoles
        {
            get { return responsePartnerAgencyRoles; }
            set 
            {
                responsePartnerAgencyRoles = value;
                NotifyPropertyChanged("ResponsePartnerAgencyRoles");
            }
        }
                
        /// <summary>
        /// Each checklist property below wraps one of the false-initialized fields and calls
        /// NotifyPropertyChanged on every set, including a set to the value it already holds.
        /// </summary>
        public bool CCSupervisorCheckListEnabled
        {
            get { return cCSupervisorCheckListEnabled; }
            set
            {
                cCSupervisorCheckListEnabled = value;
                NotifyPropertyChanged("CCSupervisorCheckListEnabled");
            }
        }
        
        public bool CSRepresentativeCheckListEnabled
        {
            get { return cSRepresentativeCheckListEnabled; }
            set
            {
                cSRepresentativeCheckListEnabled = value;
                NotifyPropertyChanged("CSRepresentativeCheckListEnabled");
            }
        }
        
        public bool DWSupervisorCheckListEnabled
        {
            get { return dWSupervisorCheckListEnabled; }
            set
            {
                dWSupervisorCheckListEnabled = value;
                NotifyPropertyChanged("DWSupervisorCheckListEnabled");
            }
        }

        public bool WQFTechnicianCheckListEnabled
        {
            get { return wQFTechnicianCheckListEnabled; }
            set
            {
                wQFTechnicianCheckListEnabled = value;
                NotifyPropertyChanged("WQFTechnicianCheckListEnabled");
            }
        }

        public bool WQFSupervisorCheckListEnabled
        {
            get { return wQFSupervisorCheckListEnabled; }
            set
            {
                wQFSupervisorCheckListEnabled = value;
                NotifyPropertyChanged("WQFSupervisorCheckListEnabled");
            }
        }

        public bool WUERMCheckListEnabled
        {
            get { return wUERMCheckListEnabled; }
            set
            {
                wUERMCheckListEnabled = value;
                NotifyPropertyChanged("WUERMCheckListEnabled");
            }
        }

        /// <summary>
        /// The literal passed to NotifyPropertyChanged matches this property's name exactly, as it
        /// does in every notifying setter here, so a rename must change the literal too.
        /// </summary>
        public bool ScadaCheckListEnabled
        {
            get { return scadaCheckListEnabled; }
            set 
            {
                scadaCheckListEnabled = value;
                NotifyPropertyChanged("ScadaCheckListEnabled");
            }
        }

        public bool UtilitySPCheckListEnabled
        {
            get { return utilitySPCheckListEnabled; }
            set
            {
                utilitySPCheckListEnabled = value;
                NotifyPropertyChanged("UtilitySPCheckListEnabled");
            }
        }

        public bool AdminSectionCheckListEnabled
        {
            get { return adminSectionCheckListEnabled; }
            set
            {
                adminSectionCheckListEnabled = value;
                NotifyPropertyChanged("AdminSectionCheckListEnabled");
            }
        }

        public bool IncidentCommanderCheckListEnabled
        {
            get { return incidentCommanderCheckListEnabled; }
            set
            {
                incidentCommanderCheckListEnabled = value;
                NotifyPropertyChanged("IncidentCommanderCheckListEnabled");
            }
        }

        public bool PlanningSectionCheckListEnabled
        {
            get { return planningSectionCheckListEnabled; }
            set
            {
                planningSectionCheckListEnabled = value;
                NotifyPropertyChanged("PlanningSectionCheckListEnabled");
            }
        }

        public bool OperationSectionCheckListEnabled
        {
            get { return operationSectionCheckListEnabled; }
            set
            {
                operationSectionCheckListEnabled = value;
                NotifyPropertyChanged("OperationSectionCheckListEnabled");
            }
        }

        public bool LogisticsSectionCheckListEnabled
        {
            get { return logisticsSectionCheckListEnabled; }
            set
            {
                logisticsSectionCheckListEnabled = value;
                NotifyPropertyChanged("LogisticsSectionCheckListEnabled");
            }
        }

        public bool OpSectionChiefCheckListEnabled
        {
            get { return opSectionChiefCheckListEnabled; }
            set
            {
                opSectionChiefCheckListEnabled = value;
                NotifyPropertyChanged("OpSectionChiefCheckListEnabled");
            }
        }

        public bool LiaisonOfficerCheckListEnabled
        {
            get { return liaisonOfficerCheckListEnabled; }
            set
            {
                liaisonOfficerCheckListEnabled = value;
                NotifyPropertyChanged("LiaisonOfficerCheckListEnabled");
            }
        }

        public bool LabSupervisorCheckListEnabled
        {
            get { return labSupervisorCheckListEnabled; }
            set
            {
                labSupervisorCheckListEnabled = value;
                NotifyPropertyChanged("LabSupervisorCheckListEnabled");
            }
        }

        public bool PublicInfoOfficerCheckListEnabled
        {
            get { return publicInfoOfficerCheckListEnabled; }
            set
            {
                publicInfoOfficerCheckListEnabled = value;
                NotifyPropertyChanged("PublicInfoOfficerCheckListEnabled");
            }
        }

        public bool SafetyOfficerCheckListEnabled
        {
            get { return safetyOfficerCheckListEnabled; }
            set
            {
                safetyOfficerCheckListEnabled = value;
                NotifyPropertyChanged("SafetyOfficerCheckListEnabled");
            }
        }

        /// <summary>
        /// The four inject flags follow the same pattern as the checklist flags and are independent
        /// of the SC Visibility flags; setting one changes no other property.
        /// </summary>
        public bool CcsInjectEnabled {
            get { return ccsInjectEnabled; }
            set
            {
                ccsInjectEnabled = value;
                NotifyPropertyChanged("CcsInjectEnabled");
            }
        }

        public bool WqmInjectEnabled {
            get { return wqmInjectEnabled; }
            set
            {
                wqmInjectEnabled = value;
                NotifyPropertyChanged("WqmInjectEnabled");
            }
        }

        public bool PhsInjectEnabled {
            get { return phsInjectEnabled; }
            set
            {
                phsInjectEnabled = value;
                NotifyPropertyChanged("PhsInjectEnabled");
            }
        }

        public bool EsmInjectEnabled
        {
            get { return esmInjectEnabled; }
            set
            {
                esmInjectEnabled = value;
                NotifyPropertyChanged("EsmInjectEnabled");
            }
        }
    }
}
