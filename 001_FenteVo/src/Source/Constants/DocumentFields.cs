namespace FenteVo.Source.Constants
{
    /// <summary>
    /// Field keys of the after-action reports (UpdateField keys; each is also the field's label).
    /// </summary>
    public static class ActionReport
    {
        public const string AlertTime = "Alert Time";
        public const string AlertLocation = "Alert Location";
        public const string AlertReceivedBy = "Alert Received By";
        public const string EventDetectionSystem = "Event Detection System";
        public const string EventDetectionSystemAlertReason = "Event Detection System Alert Reason";
        public const string AlarmComponent = "Alarm Component";
        public const string AlarmEndTime = "Alarm End Time";
        public const string IsTimeCritical = "Time Critical";
        /// <summary>
        /// The mark written in a yes/no field.
        /// </summary>
        public const string X = "X";
    }

    /// <summary>
    /// Field keys of the alarm part of the FFS controller and evaluator handbook.
    /// </summary>
    public static class ControllerAndEvaluator
    {
        public const string AlarmComponent = "Alarm Component";
        public const string AlarmEndTime = "Alarm End Time";
        public const string IsTimeCritical = "Time Critical";
        public const string X = "X";
    }

    /// <summary>
    /// Field keys of the alert part of the inject documents.
    /// </summary>
    public static class ReviewInformation
    {
        public const string AlertTime = "Alert Time";
        public const string AlertLocation = "Alert Location";
        public const string EventDetectionSystem = "Event Detection System";
        public const string EventDetectionSystemAlertReason = "Event Detection System Alert Reason";
    }

    /// <summary>
    /// Field keys of the ESM drill scenario review.
    /// </summary>
    public static class EsmReview
    {
        public const string Location = "Alarm Location";
        public const string Time = "Alarm Time";
        public const string FacilityType = "Facility Type";
        public const string IntroductionMethod = "Introduction Method";
    }

    /// <summary>
    /// Field keys of the PHS drill scenario review.
    /// </summary>
    public static class PhsReview
    {
        public const string Time = "Alert Time";
        public const string Location = "Alert Location";
        public const string EventDetectionSystem = "Event Detection System";
        public const string EventDetectionSystemAlertReason = "Event Detection System Alert Reason";
    }

    /// <summary>
    /// Field keys of the tabletop exercise documents: scenario, evaluation form, situation manual
    /// and after-action report.
    /// </summary>
    public static class TtxDocumentFields
    {
        public const string ExerciseName = "Exercise Name";
        public const string Utility = "Utility";
        public const string Date = "Exercise Date";
        public const string Time = "Exercise Time";
        public const string Objectives = "Objectives";
        public const string ResponsePlans = "Response Plans";
        public const string ResponsePartners = "Response Partner Agencies";
        public const string Participants = "Participants";
        public const string Evaluators = "Evaluators";
        public const string Scenarios = "Scenarios";
        public const string Alerts = "Alerts";
        public const string ComponentAlerts = "Component Alerts";
        public const string WqmAlerts = "WQM Alerts";
        public const string CcsAlerts = "CCS Alerts";
        public const string PhsAlerts = "PHS Alerts";
        public const string EsmAlerts = "ESM Alerts";
        public const string OtherAlerts = "Other Alerts";
        public const string SiteCharacterization = "Site Characterization";
        public const string Contaminants = "Contaminants";
        public const string Laboratories = "Laboratories";
        public const string Scope = "Scope";
        public const string AlarmType = "Alarm Type";
        public const string AlarmParameters = "Alarm Parameters";
        public const string Location = "Location";
        public const string HazardCondition = "Hazard Condition";
        public const string Activities = "Activities";
        public const string LabActivities = "Lab Activities";
    }

}
