/*
 * Holds the state a component tabletop-exercise screen binds to: the available component alerts
 * and alarm types, the alert and water quality parameter selections, one current record and one
 * list per detail area, and the flags that show sections and enable check lists and injects.
 * Notifying setters store the value and then call the inherited NotifyPropertyChanged with the
 * property's own name. The five plural detail lists ignore null and the instance already held,
 * while every other notifying property raises on each set. Visibility flags start Collapsed and
 * enabled flags start false.
 */
namespace FenteVo.Modules.TableTops.Models
{
    using FenteVo.Modules.Shared.Helpers;
    using FenteVo.Source.UI;
    using Source.Models;
    using System.Collections.ObjectModel;
    using System.Windows;

    /// <summary>
    /// Extends TtxModel, so it also carries the shared Ttx record and the participant and role
    /// lists. SetCurrentExerciseStep and SetExerciseProgress write straight into Ttx, so Ttx must
    /// be assigned before either is called. The step is cast to short: in the default unchecked
    /// context a step of 40000 would be stored as -25536.
    /// </summary>
    public class CmpTtxModel : TtxModel
    {
        private PritavikTtxCm cmpTtx { get; set; }

        /// <summary>
        /// Starts null, as do the other backing fields below that have no initializer, so bindings
        /// see nothing until a caller assigns each one.
        /// </summary>
        ObservableCollection<PritavikTtxCmComponentAlert> ttxCmcomponentAlerts;   // user changed addtional component alerts
        /// <summary>
        /// Backing field for PritavikTtxCmComponentAlertsSelect. It is kept apart from the alerts above,
        /// so replacing one list leaves the other untouched.
        /// </summary>
        ObservableCollection<PritavikTtxCmComponentAlert> ttxCmcomponentAlertsSelect;
        /// <summary>
        /// Starts null; PritavikComponentAlerts notifies on replacement, so this list can be loaded
        /// after the view has bound.
        /// </summary>
        ObservableCollection<PritavikComponentAlert> pritavikComponentAlerts;  // all the available component alerts    
        /// <summary>
        /// Backs ComponentAlertTime; nothing here requires it to be one of the items in
        /// ComponentAlertTimes.
        /// </summary>
        ComponentAlertInfo componentAlertTime;
        /// <summary>
        /// Backs SelectedWaterQualityParameters; unlike the detail lists, it can be set back to
        /// null through its property.
        /// </summary>
        ObservableCollection<PritavikTtxCmWqmWaterQualityParameter> selectedWaterQualityParameters;

        /// <summary>
        /// Single records, one per area plus SCE; their setters accept null and notify every time,
        /// unlike the list properties backed by the fields that follow.
        /// </summary>
        PritavikTtxCmWqmWaterQualityParameter newWaterQualityParameter;
        PritavikTtxCmCcsDetail ccsDetail;
        PritavikTtxCmEsmDetail esmDetail;
        PritavikTtxCmPhsDetail phsDetail;
        PritavikTtxCmOtherDetail otherDetail;
        /// <summary>
        /// One list per area; the guarded setters mean that once a list is assigned it can only be
        /// swapped for another non-null instance, never cleared to null through the property.
        /// </summary>
        ObservableCollection<PritavikTtxCmWqmDetail> wqmDetails;
        ObservableCollection<PritavikTtxCmCcsDetail> ccsDetails;
        ObservableCollection<PritavikTtxCmEsmDetail> esmDetails;
        ObservableCollection<PritavikTtxCmPhsDetail> phsDetails;
        ObservableCollection<PritavikTtxCmOtherDetail> otherDetails;
        PritavikTtxCmSceDetail sceDetail;
        
        /// <summary>
        /// Notifies on every set, even for null or for the instance already held; adds and removes
        /// inside the collection are reported by ObservableCollection itself, not by this property.
        /// </summary>
        public ObservableCollection<PritavikTtxCmComponentAlert> PritavikTtxCmComponentAlerts
        {
            get { return ttxCmcomponentAlerts; }
            set
            {
                ttxCmcomponentAlerts = value;
                NotifyPropertyChanged("PritavikTtxCmComponentAlerts");
            }
        }

        /// <summary>
        /// Unguarded like PritavikTtxCmComponentAlerts: null is stored and still notifies.
        /// </summary>
        public ObservableCollection<PritavikTtxCmComponentAlert> PritavikTtxCmComponentAlertsSelect
        {
            get { return ttxCmcomponentAlertsSelect; }
            set
            {
                ttxCmcomponentAlertsSelect = value;
                NotifyPropertyChanged("PritavikTtxCmComponentAlertsSelect");
            }
        }

