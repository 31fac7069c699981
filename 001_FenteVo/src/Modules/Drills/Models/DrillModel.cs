/*
 * Shared base model for every drill type, layered on BaseExerciseModel. It holds the PritavikDrill
 * record, lookup lists for the wizard pages, participant and role collections, and boolean flags
 * the views bind to. The Set…EnabledDisabled methods turn the role ids of chosen participants into
 * role flags. SetScScopesEnabledDisabled turns a scope id into scope flags whose setters also keep
 * a combined flag and negated flags in step. Step number and progress are written straight onto
 * Drill, so Drill must be assigned before either is called.
 */
using System;
using System.Collections.ObjectModel;

using FenteVo.Source.Models;
using FenteVo.Modules.Shared.Models;
using Mindscape.LightSpeed;

namespace FenteVo.Modules.Drills.Models
{
    public abstract class DrillModel : BaseExerciseModel
    {
        #region Class Members

        /// <summary>
        /// Backing fields for the notifying properties below. Outside each property's own setter,
        /// the code writes them only through the properties, so every change raises a notice.
        /// </summary>
        private ObservableCollection<PritavikScDrillLaboratory> selectedLaboratories;
        private PritavikScDrillLaboratory newLaboratory;
        private ObservableCollection<PritavikObjective> objectives;
        private ObservableCollection<PritavikRole> playerRoles;
        private ObservableCollection<PritavikRole> responsePartnerAgencyRoles;
        private ObservableCollection<ParticipantRoleViewModel> partnerAgencyParticipants;
        private ObservableCollection<PritavikRole> selectedResponsePartnerAgencyRoles;
        /// <summary>
        /// The first ten role flags are driven by SetRolesEnabledDisabled and
        /// SetRolesEnabledDisabledNew. isICEnabled, isOSCEnabled, isSCTEnabled and
        /// isLabSupervisorEnabled are driven by the Sc variants.
        /// </summary>
        private bool scadaOperatorEnabled;
        private bool distributionSupervisorEnabled;
        private bool utilityPersonnelEnabled;
        private bool wqSupervisorEnabled;
        private bool contactCenterSupervisorEnabled;
        private bool csRepresentativeEnabled;
        private bool wqFieldTechEnabled;
        private bool poisonControlCenterEnabled;
        private bool publicHealthPartnerEnabled;
        private bool wuermEnabled;
        private bool isICEnabled;
        private bool isOSCEnabled;
        private bool isSCTEnabled;
        private bool isLabSupervisorEnabled;
        /// <summary>
        /// isLabScopeNotEnabled, isScOrRpScopeEnabled and isScOrRpNotScopeEnabled are derived by
        /// the setters of the lab, Sc and Rp scope flags.
        /// </summary>
        private bool isLabScopeEnabled;
        private bool isLabScopeNotEnabled;
        private bool isScScopeEnabled;
        private bool isRpScopeEnabled;
        private bool isScOrRpScopeEnabled;
        private bool isScOrRpNotScopeEnabled;

        #endregion

        /// <summary>
        /// Replacing the collection raises a notice; adding or removing items relies on
        /// ObservableCollection's own collection-changed events.
        /// </summary>
        public ObservableCollection<PritavikRole> ResponsePartnerAgencyRoles
        {
            get { return responsePartnerAgencyRoles; }
            set
            {
                responsePartnerAgencyRoles = value;
                NotifyPropertyChanged("ResponsePartnerAgencyRoles");
            }
        }

        #region Helper Properties

        public Boolean AreResponseAgencyNotApplicable { get; set; }

        #endregion

        #region Commands

        /// <summary>
        /// Throws NullReferenceException if Drill is unset. Unless the build enables overflow
        /// checking, the cast wraps values above 32767, so 32768 becomes -32768.
        /// </summary>
        public override void SetCurrentExerciseStep(int step)
        {
            Drill.DrillStep = (short) step;
        }

