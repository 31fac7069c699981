namespace FenteVo.Modules.TableTops.Models
{    
    using FenteVo.Modules.Shared.Models;
    using System.Collections.ObjectModel;
    using FenteVo.Source.Models;    

    /// <summary>
    /// Model for Tabletop Exercises
    /// </summary>
    public class TtxModel : BaseExerciseModel
    {
        /// <summary>
        /// Backing fields for the properties that notify. The remaining lists are auto-properties
        /// that raise no event when replaced, so assign them before binding or change them in
        /// place.
        /// </summary>
        ObservableCollection<PritavikTtxLaboratory> selectedLaboratories;
        PritavikTtxLaboratory newLaboratory;
        ObservableCollection<ParticipantRoleViewModel> teamParticipants;
        ObservableCollection<PritavikObjective> objectives;
        ObservableCollection<PritavikRole> responsePartnerAgencyRoles;
        ObservableCollection<PritavikRole> utilPersonRoles;

        /// <summary>
        /// Backing fields for the free-text "other" entries, which notify as they are edited.
        /// </summary>
        string otherAlarmParameter;
        string otherContaminant;
        bool areObserversNotApplicable;
        ObservableCollection<PritavikRole> selectedResponsePartnerAgencyRoles;
      
        /// <summary>
        /// Initializes a new instance of the <see cref="TtxModel" /> class.
        /// </summary>
        public TtxModel()
        {

        }

        /// <summary>
        /// Save current exercise step
        /// </summary>
        /// <param name="step"></param>
        public override void SetCurrentExerciseStep(int step)
        {
            // Ttx must be set before this runs, or it throws NullReferenceException. The cast
            // keeps only the low 16 bits in an unchecked context, so 70000 is stored as 4464.
            this.Ttx.TtxStep = (short)step;            
        }

        /// <summary>
        /// Save exercise progress
        /// </summary>
        /// <param name="percentage"></param>
        public override void SetExerciseProgress(float percentage)
        {
            // Ttx must be set first. The value is written as given with no range check, so the
            // caller decides whether it is a fraction or a percent.
            this.Ttx.TtxProgress = ((float)percentage);            
        }
             
        /// <summary>
        /// Gets or sets the ttx.
        /// </summary>
        /// <value>
        /// The ttx.
        /// </value>
        public PritavikTtx Ttx
        {
            // Replacing Ttx raises no change notification. Screens bound to its members keep
            // showing the old record until they rebind.
            get;
            set;
        }


        /// <summary>
        /// Gets or sets the Objectives.
        /// </summary>
        /// <value>
        /// The Objectives.
        /// </value>
        public ObservableCollection<PritavikObjective> Objectives
        {
            // Replacing Objectives notifies, null included; items added to or removed from the
            // list are reported by the collection itself.
            get { return objectives; }
            set
            {
                objectives = value;
                NotifyPropertyChanged("Objectives");
            }
        }

        /// <summary>
        /// Gets or sets the ComponentTypes.
        /// </summary>
        /// <value>
        /// The ComponentTypes.
        /// </value>
        public ObservableCollection<PritavikComponentType> ComponentTypes { get; set; }

        /// <summary>
        /// Gets or sets the IncidentType.
        /// </summary>
        /// <value>
        /// The IncidentType.
        /// </value>
        public ObservableCollection<PritavikIncidentType> IncidentTypes { get; set; }

        /// <summary>
        /// Gets or sets the Laboratory.
        /// </summary>
        /// <value>
        /// The Laboratory.
        /// </value>
        public ObservableCollection<PritavikLaboratory> Laboratories { get; set; }

        /// <summary>
        /// Gets or sets the ResponsePartner.
        /// </summary>
        /// <value>
        /// The ResponsePartner.
        /// </value>
        public ObservableCollection<PritavikResponsePartner> ResponsePartners { get; set; }

        /// <summary>
        /// Gets or sets the SamplingPoint.
        /// </summary>
        /// <value>
        /// The SamplingPoint.
        /// </value>
        public ObservableCollection<PritavikSamplingPoint> SamplingPoints { get; set; }

        /// <summary>
        /// Gets or sets the selected ResponsePartner.
        /// </summary>
        /// <value>
        /// The ResponsePartner.
        /// </value>
        public ObservableCollection<PritavikResponsePartner> SelectedResponsePartners { get; set; }

        /// <summary>
        /// Gets or sets OtherResponsePartner.
        /// </summary>
        /// <value>
        /// The OtherResponsePartner.
        /// </value>
        public string OtherResponsePartner { get; set; }

        /// <summary>
        /// Gets or sets the Laboratory for TTX
        /// </summary>
        /// <value>
        /// The LabSelected.
        /// </value>
        public ObservableCollection<PritavikTtxLaboratory> SelectedLaboratories
        {
            // Notifies on every assignment, even when the same collection is assigned again.
            get
            {
                return selectedLaboratories;
            }
            set
            {
                selectedLaboratories = value;
                NotifyPropertyChanged("SelectedLaboratories");
            }

        }

        /// <summary>
        /// Gets or sets the new Laboratory for TTX
        /// </summary>
        /// <value>
        /// The LabSelected.
        /// </value>
        public PritavikTtxLaboratory NewLaboratory
        {
            get
            {
                return newLaboratory;
            }
            set
            {
                // Notifies even when the same instance is reassigned, so a bound form can be
                // refreshed by assigning the current value again.
                newLaboratory = value;
                NotifyPropertyChanged("NewLaboratory");
            }

        }

        /// <summary>
        /// Gets or sets the Contaminant.
        /// </summary>
        /// <value>
        /// The Contaminant.
        /// </value>
        public ObservableCollection<PritavikContaminant> Contaminants { get; set; }

        /// <summary>
        /// Gets or sets the selected contaminants.
        /// </summary>
        /// <value>
        /// The Contaminants.
        /// </value>
        public ObservableCollection<PritavikContaminant> SelectedContaminants { get; set; }

        /// <summary>
        /// Gets or sets the alarm parameters.
        /// </summary>
        /// <value>
        /// The alarm parameters.
        /// </value>
        public ObservableCollection<PritavikWqmWaterQualityParameter> AlarmParameters { get; set; }

        /// <summary>
        /// Gets or sets the other alarm parameter.
        /// </summary>
        /// <value>
        /// The other alarm parameter.
        /// </value>
        public string OtherAlarmParameter
        {
            get { return otherAlarmParameter; }
            set
            {
                // Assigning null or an empty string both notify; nothing here trims or checks the
                // text.
                otherAlarmParameter = value;
                NotifyPropertyChanged("OtherAlarmParameter");
            }
        }

        /// <summary>
        /// Gets or sets the other contaminant
        /// </summary>
        /// <value>
        /// The other contaminant.
        /// </value>
        public string OtherContaminant
        {
            get { return otherContaminant; }
            set
            {
                otherContaminant = value;
                NotifyPropertyChanged("OtherContaminant");
            }
        }

        /// <summary>
        /// Gets or sets the alert causes.
        /// </summary>
        /// <value>
        /// The alert causes.
        /// </value>
        public ObservableCollection<PritavikAlertCause> AlertCauses { get; set; }

        /// <summary>
        /// Gets or sets the Alarm Types.
        /// </summary>
        /// <value>
        /// The Alarm Types.
        /// </value>
        public ObservableCollection<PritavikAlarmType> AlarmTypes { get; set; }

        /// <summary>
        /// Gets or sets the Alarm Types for Esm.
        /// </summary>
        /// <value>
        /// The Alarm Types.
        /// </value>
        public ObservableCollection<PritavikAlarmType> EsmAlarmTypes { get; set; }

        /// <summary>
        /// Gets or sets the Intrusion Alarm Types for Esm.
        /// </summary>
        /// <value>
        /// The Alarm Types.
        /// </value>
        public ObservableCollection<PritavikAlarmType> EsmIntrusionAlarmTypes { get; set; }


        /// <summary>
        /// Gets or sets the Facility Types.
        /// </summary>
        /// <value>
        /// The Facility Types.
        /// </value>
        public ObservableCollection<PritavikFacilityType> PritavikFacilityTypes { get; set; }

        
        /// <summary>
        /// Gets or sets the SiteCharacterizations.
        /// </summary>
        /// <value>
        /// The SiteCharacterizations.
        /// </value>
        public ObservableCollection<PritavikTtxEvidence> SiteCharacterizations { get; set; }

        /// <summary>
        /// Gets or sets the Event Detection Systems.
        /// </summary>
        /// <value>
        /// The Event Detection Systems.
        /// </value>
        public ObservableCollection<PritavikPhsTtxEventDetectionSystem> EventDetectionSystems { get; set; }
        
        /// <summary>
        /// Gets or sets the selected Event Detection Systems.
        /// </summary>
        /// <value>
        /// The Event Detection Systems.
        /// </value>
        public ObservableCollection<PritavikPhsTtxEventDetectionSystem> SelectedEventDetectionSystems { get; set; }

        /// <summary>
        /// Gets or sets the team participants.
        /// </summary>
        /// <value>
        /// The team participants.
        /// </value>
        public ObservableCollection<ParticipantRoleViewModel> TeamParticipants
        {
            // Replacing the participant list notifies. Changes to a participant's own fields are
            // reported by ParticipantRoleViewModel, not here.
            get { return teamParticipants; }
            set
            {
                teamParticipants = value;
                NotifyPropertyChanged("TeamParticipants");
            }
        }

        /// <summary>
        /// Gets or sets the team roles.
        /// </summary>
        /// <value>
        /// The team roles.
        /// </value>
        public ObservableCollection<PritavikRole> TeamRoles { get; set; }

        /// <summary>
        /// Gets or sets the utility personnels.
        /// </summary>
        /// <value>
        /// The utility personnels.
        /// </value>
        public ObservableCollection<ParticipantRoleViewModel> UtilityPersonnels { get; set; }

        /// <summary>
        /// Gets or sets the utility personnels roles.
        /// </summary>
        /// <value>
        /// The utility personnel roles.
        /// </value>
        public ObservableCollection<PritavikRole> UtilityPersonnelRoles
        {
            // The backing field name differs from the property name. The notification string must
            // match the property, not the field, or the binding never refreshes.
            get { return utilPersonRoles; }
            set
            {
                utilPersonRoles = value;
                NotifyPropertyChanged("UtilityPersonnelRoles");
            }

        }

        /// <summary>
        /// Gets or sets the observers.
        /// </summary>
        /// <value>
        /// The observers.
        /// </value>
        public ObservableCollection<ParticipantRoleViewModel> Observers { get; set; }
        /// <summary>
        /// Gets or sets the observer roles.
        /// </summary>
        /// <value>
        /// The observer roles.
        /// </value>
        public ObservableCollection<PritavikRole> ObserverRoles { get; set; }
        /// <summary>
        /// Gets or sets the response partner agencies.
        /// </summary>
        /// <value>
        /// The response partner agencies.
        /// </value>
        public ObservableCollection<ParticipantRoleViewModel> ResponsePartnerAgencies { get; set; }
        /// <summary>
        /// Gets or sets the response partner agency roles.
        /// </summary>
        /// <value>
        /// The response partner agency roles.
        /// </value>
        public ObservableCollection<PritavikRole> ResponsePartnerAgencyRoles
        {
            // Notifies on every assignment. SelectedResponsePartnerAgencyRoles is stored
            // separately, so replacing the full list does not change the selection.
            get { return responsePartnerAgencyRoles; }
            set
            {
                responsePartnerAgencyRoles = value;
                NotifyPropertyChanged("ResponsePartnerAgencyRoles");
            }
        }



        /// <summary>
        /// Gets or sets the is observers not applicable.
        /// </summary>
        /// <value>The are observers not applicable.</value>
        public bool AreObserversNotApplicable
        {
            // Only the observers flag notifies. The component, utility and response agency flags
            // below are auto-properties, so changes made to them after binding are not shown until
            // the view reads them again.
            get { return areObserversNotApplicable; }
            set
            {
                areObserversNotApplicable = value;
                NotifyPropertyChanged("AreObserversNotApplicable");
            }
        }

        /// <summary>
        /// Gets or sets the are component not applicable.
        /// </summary>
        /// <value>The are component not applicable.</value>
        public bool AreComponetNotApplicable { get; set; }
        /// <summary>
        /// Gets or sets the are utility not applicable.
        /// </summary>
        /// <value>The are utility not applicable.</value>
        public bool AreUtilityNotApplicable { get; set; }
        /// <summary>
        /// Gets or sets the are response agency not applicable.
        /// </summary>
        /// <value>The are response agency not applicable.</value>
        public bool AreResponseAgencyNotApplicable { get; set; }

        /// <summary>
        /// Gets or sets the selected ResponsePartnerAgencyRoles.
        /// </summary>
        /// <value>
        /// The ResponsePartnerAgencyRoles.
        /// </value>
        public ObservableCollection<PritavikRole> SelectedResponsePartnerAgencyRoles
        {
            // Replacing the selection notifies. It is not checked against
            // ResponsePartnerAgencyRoles, so it can hold roles missing from that list.
            get { return selectedResponsePartnerAgencyRoles; }
            set
            {
                selectedResponsePartnerAgencyRoles = value;
                NotifyPropertyChanged("SelectedResponsePartnerAgencyRoles");
            }
        }        
    }
}