        /// <summary>
        /// Notifying on replacement lets a bound view pick up a newly loaded list of available
        /// alerts.
        /// </summary>
        public ObservableCollection<PritavikComponentAlert> PritavikComponentAlerts
        {
            get { return pritavikComponentAlerts; }
            set
            {
                pritavikComponentAlerts = value;
                NotifyPropertyChanged("PritavikComponentAlerts");
            }
        }

        /// <summary>
        /// Only a non-null instance that differs from the one held is stored and announced.
        /// </summary>
        public ObservableCollection<PritavikTtxCmCcsDetail> CcsDetails
        {
            get
            {
                return ccsDetails;
            }
            set
            {
                // Example: assigning null keeps the current list and raises nothing; assigning the
                // list already held also raises nothing, so code that edits the list in place
                // relies on the collection's own CollectionChanged events.
                if (value != null && (ccsDetails != value))
                {
                    ccsDetails = value;
                    NotifyPropertyChanged("CcsDetails");
                }
            }
        }

        /// <summary>
        /// Same null and same-instance guard as CcsDetails.
        /// </summary>
        public ObservableCollection<PritavikTtxCmWqmDetail> WqmDetails
        {
            get
            {
                return wqmDetails;
            }
            set
            {
                if (value != null && (wqmDetails != value))
                {
                    wqmDetails = value;
                    NotifyPropertyChanged("WqmDetails");
                }                    
            }
        }

        /// <summary>
        /// Guarded like CcsDetails: null is ignored rather than clearing the list.
        /// </summary>
        public ObservableCollection<PritavikTtxCmEsmDetail> EsmDetails
        {
            get
            {
                return esmDetails;
            }
            set
            {
                if (value != null && (esmDetails != value))
                {
                    esmDetails = value;
                    NotifyPropertyChanged("EsmDetails");
                }                
            }
        }

        /// <summary>
        /// Guarded like CcsDetails; a rejected value is dropped silently, with no exception.
        /// </summary>
        public ObservableCollection<PritavikTtxCmPhsDetail> PhsDetails
        {
            get
            {
                return phsDetails;
            }
            set
            {
                if (value != null && (phsDetails != value))
                {
                    phsDetails = value;
                    NotifyPropertyChanged("PhsDetails");
                }
                
            }
        }

        /// <summary>
        /// Guarded like the other detail lists; to empty it, clear the collection instead of
        /// assigning null.
        /// </summary>
        public ObservableCollection<PritavikTtxCmOtherDetail> OtherDetails
        {
            get
            {
                return otherDetails;
            }
            set
            {
                if (value != null && (otherDetails != value))
                {
                    otherDetails = value;
                    NotifyPropertyChanged("OtherDetails");
                }                    
            }
        }
                

        /// <summary>
        /// Unlike CcsDetails, this setter stores null and notifies even when the same record is
        /// assigned again.
        /// </summary>
        public PritavikTtxCmCcsDetail CcsDetail
        {
            get
            {
                return ccsDetail;
            }
            set
            {

                ccsDetail = value;
                NotifyPropertyChanged("CcsDetail");

            }
        }

        /// <summary>
        /// Same unguarded pattern as CcsDetail.
        /// </summary>
        public PritavikTtxCmEsmDetail EsmDetail
        {
            get
            {
                return esmDetail;
            }
            set
            {

                esmDetail = value;
                NotifyPropertyChanged("EsmDetail");

            }
        }

        /// <summary>
        /// Unguarded: null is stored and announced.
        /// </summary>
        public PritavikTtxCmPhsDetail PhsDetail
        {
            get
            {
                return phsDetail;
            }
            set
            {

                phsDetail = value;
                NotifyPropertyChanged("PhsDetail");

            }
        }

        /// <summary>
        /// Unguarded, like the other single detail records.
        /// </summary>
        public PritavikTtxCmOtherDetail OtherDetail
        {
            get
            {
                return otherDetail;
            }
            set
            {

                otherDetail = value;
                NotifyPropertyChanged("OtherDetail");
            }
        }

        /// <summary>
        /// SCE has a single record here but no matching list property.
        /// </summary>
        public PritavikTtxCmSceDetail SceDetail
        {
            get
            {
                return sceDetail;
            }
            set
            {

                sceDetail = value;
                NotifyPropertyChanged("SceDetail");
            }
        }

        /// <summary>
        /// A plain auto-property: replacing the list raises no PropertyChanged, so a view that
        /// already read it keeps showing the old instance; fill it before binding or change its
        /// contents in place.
        /// </summary>
        public ObservableCollection<ComponentAlertInfo> ComponentAlertTimes { get; set; }

