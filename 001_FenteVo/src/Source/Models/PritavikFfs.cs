using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;
using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Expressions;
using Mindscape.LightSpeed.Linq;
using Mindscape.LightSpeed.Validation;

namespace FenteVo.Source.Models
{
	/// <summary>
	/// Entity that models a record in the PRITAVIK_FFS table.
	/// </summary>
	[TableAttribute("PRITAVIK_FFS", IdColumnName="FFS_ID"), Serializable, DataObject, GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
	public class PritavikFfs : global::Mindscape.LightSpeed.Entity<int>
	{
		#region Construction and Initialization
		/// <summary>
		/// Runs before LightSpeed validates the entity, so the time columns are normalized on every
		/// save attempt. The time-of-day fields are reduced to hour, minute and second on a fixed
		/// 1900-01-01 date. Keeping the date part identical lets stored times compare and sort by
		/// time of day only.
		/// </summary>
		protected override void OnValidating(CancelEventArgs e)
		{
			// Null stays null, so an unset time is never turned into midnight. Milliseconds and
			// the original date are dropped. For example, 2015-06-03 14:25:37.900 becomes
			// 1900-01-01 14:25:37.
			if (InjectionTime != null)
				{ InjectionTime = new DateTime(1900, 1, 1, InjectionTime.Value.Hour, InjectionTime.Value.Minute, InjectionTime.Value.Second); }

			// Same rule as InjectionTime: the start date is held separately in FfsDate, and this
			// column keeps only the clock time.
			if (FfsStartTime != null)
				{ FfsStartTime = new DateTime(1900, 1, 1, FfsStartTime.Value.Hour, FfsStartTime.Value.Minute, FfsStartTime.Value.Second); }
			// The end date lives in FfsEndDate; this column keeps only the clock time of the end.
			// Nothing here checks that the end time is after the start time.
			if (FfsEndTime != null)
				{ FfsEndTime = new DateTime(1900, 1, 1, FfsEndTime.Value.Hour, FfsEndTime.Value.Minute, FfsEndTime.Value.Second); }

			// The base call comes after the rewrites so validation and any later handlers see the
			// normalized values, not the raw user input.
			base.OnValidating(e);
		}
		#endregion

		#region Collections

		/// <summary>
		/// This object represents the properties and methods of a collection of PritavikFfsCcsDetails.
		/// </summary>
		[DebuggerNonUserCode]
		public EntityCollection<PritavikFfsCcsDetail> PritavikFfsCcsDetails
		{
			get { return Get<PritavikFfsCcsDetail>(_pritavikFfsCcsDetails); }
		}
		
		/// <summary>
		/// This object represents the properties and methods of a collection of PritavikFfsComponentAlerts.
		/// </summary>
		[DebuggerNonUserCode]
		public EntityCollection<PritavikFfsComponentAlert> PritavikFfsComponentAlerts
		{
			get { return Get<PritavikFfsComponentAlert>(_pritavikFfsComponentAlerts); }
		}
		
		/// <summary>
		/// This object represents the properties and methods of a collection of PritavikFfsContaminantClasses.
		/// </summary>
		[DebuggerNonUserCode]
		public EntityCollection<PritavikFfsContaminantClass> PritavikFfsContaminantClasses
		{
			get { return Get<PritavikFfsContaminantClass>(_pritavikFfsContaminantClasses); }
		}
		
		/// <summary>
		/// This object represents the properties and methods of a collection of PritavikFfsEsms.
		/// </summary>
		[DebuggerNonUserCode]
		public EntityCollection<PritavikFfsEsm> PritavikFfsEsms
		{
			get { return Get<PritavikFfsEsm>(_pritavikFfsEsms); }
		}
		
		/// <summary>
		/// This object represents the properties and methods of a collection of PritavikFfsEsmDetails.
		/// </summary>
		[DebuggerNonUserCode]
		public EntityCollection<PritavikFfsEsmDetail> PritavikFfsEsmDetails
		{
			get { return Get<PritavikFfsEsmDetail>(_pritavikFfsEsmDetails); }
		}
		
		/// <summary>
		/// This object represents the properties and methods of a collection of PritavikFfsEventDetectionSystems.
		/// </summary>
		[DebuggerNonUserCode]
		public EntityCollection<PritavikFfsEventDetectionSystem> PritavikFfsEventDetectionSystems
		{
			get { return Get<PritavikFfsEventDetectionSystem>(_pritavikFfsEventDetectionSystems); }
		}
		
		/// <summary>
		/// This object represents the properties and methods of a collection of PritavikFfsLaboratories.
		/// </summary>
		[DebuggerNonUserCode]
		public EntityCollection<PritavikFfsLaboratory> PritavikFfsLaboratories
		{
			get { return Get<PritavikFfsLaboratory>(_pritavikFfsLaboratories); }
		}
		
		/// <summary>
		/// This object represents the properties and methods of a collection of PritavikFfsObjectives.
		/// </summary>
		[DebuggerNonUserCode]
		public EntityCollection<PritavikFfsObjective> PritavikFfsObjectives
		{
			get { return Get<PritavikFfsObjective>(_pritavikFfsObjectives); }
		}
		
		/// <summary>
		/// This object represents the properties and methods of a collection of PritavikFfsParticipants.
		/// </summary>
		[DebuggerNonUserCode]
		public EntityCollection<PritavikFfsParticipant> PritavikFfsParticipants
		{
			get { return Get<PritavikFfsParticipant>(_pritavikFfsParticipants); }
		}
		
		/// <summary>
		/// This object represents the properties and methods of a collection of PritavikFfsPhses.
		/// </summary>
		[DebuggerNonUserCode]
		public EntityCollection<PritavikFfsPhs> PritavikFfsPhses
		{
			get { return Get<PritavikFfsPhs>(_pritavikFfsPhs); }
		}
		
		/// <summary>
		/// This object represents the properties and methods of a collection of PritavikFfsPhsDetails.
		/// </summary>
		[DebuggerNonUserCode]
		public EntityCollection<PritavikFfsPhsDetail> PritavikFfsPhsDetails
		{
			get { return Get<PritavikFfsPhsDetail>(_pritavikFfsPhsDetails); }
		}
		
		/// <summary>
		/// This object represents the properties and methods of a collection of PritavikFfsResponsePartners.
		/// </summary>
		[DebuggerNonUserCode]
		public EntityCollection<PritavikFfsResponsePartner> PritavikFfsResponsePartners
		{
			get { return Get<PritavikFfsResponsePartner>(_pritavikFfsResponsePartners); }
		}
		
		/// <summary>
		/// This object represents the properties and methods of a collection of PritavikFfsResponsePlans.
		/// </summary>
		[DebuggerNonUserCode]
		public EntityCollection<PritavikFfsResponsePlan> PritavikFfsResponsePlans
		{
			get { return Get<PritavikFfsResponsePlan>(_pritavikFfsResponsePlans); }
		}
		
		/// <summary>
		/// This object represents the properties and methods of a collection of PritavikFfsSceDetails.
		/// </summary>
		[DebuggerNonUserCode]
		public EntityCollection<PritavikFfsSceDetail> PritavikFfsSceDetails
		{
			get { return Get<PritavikFfsSceDetail>(_pritavikFfsSceDetails); }
		}
		
		/// <summary>
		/// This object represents the properties and methods of a collection of PritavikFfsWqmDetails.
		/// </summary>
		[DebuggerNonUserCode]
		public EntityCollection<PritavikFfsWqmDetail> PritavikFfsWqmDetails
		{
			get { return Get<PritavikFfsWqmDetail>(_pritavikFfsWqmDetails); }
		}
		#endregion

		#region Associations
		/// <summary>
		/// This object represents the properties and methods of the ComponentType parent association.
		/// </summary>
		[DebuggerNonUserCode]
		public PritavikComponentType ComponentType
		{
			get { return Get<PritavikComponentType>(_componentType); }
			set { Set<PritavikComponentType>(_componentType, value); }
		}
    
		/// <summary>
		/// This object represents the properties and methods of the ExerciseType parent association.
		/// </summary>
		[DebuggerNonUserCode]
		public PritavikExerciseType ExerciseType
		{
			get { return Get<PritavikExerciseType>(_exerciseType); }
			set { Set<PritavikExerciseType>(_exerciseType, value); }
		}
    
		/// <summary>
		/// This object represents the properties and methods of the IncidentType parent association.
		/// </summary>
		[DebuggerNonUserCode]
		public PritavikIncidentType IncidentType
		{
			get { return Get<PritavikIncidentType>(_incidentType); }
			set { Set<PritavikIncidentType>(_incidentType, value); }
		}
    
		/// <summary>
		/// This object represents the properties and methods of the Utility parent association.
		/// </summary>
		[DebuggerNonUserCode]
		public PritavikUtility Utility
		{
			get { return Get<PritavikUtility>(_utility); }
			set { Set<PritavikUtility>(_utility, value); }
		}
    
		/// <summary>
		/// This object represents the properties and methods of PritavikObjectives.
		/// </summary>
		[DebuggerNonUserCode]
		public ThroughAssociation<PritavikFfsObjective, PritavikObjective> PritavikObjectives
		{
			get
			{
				// The through association is created lazily on first read and then reused. It
				// wraps the PritavikFfsObjectives link collection, so adding or removing an objective
				// here works through those link rows.
				if (_pritavikObjectives == null) { _pritavikObjectives = new ThroughAssociation<PritavikFfsObjective, PritavikObjective>(_pritavikFfsObjectives); }
				// The returned association is a view over the link entities rather than a separate
				// list. Changes to PritavikFfsObjectives show up here too.
				return Get<PritavikFfsObjective, PritavikObjective>(_pritavikObjectives);
			}
		}
		
		/// <summary>
		/// This object represents the properties and methods of PritavikResponsePlans.
		/// </summary>
		[DebuggerNonUserCode]
		public ThroughAssociation<PritavikFfsResponsePlan, PritavikResponsePlan> PritavikResponsePlans
		{
			get
			{
				// This works the same way as PritavikObjectives, but it is built over the
				// PritavikFfsResponsePlans link collection.
				if (_pritavikResponsePlans == null) { _pritavikResponsePlans = new ThroughAssociation<PritavikFfsResponsePlan, PritavikResponsePlan>(_pritavikFfsResponsePlans); }
				return Get<PritavikFfsResponsePlan, PritavikResponsePlan>(_pritavikResponsePlans);
			}
		}
		
		/// <summary>
		/// This object represents the properties and methods of PritavikContaminants.
		/// </summary>
		[DebuggerNonUserCode]
		public ThroughAssociation<PritavikFfsContaminantClass, PritavikContaminant> PritavikContaminants
		{
			get
			{
				// The contaminants are reached through PritavikFfsContaminantClass link rows, and the
				// backing field is created once on first read.
				if (_pritavikContaminants == null) { _pritavikContaminants = new ThroughAssociation<PritavikFfsContaminantClass, PritavikContaminant>(_pritavikFfsContaminantClasses); }
				return Get<PritavikFfsContaminantClass, PritavikContaminant>(_pritavikContaminants);
			}
		}
		
		/// <summary>
		/// This object represents the properties and methods of PritavikPhsEventDetectionSystems.
		/// </summary>
		[DebuggerNonUserCode]
		public ThroughAssociation<PritavikFfsEventDetectionSystem, PritavikPhsEventDetectionSystem> PritavikPhsEventDetectionSystems
		{
			get
			{
				// The link type here is PritavikFfsEventDetectionSystem and the target is
				// PritavikPhsEventDetectionSystem. It is built lazily over
				// _pritavikFfsEventDetectionSystems.
				if (_pritavikPhsEventDetectionSystems == null) { _pritavikPhsEventDetectionSystems = new ThroughAssociation<PritavikFfsEventDetectionSystem, PritavikPhsEventDetectionSystem>(_pritavikFfsEventDetectionSystems); }
				return Get<PritavikFfsEventDetectionSystem, PritavikPhsEventDetectionSystem>(_pritavikPhsEventDetectionSystems);
			}
		}
		#endregion

		#region Attributes
		[DebuggerNonUserCode]
		public string ComponentTypeOther
		{
			get { return Get(ref _componentTypeOther, "ComponentTypeOther"); }
			set { Set(ref _componentTypeOther, value, "ComponentTypeOther"); }
		}
    
		[DebuggerNonUserCode]
		public string InjectionTypeOther
		{
			get { return Get(ref _injectionTypeOther, "InjectionTypeOther"); }
			set { Set(ref _injectionTypeOther, value, "InjectionTypeOther"); }
		}
    
		[DebuggerNonUserCode]
		public string FfsTitle
		{
			get { return Get(ref _ffsTitle, "FfsTitle"); }
			set { Set(ref _ffsTitle, value, "FfsTitle"); }
		}
    
		/// <summary>
		/// This step number is stored as a short in FFS_STEP, so it holds values from -32768 to
		/// 32767. No range check is applied here.
		/// </summary>
		[DebuggerNonUserCode]
		public short FfsStep
		{
			get { return Get(ref _ffsStep, "FfsStep"); }
			set { Set(ref _ffsStep, value, "FfsStep"); }
		}
    
		/// <summary>
		/// This is stored as a float in FFS_PROGRESS with no range validation on the entity, so any
		/// scale or bound is up to the callers.
		/// </summary>
		[DebuggerNonUserCode]
		public float FfsProgress
		{
			get { return Get(ref _ffsProgress, "FfsProgress"); }
			set { Set(ref _ffsProgress, value, "FfsProgress"); }
		}
    
		/// <summary>
		/// This holds the exercise date. The start time is kept separately in FfsStartTime, and
		/// OnValidating does not touch this field.
		/// </summary>
		[DebuggerNonUserCode]
		public DateTime? FfsDate
		{
			get { return Get(ref _ffsDate, "FfsDate"); }
			set { Set(ref _ffsDate, value, "FfsDate"); }
		}
    
		[DebuggerNonUserCode]
		public DateTime? FfsEndDate
		{
			get { return Get(ref _ffsEndDate, "FfsEndDate"); }
			set { Set(ref _ffsEndDate, value, "FfsEndDate"); }
		}
    
		[DebuggerNonUserCode]
		public DateTime? FfsStartTime
		{
			get { return Get(ref _ffsStartTime, "FfsStartTime"); }
			set { Set(ref _ffsStartTime, value, "FfsStartTime"); }
		}
    
		[DebuggerNonUserCode]
		public DateTime? FfsEndTime
		{
			get { return Get(ref _ffsEndTime, "FfsEndTime"); }
			set { Set(ref _ffsEndTime, value, "FfsEndTime"); }
		}
    
		[DebuggerNonUserCode]
		public DateTime? FfsDateNotification
		{
			get { return Get(ref _ffsDateNotification, "FfsDateNotification"); }
			set { Set(ref _ffsDateNotification, value, "FfsDateNotification"); }
		}
    
		[DebuggerNonUserCode]
		public DateTime? FfsDateReminder
		{
			get { return Get(ref _ffsDateReminder, "FfsDateReminder"); }
			set { Set(ref _ffsDateReminder, value, "FfsDateReminder"); }
		}
    
		[DebuggerNonUserCode]
		public bool IsComponentSelected
		{
			get { return Get(ref _isComponentSelected, "IsComponentSelected"); }
			set { Set(ref _isComponentSelected, value, "IsComponentSelected"); }
		}
    
		/// <summary>
		/// The backing field carries no ColumnAttribute, so it maps to LightSpeed's default column
		/// name for the field. Its length is limited to 100 characters.
		/// </summary>
		[DebuggerNonUserCode]
		public string Contaminant
		{
			get { return Get(ref _contaminant, "Contaminant"); }
			set { Set(ref _contaminant, value, "Contaminant"); }
		}
    
		/// <summary>
		/// This is free text rather than a number, limited to 100 characters. It also has no
		/// explicit column mapping.
		/// </summary>
		[DebuggerNonUserCode]
		public string Concentration
		{
			get { return Get(ref _concentration, "Concentration"); }
			set { Set(ref _concentration, value, "Concentration"); }
		}
    
		[DebuggerNonUserCode]
		public DateTime? InjectionTime
		{
			get { return Get(ref _injectionTime, "InjectionTime"); }
			set { Set(ref _injectionTime, value, "InjectionTime"); }
		}
    
		/// <summary>
		/// This has no explicit ColumnAttribute, so the default field-to-column mapping applies.
		/// Its length is limited to 100 characters.
		/// </summary>
		[DebuggerNonUserCode]
		public string Location
		{
			get { return Get(ref _location, "Location"); }
			set { Set(ref _location, value, "Location"); }
		}
    
		/// <summary>
		/// This is nullable, so the component type link is optional. It is the key behind the
		/// ComponentType association.
		/// </summary>
		[DebuggerNonUserCode]
		public int? ComponentTypeId
		{
			get { return Get(ref _componentTypeId, "ComponentTypeId"); }
			set { Set(ref _componentTypeId, value, "ComponentTypeId"); }
		}
    
		/// <summary>
		/// This is non-nullable, so every record carries an exercise type id. A new entity starts
		/// at 0 until it is set.
		/// </summary>
		[DebuggerNonUserCode]
		public int ExerciseTypeId
		{
			get { return Get(ref _exerciseTypeId, "ExerciseTypeId"); }
			set { Set(ref _exerciseTypeId, value, "ExerciseTypeId"); }
		}
    
		/// <summary>
		/// This is nullable, so the incident type link is optional.
		/// </summary>
		[DebuggerNonUserCode]
		public int? IncidentTypeId
		{
			get { return Get(ref _incidentTypeId, "IncidentTypeId"); }
			set { Set(ref _incidentTypeId, value, "IncidentTypeId"); }
		}
    
		/// <summary>
		/// This is non-nullable, so every record belongs to a utility. It defaults to 0 on a new
		/// entity.
		/// </summary>
		[DebuggerNonUserCode]
		public int UtilityId
		{
			get { return Get(ref _utilityId, "UtilityId"); }
			set { Set(ref _utilityId, value, "UtilityId"); }
		}

		[DebuggerNonUserCode]
		public string IncidentWindowHours
		{
			get { return Get(ref _incidentWindowHours, "IncidentWindowHours"); }
			set { Set(ref _incidentWindowHours, value, "IncidentWindowHours"); }
		}

		[DebuggerNonUserCode]
		public DateTime? ControllerEvaluatorOrientationDate
		{
			get { return Get(ref _controllerEvaluatorOrientationDate, "ControllerEvaluatorOrientationDate"); }
			set { Set(ref _controllerEvaluatorOrientationDate, value, "ControllerEvaluatorOrientationDate"); }
		}

		[DebuggerNonUserCode]
		public bool IsAnyProblemsDuringOrientation
		{
			get { return Get(ref _isAnyProblemsDuringOrientation, "IsAnyProblemsDuringOrientation"); }
			set { Set(ref _isAnyProblemsDuringOrientation, value, "IsAnyProblemsDuringOrientation"); }
		}

		[DebuggerNonUserCode]
		public string OrientationProblems
		{
			get { return Get(ref _orientationProblems, "OrientationProblems"); }
			set { Set(ref _orientationProblems, value, "OrientationProblems"); }
		}

		[DebuggerNonUserCode]
		public DateTime? HotWashDateConducted
		{
			get { return Get(ref _hotWashDateConducted, "HotWashDateConducted"); }
			set { Set(ref _hotWashDateConducted, value, "HotWashDateConducted"); }
		}

		[DebuggerNonUserCode]
		public string ThreatAssessmentTypeValue
		{
			get { return Get(ref _threatAssessmentTypeValue, "ThreatAssessmentTypeValue"); }
			set { Set(ref _threatAssessmentTypeValue, value, "ThreatAssessmentTypeValue"); }
		}
    
		/// <summary>
		/// The minimum length of 0 allows an empty string. Null is allowed too, since no presence
		/// rule is set.
		/// </summary>
		[ColumnAttribute("COMPONENT_TYPE_OTHER"), ValidateLength(0, 100)]
		private string _componentTypeOther;
		
		[ColumnAttribute("INJECTION_TYPE_OTHER"), ValidateLength(0, 100)]
		private string _injectionTypeOther;
		
		/// <summary>
		/// A title is required by ValidatePresence, and it is capped at 100 characters. Saving with
		/// a missing title fails validation.
		/// </summary>
		[ColumnAttribute("FFS_TITLE"), ValidatePresence, ValidateLength(0, 100)]
		private string _ffsTitle;
		
		[ColumnAttribute("FFS_STEP")]
		private short _ffsStep;
		
		[ColumnAttribute("FFS_PROGRESS")]
		private float _ffsProgress;
		
		[ColumnAttribute("FFS_DATE")]
		private System.DateTime? _ffsDate;
		
		[ColumnAttribute("FFS_END_DATE")]
		private System.DateTime? _ffsEndDate;
		
		[ColumnAttribute("FFS_START_TIME")]
		private System.DateTime? _ffsStartTime;
		
		[ColumnAttribute("FFS_END_TIME")]
		private System.DateTime? _ffsEndTime;
		
		[ColumnAttribute("FFS_DATE_NOTIFICATION")]
		private System.DateTime? _ffsDateNotification;
		
		[ColumnAttribute("FFS_DATE_REMINDER")]
		private System.DateTime? _ffsDateReminder;
		
		[ColumnAttribute("IS_COMPONENT_SELECTED")]
		private bool _isComponentSelected;
		
		[ValidateLength(0, 100)]
		private string _contaminant;
		
		[ValidateLength(0, 100)]
		private string _concentration;
		
		[ColumnAttribute("INJECTION_TIME")]
		private System.DateTime? _injectionTime;
		
		[ValidateLength(0, 100)]
		private string _location;
		
		[ColumnAttribute("COMPONENT_TYPE_ID")]
		private int? _componentTypeId;
		
		[ColumnAttribute("EXERCISE_TYPE_ID")]
		private int _exerciseTypeId;
		
		[ColumnAttribute("INCIDENT_TYPE_ID")]
		private int? _incidentTypeId;
		
		[ColumnAttribute("UTILITY_ID")]
		private int _utilityId;

		// Read and written by the scenario, orientation and hot wash steps.
		[ColumnAttribute("INCIDENT_WINDOW_HOURS"), ValidateLength(0, 100)]
		private string _incidentWindowHours;
		[ColumnAttribute("CONTROLLER_EVALUATOR_ORIENTATION_DATE")]
		private System.DateTime? _controllerEvaluatorOrientationDate;
		[ColumnAttribute("IS_ANY_PROBLEMS_DURING_ORIENTATION")]
		private bool _isAnyProblemsDuringOrientation;
		[ColumnAttribute("ORIENTATION_PROBLEMS")]
		private string _orientationProblems;
		[ColumnAttribute("HOT_WASH_DATE_CONDUCTED")]
		private System.DateTime? _hotWashDateConducted;
		// Question 1 of the contaminant step: Yes, No or Not Applicable.
		[ColumnAttribute("THREAT_ASSESSMENT_TYPE_VALUE")]
		private string _threatAssessmentTypeValue;
		#endregion

		#region Fields
		/// <summary>
		/// These names match the property names passed to Get and Set. Renaming a property without
		/// renaming its constant here breaks change notification and any queries that use these
		/// constants.
		/// </summary>
		public const string ComponentTypeOtherField = "ComponentTypeOther";
		public const string InjectionTypeOtherField = "InjectionTypeOther";
		public const string FfsTitleField = "FfsTitle";
		public const string FfsStepField = "FfsStep";
		public const string FfsProgressField = "FfsProgress";
		public const string FfsDateField = "FfsDate";
		public const string FfsEndDateField = "FfsEndDate";
		public const string FfsStartTimeField = "FfsStartTime";
		public const string FfsEndTimeField = "FfsEndTime";
		public const string FfsDateNotificationField = "FfsDateNotification";
		public const string FfsDateReminderField = "FfsDateReminder";
		public const string IsComponentSelectedField = "IsComponentSelected";
		public const string ContaminantField = "Contaminant";
		public const string ConcentrationField = "Concentration";
		public const string InjectionTimeField = "InjectionTime";
		public const string LocationField = "Location";
		public const string ComponentTypeIdField = "ComponentTypeId";
		public const string ExerciseTypeIdField = "ExerciseTypeId";
		public const string IncidentTypeIdField = "IncidentTypeId";
		public const string UtilityIdField = "UtilityId";
		#endregion

		#region Backfields
		/// <summary>
		/// The name "Ffs" must match the back-reference property on each child entity, or
		/// LightSpeed cannot pair the two ends. The same applies to every collection below.
		/// </summary>
		[ReverseAssociation("Ffs")]
		private readonly EntityCollection<PritavikFfsCcsDetail> _pritavikFfsCcsDetails = new EntityCollection<PritavikFfsCcsDetail>();
		
		[ReverseAssociation("Ffs")]
		private readonly EntityCollection<PritavikFfsComponentAlert> _pritavikFfsComponentAlerts = new EntityCollection<PritavikFfsComponentAlert>();
		
		[ReverseAssociation("Ffs")]
		private readonly EntityCollection<PritavikFfsContaminantClass> _pritavikFfsContaminantClasses = new EntityCollection<PritavikFfsContaminantClass>();
		
		[ReverseAssociation("Ffs")]
		private readonly EntityCollection<PritavikFfsEsm> _pritavikFfsEsms = new EntityCollection<PritavikFfsEsm>();
		
		[ReverseAssociation("Ffs")]
		private readonly EntityCollection<PritavikFfsEsmDetail> _pritavikFfsEsmDetails = new EntityCollection<PritavikFfsEsmDetail>();
		
		[ReverseAssociation("Ffs")]
		private readonly EntityCollection<PritavikFfsEventDetectionSystem> _pritavikFfsEventDetectionSystems = new EntityCollection<PritavikFfsEventDetectionSystem>();
		
		[ReverseAssociation("Ffs")]
		private readonly EntityCollection<PritavikFfsLaboratory> _pritavikFfsLaboratories = new EntityCollection<PritavikFfsLaboratory>();
		
		[ReverseAssociation("Ffs")]
		private readonly EntityCollection<PritavikFfsObjective> _pritavikFfsObjectives = new EntityCollection<PritavikFfsObjective>();
		
		[ReverseAssociation("Ffs")]
		private readonly EntityCollection<PritavikFfsParticipant> _pritavikFfsParticipants = new EntityCollection<PritavikFfsParticipant>();
		
		[ReverseAssociation("Ffs")]
		private readonly EntityCollection<PritavikFfsPhs> _pritavikFfsPhs = new EntityCollection<PritavikFfsPhs>();
		
		[ReverseAssociation("Ffs")]
		private readonly EntityCollection<PritavikFfsPhsDetail> _pritavikFfsPhsDetails = new EntityCollection<PritavikFfsPhsDetail>();
		
		[ReverseAssociation("Ffs")]
		private readonly EntityCollection<PritavikFfsResponsePartner> _pritavikFfsResponsePartners = new EntityCollection<PritavikFfsResponsePartner>();
		
		[ReverseAssociation("Ffs")]
		private readonly EntityCollection<PritavikFfsResponsePlan> _pritavikFfsResponsePlans = new EntityCollection<PritavikFfsResponsePlan>();
		
		[ReverseAssociation("Ffs")]
		private readonly EntityCollection<PritavikFfsSceDetail> _pritavikFfsSceDetails = new EntityCollection<PritavikFfsSceDetail>();
		
		[ReverseAssociation("Ffs")]
		private readonly EntityCollection<PritavikFfsWqmDetail> _pritavikFfsWqmDetails = new EntityCollection<PritavikFfsWqmDetail>();
		
		/// <summary>
		/// The name "PritavikFfs" must match the collection property on the parent type. The four parent
		/// holders below depend on that pairing.
		/// </summary>
		[ReverseAssociation("PritavikFfs")]
		private readonly EntityHolder<PritavikComponentType> _componentType = new EntityHolder<PritavikComponentType>();
		
		[ReverseAssociation("PritavikFfs")]
		private readonly EntityHolder<PritavikExerciseType> _exerciseType = new EntityHolder<PritavikExerciseType>();
		
		[ReverseAssociation("PritavikFfs")]
		private readonly EntityHolder<PritavikIncidentType> _incidentType = new EntityHolder<PritavikIncidentType>();
		
		[ReverseAssociation("PritavikFfs")]
		private readonly EntityHolder<PritavikUtility> _utility = new EntityHolder<PritavikUtility>();
		
		/// <summary>
		/// These fields stay null until the matching property is first read. They are not readonly
		/// because of that lazy creation.
		/// </summary>
		private ThroughAssociation<PritavikFfsObjective, PritavikObjective> _pritavikObjectives;
		
		private ThroughAssociation<PritavikFfsResponsePlan, PritavikResponsePlan> _pritavikResponsePlans;
		
		private ThroughAssociation<PritavikFfsContaminantClass, PritavikContaminant> _pritavikContaminants;
		
		private ThroughAssociation<PritavikFfsEventDetectionSystem, PritavikPhsEventDetectionSystem> _pritavikPhsEventDetectionSystems;
		#endregion
	}
}