        /// <summary>
        /// Single is the same type as float, matching the abstract signature; the value is stored
        /// with no range check.
        /// </summary>
        public override void SetExerciseProgress(Single percentage)
        {
            Drill.DrillProgress = percentage;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Auto-properties without a backing field raise no change notice when they are replaced.
        /// </summary>
        public PritavikDrill Drill { get; set; }
        public ObservableCollection<PritavikAlarmType> AlarmTypes { get; set; }
        public ObservableCollection<PritavikAlarmType> IntrusionAlarmTypes { get; set; }
        public ObservableCollection<PritavikFacilityType> FacilityTypes { get; set; }
        public ObservableCollection<PritavikIntroductionMethod> IntroductionMethods { get; set; }
        public ObservableCollection<PritavikTerminationPoint> TerminationPoints { get; set; }
        public ObservableCollection<PritavikHazardCondition> HazardConditions { get; set; }
        public ObservableCollection<PritavikResponsePartner> ResponsePartners { get; set; }
        public ObservableCollection<PritavikSamplingPoint> SamplingPoints { get; set; }
        public ObservableCollection<PritavikContaminant> Contaminats { get; set; }
        public ObservableCollection<PritavikLaboratory> Laboratories { get; set; }
        public ObservableCollection<PritavikComponentType> ComponentTypes { get; set; }
        public ObservableCollection<PritavikObjective> Objectives
        {
            get { return objectives; }
            set
            {
                objectives = value;
                NotifyPropertyChanged("Objectives");
            }
        }
        public ObservableCollection<PritavikRole> TeamRoles { get; set; }
        public ObservableCollection<PritavikRole> PlayerRoles
        {
            get { return playerRoles; }
            set
            {
                playerRoles = value;
                NotifyPropertyChanged("PlayerRoles");
            }
        }
        public ObservableCollection<ParticipantRoleViewModel> TeamParticipants { get; set; }
        public ObservableCollection<ParticipantRoleViewModel> ObserverParticipants { get; set; }
        public ObservableCollection<ParticipantRoleViewModel> PlayerParticipants { get; set; }
        public ObservableCollection<ParticipantRoleViewModel> RespPartnerAgencyParticipants
        {
            get { return partnerAgencyParticipants; }
            set
            {
                partnerAgencyParticipants = value;
                NotifyPropertyChanged("RespPartnerAgencyParticipants");
            }
        }
        public ObservableCollection<PritavikRole> SelectedResponsePartnerAgencyRoles
        {
            get { return selectedResponsePartnerAgencyRoles; }
            set
            {
                selectedResponsePartnerAgencyRoles = value;
                NotifyPropertyChanged("SelectedResponsePartnerAgencyRoles");
            }
        }
        public String TeamRoleResponsibilities { get; set; }
        public String ObserverRoleResponsibilities { get; set; }
        public String PlayerRoleResponsibilities { get; set; }
        public ObservableCollection<PritavikScDrillLaboratory> SelectedLaboratories
        {
            get { return selectedLaboratories; }
            set { 
                selectedLaboratories = value;
                NotifyPropertyChanged("SelectedLaboratories");
            }
        }
        public PritavikScDrillLaboratory NewLaboratory
        {
            get
            {
                return newLaboratory;
            }
            set
            {
                newLaboratory = value;
                NotifyPropertyChanged("NewLaboratory");
            }
        }
        public ObservableCollection<PritavikContaminant> SelectedContaminats { get; set; }
        public Boolean ObserverNA { get; set; }
        public bool ScadaOperatorEnabled
        {
            get { return scadaOperatorEnabled; }
            set
            {
                scadaOperatorEnabled = value;
                NotifyPropertyChanged("ScadaOperatorEnabled");
            }
        }
        public bool DistributionSupervisorEnabled
        {
            get { return distributionSupervisorEnabled; }
            set
            {
                distributionSupervisorEnabled = value;
                NotifyPropertyChanged("DistributionSupervisorEnabled");
            }
        }
        public bool UtilityPersonnelEnabled
        {
            get { return utilityPersonnelEnabled; }
            set
            {
                utilityPersonnelEnabled = value;
                NotifyPropertyChanged("UtilityPersonnelEnabled");
            }
        }
        public bool WqSupervisorEnabled
        {
            get { return wqSupervisorEnabled; }
            set
            {
                wqSupervisorEnabled = value;
                NotifyPropertyChanged("WqSupervisorEnabled");
            }
        }
        public bool ContactCenterSupervisorEnabled
        {
            get { return contactCenterSupervisorEnabled; }
            set{
                contactCenterSupervisorEnabled = value;
                NotifyPropertyChanged("ContactCenterSupervisorEnabled");
            }
        }
        public bool CsRepresentativeEnabled
        {
            get { return csRepresentativeEnabled; }
            set{
                csRepresentativeEnabled = value;
                NotifyPropertyChanged("CsRepresentativeEnabled");
            }
        }
        public bool WqFieldTechEnabled
        {
            get { return wqFieldTechEnabled; }
            set
            {
                wqFieldTechEnabled = value;
                NotifyPropertyChanged("WqFieldTechEnabled");
            }
        }
        public bool PublicHealthPartnerEnabled
        {
            get { return publicHealthPartnerEnabled; }
            set
            {
                publicHealthPartnerEnabled = value;
                NotifyPropertyChanged("PublicHealthPartnerEnabled");
            }
        }
        public bool PoisonControlCenterEnabled
        {
            get { return poisonControlCenterEnabled; }
            set
            {
                poisonControlCenterEnabled = value;
                NotifyPropertyChanged("PoisonControlCenterEnabled");
            }
        }
        public bool WuermEnabled
        {
            get { return wuermEnabled; }
            set
            {
                wuermEnabled = value;
                NotifyPropertyChanged("WuermEnabled");
            }
        }
        public bool IsIcEnabled
        {
            get { return isICEnabled; }
            set
            {
                isICEnabled = value;
                NotifyPropertyChanged("IsIcEnabled");
            }
        }
        public bool IsSctEnabled
        {
            get { return isSCTEnabled; }
            set{
                isSCTEnabled = value;
                NotifyPropertyChanged("IsSctEnabled");
            }
        }
        public bool IsOscEnabled
        {
            get { return isOSCEnabled; }
            set{
                isOSCEnabled = value;
                NotifyPropertyChanged("IsOscEnabled");
            }
        }
        public bool IsLabSupervisorEnabled
        {
            get { return isLabSupervisorEnabled; }
            set{
                isLabSupervisorEnabled = value;
                NotifyPropertyChanged("IsLabSupervisorEnabled");
            }
        }

        /// <summary>
        /// Also sets IsLabScopeNotEnabled to the opposite value before its own notice, so the two
        /// disagree whenever they are written through this setter.
        /// </summary>
        public bool IsLabScopeEnabled
        {
            get { return isLabScopeEnabled; }
            set 
            {
                isLabScopeEnabled = value;
                IsLabScopeNotEnabled = !isLabScopeEnabled;
                NotifyPropertyChanged("IsLabScopeEnabled");
            }
        }

        /// <summary>
        /// Has a public setter of its own; writing it directly leaves IsLabScopeEnabled unchanged.
        /// </summary>
        public Boolean IsLabScopeNotEnabled
        {
            get { return isLabScopeNotEnabled; }
            set 
            {
                 isLabScopeNotEnabled = value;
                 NotifyPropertyChanged("IsLabScopeNotEnabled");
            }
        }

        public bool IsScScopeEnabled
        {
            get { return isScScopeEnabled; }
            set 
            {
                isScScopeEnabled = value;
                // Order matters here. The combined flag is recomputed from both backing fields
                // first, and the negated flag then reads the just-updated combined field. Swapping
                // the two lines would negate a stale value.
                IsScOrRpScopeEnabled = (isScScopeEnabled || isRpScopeEnabled);
                IsScOrRpNotScopeEnabled = !(isScOrRpScopeEnabled);
                NotifyPropertyChanged("IsScScopeEnabled");
            }
        }

        /// <summary>
        /// Mirrors IsScScopeEnabled, so whichever of the two changes last recomputes the combined
        /// flags from both. For example, Sc true followed by Rp false still leaves
        /// IsScOrRpScopeEnabled true.
        /// </summary>
        public bool IsRpScopeEnabled
        {
            get { return isRpScopeEnabled; }
            set 
            { 
                isRpScopeEnabled = value;
                IsScOrRpScopeEnabled = (isScScopeEnabled || isRpScopeEnabled);
                IsScOrRpNotScopeEnabled = !(isScOrRpScopeEnabled);
                NotifyPropertyChanged("IsRpScopeEnabled");
            }
        }

        /// <summary>
        /// Derived by the Sc and Rp setters; a direct write lasts only until the next Sc or Rp
        /// change.
        /// </summary>
        public bool IsScOrRpScopeEnabled
        {
            get { return isScOrRpScopeEnabled; }
            set 
            {
                isScOrRpScopeEnabled = value;
                NotifyPropertyChanged("IsScOrRpScopeEnabled");
            }
        }

        public bool IsScOrRpNotScopeEnabled
        {
            get { return isScOrRpNotScopeEnabled; }
            set
            {
                isScOrRpNotScopeEnabled = value;
                NotifyPropertyChanged("IsScOrRpNotScopeEnabled");
            }
        }

        /// <summary>
        /// Resets all ten general role flags, then turns on the flag for each player's RoleId, so
        /// the result reflects only the given collection. For example, RoleIds 4, 3, 4 and 99 leave
        /// DistributionSupervisorEnabled and ScadaOperatorEnabled true and the other eight false;
        /// the repeated 4 is harmless and 99 is ignored. Ids 10 to 13 are not handled here, and the
        /// IsIc, IsOsc, IsSct and IsLabSupervisor flags are untouched. A null collection throws
        /// after the reset has already run.
        /// </summary>
        public void SetRolesEnabledDisabled(ObservableCollection<ParticipantRoleViewModel> players)
        {
            // Every reset raises a notice, including for flags the loop then turns back on, which
            // notify a second time.
            ScadaOperatorEnabled = false;
            DistributionSupervisorEnabled = false;
            UtilityPersonnelEnabled = false;
            WqSupervisorEnabled = false;
            ContactCenterSupervisorEnabled = false;
            CsRepresentativeEnabled = false;
            WqFieldTechEnabled = false;
            PoisonControlCenterEnabled = false;
            PublicHealthPartnerEnabled = false;
            WuermEnabled = false;

            foreach (var player in players)
            {
                if(player.RoleId == 4) 
                {DistributionSupervisorEnabled = true;}
                else if (player.RoleId == 2)
                {UtilityPersonnelEnabled = true;}
                else if (player.RoleId == 3)
                { 
                    ScadaOperatorEnabled = true;
                }
                else if (player.RoleId == 22)
                {
                    ContactCenterSupervisorEnabled = true;
                }
                else if (player.RoleId == 23)
                {
                    CsRepresentativeEnabled = true;
                }
                else if (player.RoleId == 26)
                {
                    PoisonControlCenterEnabled = true;
                }
                else if (player.RoleId == 21)
                {
                    WqSupervisorEnabled = true;
                }
                else if (player.RoleId == 5)
                {
                    WuermEnabled = true;
                }
                else if (player.RoleId == 24)
                {
                    WqFieldTechEnabled = true;
                }
                else if (player.RoleId == 25)
                {
                    PublicHealthPartnerEnabled = true;
                }
            }
        }

        /// <summary>
        /// Same reset-then-set pattern, but for role ids 10 to 13 only. RoleIds 11 and 4 turn on
        /// IsOscEnabled and leave the other three off, and the general role flags are not touched.
        /// </summary>
        public void SetScRolesEnabledDisabled(ObservableCollection<ParticipantRoleViewModel> players)
        {
            IsIcEnabled = false;
            IsOscEnabled = false;
            IsSctEnabled = false;
            IsLabSupervisorEnabled = false;

            foreach (var player in players)
            {
                if (player.RoleId == 10)
                { IsIcEnabled = true; }
                else if (player.RoleId == 11)
                { IsOscEnabled = true; }
                else if (player.RoleId == 12)
                { IsSctEnabled = true; }
                else if (player.RoleId == 13)
                { IsLabSupervisorEnabled = true; }
            }
        }

        /// <summary>
        /// Only turns one flag on and resets nothing, so flags set by earlier calls stay true. An
        /// id outside the list, such as 10, changes nothing.
        /// </summary>
        public void SetRolesEnabledDisabledNew(int roleId)
        {

                if (roleId == 4)
                { DistributionSupervisorEnabled = true; }
                else if (roleId == 2)
                { UtilityPersonnelEnabled = true; }
                else if (roleId == 3)
                {
                    ScadaOperatorEnabled = true;
                }
                else if (roleId == 22)
                {
                    ContactCenterSupervisorEnabled = true;
                }
                else if (roleId == 23)
                {
                    CsRepresentativeEnabled = true;
                }
                else if (roleId == 26)
                {
                    PoisonControlCenterEnabled = true;
                }
                else if (roleId == 21)
                {
                    WqSupervisorEnabled = true;
                }
                else if (roleId == 5)
                {
                    WuermEnabled = true;
                }
                else if (roleId == 24)
                {
                    WqFieldTechEnabled = true;
                }
                else if (roleId == 25)
                {
                    PublicHealthPartnerEnabled = true;
                }
        }

        /// <summary>
        /// Single-id counterpart of SetScRolesEnabledDisabled with no reset; ids other than 10 to
        /// 13 change nothing.
        /// </summary>
        public void SetScRolesEnabledDisabledNew(int roleId)
        {

            if (roleId == 10)
            { IsIcEnabled = true; }
            else if (roleId == 11)
            { IsOscEnabled = true; }
            else if (roleId == 12)
            { IsSctEnabled = true; }
            else if (roleId == 13)
            { IsLabSupervisorEnabled = true; }
        }

        /// <summary>
        /// Clears all three scope flags, then sets one or two of them: scope 4 sets Sc and Lab, and
        /// scope 5 sets Rp and Lab. Trace for 4: the reset leaves IsLabScopeNotEnabled and
        /// IsScOrRpNotScopeEnabled true. Setting Sc true then makes IsScOrRpScopeEnabled true and
        /// its negation false, and setting Lab true makes IsLabScopeNotEnabled false. Any id
        /// outside 1 to 5 leaves all three off, so both negated flags end true.
        /// </summary>
        public void SetScScopesEnabledDisabled(int scopeId)
        {
            IsLabScopeEnabled = false;
            IsScScopeEnabled = false;
            IsRpScopeEnabled = false;

            if (scopeId == 1)
            {
                IsScScopeEnabled = true;
            }
            else if (scopeId == 2)
            {
                IsRpScopeEnabled = true;
            }
            else if (scopeId == 3)
            {
                IsLabScopeEnabled = true;
            }
            else if (scopeId == 4)
            {
                IsScScopeEnabled = true;
                IsLabScopeEnabled = true;
            }
            else if (scopeId == 5)
            {
                IsRpScopeEnabled = true;
                IsLabScopeEnabled = true;
            }
        }

        public string OtherResponsePartner { get; set; }

        #endregion
    }
}