        /// <summary>
        /// Notifies on every set, including null.
        /// </summary>
        public ComponentAlertInfo ComponentAlertTime
        {
            get
            {
                return componentAlertTime;
            }
            set
            {
                componentAlertTime = value;
                NotifyPropertyChanged("ComponentAlertTime");
            }
        }

        
    /// <summary>
    /// Unguarded: assigning null stores null and still notifies.
    /// </summary>
    public ObservableCollection<PritavikTtxCmWqmWaterQualityParameter> SelectedWaterQualityParameters
    {
        get 
        { 
            return  selectedWaterQualityParameters;
        }
        set 
        {
            selectedWaterQualityParameters = value;
            NotifyPropertyChanged("SelectedWaterQualityParameters");
        }
    }
    
        /// <summary>
        /// Kept apart from SelectedWaterQualityParameters; nothing here adds it to that list.
        /// </summary>
        public PritavikTtxCmWqmWaterQualityParameter NewWaterQualityParameter
        {
            get
            {
                return newWaterQualityParameter;
            }
            set
            {
                newWaterQualityParameter = value;
                NotifyPropertyChanged("NewWaterQualityParameter");
            }
        }


        /// <summary>
        /// A plain auto-property with no notification; its type differs from SceDetail's, so the
        /// two hold separate records.
        /// </summary>
        public PritavikTtxCmScDetail TtxCmSc { get; set; }

        /// <summary>
        /// The site map the validator asks for.
        /// </summary>
        public string SiteMap { get; set; }

        /// <summary>
        /// Plain auto-properties, distinct from AlarmTypes, EsmAlarmTypes and
        /// EsmIntrusionAlarmTypes declared on TtxModel; filling one set does not fill the other,
        /// and replacing any of these raises no notification.
        /// </summary>
        public ObservableCollection<PritavikAlarmType> CmCcsAlarmTypes { get; set; }
        public ObservableCollection<PritavikAlarmType> CmEsmAlarmTypes { get; set; }
        public ObservableCollection<PritavikAlarmType> CmEsmIntrusionAlarmTypes { get; set; }
        public ObservableCollection<PritavikAlarmType> CmPhsDataStreamTypes { get; set; }

        /// <summary>
        /// Collapsed hides the section and frees its layout space; each section stays hidden until
        /// a caller sets another value.
        /// </summary>
        Visibility scWqmVisibility = Visibility.Collapsed;
        public Visibility ScWqmVisibility
        {
            get
            {
                return scWqmVisibility;
            }
            set
            {
                scWqmVisibility = value;
                NotifyPropertyChanged("ScWqmVisibility");
            }
        }

        /// <summary>
        /// Same Collapsed default and unconditional notification as ScWqmVisibility.
        /// </summary>
        Visibility scCcsVisibility = Visibility.Collapsed;
        public Visibility ScCcsVisibility
        {
            get
            {
                return scCcsVisibility;
            }
            set
            {
                scCcsVisibility = value;
                NotifyPropertyChanged("ScCcsVisibility");
            }
        }

        /// <summary>
        /// Starts Collapsed like the other section flags.
        /// </summary>
        Visibility scPhsVisibility = Visibility.Collapsed;
        public Visibility ScPhsVisibility
        {
            get
            {
                return scPhsVisibility;
            }
            set
            {
                scPhsVisibility = value;
                NotifyPropertyChanged("ScPhsVisibility");
            }
        }

        /// <summary>
        /// Starts Collapsed; each flag is independent, so showing one section does not collapse
        /// another.
        /// </summary>
        Visibility scEsmVisibility = Visibility.Collapsed;
        public Visibility ScEsmVisibility
        {
            get
            {
                return scEsmVisibility;
            }
            set
            {
                scEsmVisibility = value;
                NotifyPropertyChanged("ScEsmVisibility");
            }
        }

        /// <summary>
        /// Starts Collapsed; set on its own, like the other section flags.
        /// </summary>
        Visibility scOtherVisibility = Visibility.Collapsed;
        public Visibility ScOtherVisibility
        {
            get
            {
                return scOtherVisibility;
            }
            set
            {
                scOtherVisibility = value;
                NotifyPropertyChanged("ScOtherVisibility");
            }
        }

        /// <summary>
        /// The three SCE flags also start Collapsed and are independent of each other and of
        /// SceLblType.
        /// </summary>
        Visibility sceTypeVisibility = Visibility.Collapsed;
        public Visibility SceTypeVisibility
        {
            get
            {
                return sceTypeVisibility;
            }
            set
            {
                sceTypeVisibility = value;
                NotifyPropertyChanged("SceTypeVisibility");
            }
        }

        Visibility sceAnomalyVisibility = Visibility.Collapsed;
        public Visibility SceAnomalyVisibility
        {
            get
            {
                return sceAnomalyVisibility;
            }
            set
            {
                sceAnomalyVisibility = value;
                NotifyPropertyChanged("SceAnomalyVisibility");
            }
        }

        Visibility sceOtherVisibility = Visibility.Collapsed;
        public Visibility SceOtherVisibility
        {
            get
            {
                return sceOtherVisibility;
            }
            set
            {
                sceOtherVisibility = value;
                NotifyPropertyChanged("SceOtherVisibility");
            }
        }

        /// <summary>
        /// Starts as an empty string rather than null, so a bound label has a string from
        /// construction.
        /// </summary>
        string sceLblType = "";

        public string SceLblType
        {
            get
            {
                return sceLblType;
            }
            set
            {
                sceLblType = value;
                NotifyPropertyChanged("SceLblType");
            }
        }


        /// <summary>
        /// Check list flags all start false; each setter notifies on every assignment, even when
        /// the value is unchanged.
        /// </summary>
        bool cCSupervisorCheckListEnabled = false;

        public bool CCSupervisorCheckListEnabled
        {
            get
            {
                return cCSupervisorCheckListEnabled;
            }
            set
            {
                cCSupervisorCheckListEnabled = value;
                NotifyPropertyChanged("CCSupervisorCheckListEnabled");
            }
        }

        bool cSRepresentativeCheckListEnabled = false;

        public bool CSRepresentativeCheckListEnabled
        {
            get
            {
                return cSRepresentativeCheckListEnabled;
            }
            set
            {
                cSRepresentativeCheckListEnabled = value;
                NotifyPropertyChanged("CSRepresentativeCheckListEnabled");
            }
        }

        bool dWSupervisorCheckListEnabled = false;

        public bool DWSupervisorCheckListEnabled
        {
            get
            {
                return dWSupervisorCheckListEnabled;
            }
            set
            {
                dWSupervisorCheckListEnabled = value;
                NotifyPropertyChanged("DWSupervisorCheckListEnabled");
            }
        }

        bool wQFTechnicianCheckListEnabled = false;

        public bool WQFTechnicianCheckListEnabled
        {
            get
            {
                return wQFTechnicianCheckListEnabled;
            }
            set
            {
                wQFTechnicianCheckListEnabled = value;
                NotifyPropertyChanged("WQFTechnicianCheckListEnabled");
            }
        }

        bool wQFSupervisorCheckListEnabled = false;

        public bool WQFSupervisorCheckListEnabled
        {
            get
            {
                return wQFSupervisorCheckListEnabled;
            }
            set
            {
                wQFSupervisorCheckListEnabled = value;
                NotifyPropertyChanged("WQFSupervisorCheckListEnabled");
            }
        }

        /// <summary>
        /// Starts false like the other check list flags.
        /// </summary>
        bool wUERMCheckListEnabled = false;

        public bool WUERMCheckListEnabled
        {
            get
            {
                return wUERMCheckListEnabled;
            }
            set
            {
                wUERMCheckListEnabled = value;
                NotifyPropertyChanged("WUERMCheckListEnabled");
            }
        }

        /// <summary>
        /// Starts false; nothing here links it to ScWqmVisibility or to any other section flag.
        /// </summary>
        bool scadaCheckListEnabled = false;

        public bool ScadaCheckListEnabled
        {
            get
            {
                return scadaCheckListEnabled;
            }
            set
            {
                scadaCheckListEnabled = value;
                NotifyPropertyChanged("ScadaCheckListEnabled");
            }
        }

        bool utilitySPCheckListEnabled = false;

        public bool UtilitySPCheckListEnabled
        {
            get
            {
                return utilitySPCheckListEnabled;
            }
            set
            {
                utilitySPCheckListEnabled = value;
                NotifyPropertyChanged("UtilitySPCheckListEnabled");
            }
        }

        bool adminSectionCheckListEnabled = false;

        public bool AdminSectionCheckListEnabled
        {
            get
            {
                return adminSectionCheckListEnabled;
            }
            set
            {
                adminSectionCheckListEnabled = value;
                NotifyPropertyChanged("AdminSectionCheckListEnabled");
            }
        }

        /// <summary>
        /// Starts false; set independently of the section flags that follow.
        /// </summary>
        bool incidentCommanderCheckListEnabled = false;

        public bool IncidentCommanderCheckListEnabled
        {
            get
            {
                return incidentCommanderCheckListEnabled;
            }
            set
            {
                incidentCommanderCheckListEnabled = value;
                NotifyPropertyChanged("IncidentCommanderCheckListEnabled");
            }
        }

        bool planningSectionCheckListEnabled = false;

        public bool PlanningSectionCheckListEnabled
        {
            get
            {
                return planningSectionCheckListEnabled;
            }
            set
            {
                planningSectionCheckListEnabled = value;
                NotifyPropertyChanged("PlanningSectionCheckListEnabled");
            }
        }

        bool operationSectionCheckListEnabled = false;

        public bool OperationSectionCheckListEnabled
        {
            get
            {
                return operationSectionCheckListEnabled;
            }
            set
            {
                operationSectionCheckListEnabled = value;
                NotifyPropertyChanged("OperationSectionCheckListEnabled");
            }
        }

        bool logisticsSectionCheckListEnabled = false;

        public bool LogisticsSectionCheckListEnabled
        {
            get
            {
                return logisticsSectionCheckListEnabled;
            }
            set
            {
                logisticsSectionCheckListEnabled = value;
                NotifyPropertyChanged("LogisticsSectionCheckListEnabled");
            }
        }

        bool opSectionChiefCheckListEnabled = false;

        public bool OpSectionChiefCheckListEnabled
        {
            get
            {
                return opSectionChiefCheckListEnabled;
            }
            set
            {
                opSectionChiefCheckListEnabled = value;
                NotifyPropertyChanged("OpSectionChiefCheckListEnabled");
            }
        }

        bool liaisonOfficerCheckListEnabled = false;

        public bool LiaisonOfficerCheckListEnabled
        {
            get
            {
                return liaisonOfficerCheckListEnabled;
            }
            set
            {
                liaisonOfficerCheckListEnabled = value;
                NotifyPropertyChanged("LiaisonOfficerCheckListEnabled");
            }
        }

        /// <summary>
        /// Independent of the other role flags; enabling it changes no other flag.
        /// </summary>
        bool labSupervisorCheckListEnabled = false;

        public bool LabSupervisorCheckListEnabled
        {
            get
            {
                return labSupervisorCheckListEnabled;
            }
            set
            {
                labSupervisorCheckListEnabled = value;
                NotifyPropertyChanged("LabSupervisorCheckListEnabled");
            }
        }

        bool publicInfoOfficerCheckListEnabled = false;

        public bool PublicInfoOfficerCheckListEnabled
        {
            get
            {
                return publicInfoOfficerCheckListEnabled;
            }
            set
            {
                publicInfoOfficerCheckListEnabled = value;
                NotifyPropertyChanged("PublicInfoOfficerCheckListEnabled");
            }
        }

        bool safetyOfficerCheckListEnabled = false;

        public bool SafetyOfficerCheckListEnabled
        {
            get
            {
                return safetyOfficerCheckListEnabled;
            }
            set
            {
                safetyOfficerCheckListEnabled = value;
                NotifyPropertyChanged("SafetyOfficerCheckListEnabled");
            }
        }

        /// <summary>
        /// The four inject flags start false and, like the check list flags, are set one by one
        /// with no rule tying them together.
        /// </summary>
        bool ccsInjectEnabled = false;

        public bool CcsInjectEnabled
        {
            get
            {
                return ccsInjectEnabled;
            }
            set
            {
                ccsInjectEnabled = value;
                NotifyPropertyChanged("CcsInjectEnabled");
            }
        }

        /// <summary>
        /// Starts false; enabling WQM injects does not show the WQM section, which ScWqmVisibility
        /// controls separately.
        /// </summary>
        bool wqmInjectEnabled = false;

        public bool WqmInjectEnabled
        {
            get
            {
                return wqmInjectEnabled;
            }
            set
            {
                wqmInjectEnabled = value;
                NotifyPropertyChanged("WqmInjectEnabled");
            }
        }

        /// <summary>
        /// Starts false like the other inject flags.
        /// </summary>
        bool phsInjectEnabled = false;

        public bool PhsInjectEnabled
        {
            get
            {
                return phsInjectEnabled;
            }
            set
            {
                phsInjectEnabled = value;
                NotifyPropertyChanged("PhsInjectEnabled");
            }
        }

        /// <summary>
        /// Last of the inject flags; starts false and notifies on every set.
        /// </summary>
        bool esmInjectEnabled = false;

        public bool EsmInjectEnabled
        {
            get
            {
                return esmInjectEnabled;
            }
            set
            {
                esmInjectEnabled = value;
                NotifyPropertyChanged("EsmInjectEnabled");
            }
        }



    }
}
