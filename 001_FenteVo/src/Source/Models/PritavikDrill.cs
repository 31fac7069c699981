using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Linq;
using System.Diagnostics;

namespace FenteVo.Source.Models
{
	[Serializable]
	[GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
	[Table("PRITAVIK_DRILL", IdColumnName="DRILL_ID")]
	[DataObject]
	public class PritavikDrill : Entity<int>
	{
		#region Fields
		
		public const string TitleField = "Title";
		public const string DrillDateField = "DrillDate";
		public const string DrillStartTimeField = "DrillStartTime";
		public const string DrillEndTimeField = "DrillEndTime";
		public const string DrillDateNotificationField = "DrillDateNotification";
		public const string DrillDateReminderField = "DrillDateReminder";
		public const string DrillStepField = "DrillStep";
		public const string DrillProgressField = "DrillProgress";
		public const string ExerciseTypeIdField = "ExerciseTypeId";
		public const string UtilityIdField = "UtilityId";
		
		[Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
		private string _title;
		
		[Column(Name="DRILL_DATE")]
		private DateTime? _drillDate;
		
		[Column(Name="DRILL_START_TIME")]
		private DateTime? _drillStartTime;
		
		[Column(Name="DRILL_END_TIME")]
		private DateTime? _drillEndTime;
		
		[Column(Name="DRILL_DATE_NOTIFICATION")]
		private DateTime? _drillDateNotification;
		
		[Column(Name="DRILL_DATE_REMINDER")]
		private DateTime? _drillDateReminder;
		
		[Column(Name="DRILL_STEP")]
		private short _drillStep;
		
		[Column(Name="DRILL_PROGRESS")]
		private float _drillProgress;
		
		[Column(Name="EXERCISE_TYPE_ID")]
		private int _exerciseTypeId;
		
		[Column(Name="UTILITY_ID")]
		private int _utilityId;
		
		[ReverseAssociation("Drill")]
		private readonly EntityCollection<PritavikCcsAestheticQuality> _pritavikCcsAestheticQualities = new EntityCollection<PritavikCcsAestheticQuality>();
		
		[ReverseAssociation("Drill")]
		private readonly EntityCollection<PritavikCcsDrill> _pritavikCcsDrills = new EntityCollection<PritavikCcsDrill>();
		
		[ReverseAssociation("Drill")]
		private readonly EntityCollection<PritavikCcsDrillDetail> _pritavikCcsDrillDetails = new EntityCollection<PritavikCcsDrillDetail>();
		
		[ReverseAssociation("Drill")]
		private readonly EntityCollection<PritavikDrillObjective> _pritavikDrillObjectives = new EntityCollection<PritavikDrillObjective>();
		
		[ReverseAssociation("Drill")]
		private readonly EntityCollection<PritavikDrillParticipant> _pritavikDrillParticipants = new EntityCollection<PritavikDrillParticipant>();
		
		[ReverseAssociation("Drill")]
		private readonly EntityCollection<PritavikDrillResponsePlan> _pritavikDrillResponsePlans = new EntityCollection<PritavikDrillResponsePlan>();
		
		[ReverseAssociation("Drill")]
		private readonly EntityCollection<PritavikEsmDrill> _pritavikEsmDrills = new EntityCollection<PritavikEsmDrill>();
		
		[ReverseAssociation("Drill")]
		private readonly EntityCollection<PritavikEsmDrillDetail> _pritavikEsmDrillDetails = new EntityCollection<PritavikEsmDrillDetail>();
		
		[ReverseAssociation("Drill")]
		private readonly EntityCollection<PritavikPhsDrillAlert> _pritavikPhsDrillAlerts = new EntityCollection<PritavikPhsDrillAlert>();
		
		[ReverseAssociation("Drill")]
		private readonly EntityCollection<PritavikPhsDrillDetail> _pritavikPhsDrillDetails = new EntityCollection<PritavikPhsDrillDetail>();
		
		[ReverseAssociation("Drill")]
		private readonly EntityCollection<PritavikPhsDrillEventDetection> _pritavikPhsDrillEventDetections = new EntityCollection<PritavikPhsDrillEventDetection>();
		
		[ReverseAssociation("Drill")]
		private readonly EntityCollection<PritavikScDrillContaminantClass> _pritavikScDrillContaminantClasses = new EntityCollection<PritavikScDrillContaminantClass>();
		
		[ReverseAssociation("Drill")]
		private readonly EntityCollection<PritavikScDrillDetail> _pritavikScDrillDetails = new EntityCollection<PritavikScDrillDetail>();
		
		[ReverseAssociation("Drill")]
		private readonly EntityCollection<PritavikScDrillFacilityType> _pritavikScDrillFacilityTypes = new EntityCollection<PritavikScDrillFacilityType>();
		
		[ReverseAssociation("Drill")]
		private readonly EntityCollection<PritavikScDrillLabObjective> _pritavikScDrillLabObjectives = new EntityCollection<PritavikScDrillLabObjective>();
		
		[ReverseAssociation("Drill")]
		private readonly EntityCollection<PritavikScDrillLaboratory> _pritavikScDrillLaboratories = new EntityCollection<PritavikScDrillLaboratory>();
		
		[ReverseAssociation("Drill")]
		private readonly EntityCollection<PritavikScDrillResponsePartner> _pritavikScDrillResponsePartners = new EntityCollection<PritavikScDrillResponsePartner>();
		
		[ReverseAssociation("Drill")]
		private readonly EntityCollection<PritavikWqmDrill> _pritavikWqmDrills = new EntityCollection<PritavikWqmDrill>();
		
		[ReverseAssociation("Drill")]
		private readonly EntityCollection<PritavikWqmDrillDetail> _pritavikWqmDrillDetails = new EntityCollection<PritavikWqmDrillDetail>();
		
		[ReverseAssociation("PritavikDrills")]
		private readonly EntityHolder<PritavikExerciseType> _exerciseType = new EntityHolder<PritavikExerciseType>();
		
		[ReverseAssociation("PritavikDrills")]
		private readonly EntityHolder<PritavikUtility> _utility = new EntityHolder<PritavikUtility>();
		
    	private ThroughAssociation<PritavikDrillObjective, PritavikObjective> _pritavikObjectives;

    	private ThroughAssociation<PritavikDrillResponsePlan, PritavikResponsePlan> _pritavikResponsePlans;

    	private ThroughAssociation<PritavikPhsDrillEventDetection, PritavikPhsEventDetectionSystem> _pritavikPhsEventDetectionSystems;

    	private ThroughAssociation<PritavikScDrillFacilityType, PritavikFacilityType> _pritavikFacilityTypes;

    	private ThroughAssociation<PritavikScDrillLabObjective, PritavikScLabObjective> _pritavikScLabObjectives;

    	private ThroughAssociation<PritavikScDrillContaminantClass, PritavikContaminant> _pritavikContaminants;

		#endregion
		
		#region Objects
		
		[DebuggerNonUserCode]
		public EntityCollection<PritavikCcsAestheticQuality> PritavikCcsAestheticQualities {
		    get { return Get(_pritavikCcsAestheticQualities); }
		}
		
		[DebuggerNonUserCode]
		public EntityCollection<PritavikCcsDrill> PritavikCcsDrills {
		    get { return Get(_pritavikCcsDrills); }
		}
		
		[DebuggerNonUserCode]
		public EntityCollection<PritavikCcsDrillDetail> PritavikCcsDrillDetails {
		    get { return Get(_pritavikCcsDrillDetails); }
		}
		
		[DebuggerNonUserCode]
		public EntityCollection<PritavikDrillObjective> PritavikDrillObjectives {
		    get { return Get(_pritavikDrillObjectives); }
		}
		
		[DebuggerNonUserCode]
		public EntityCollection<PritavikDrillParticipant> PritavikDrillParticipants {
		    get { return Get(_pritavikDrillParticipants); }
		}
		
		[DebuggerNonUserCode]
		public EntityCollection<PritavikDrillResponsePlan> PritavikDrillResponsePlans {
		    get { return Get(_pritavikDrillResponsePlans); }
		}
		
		[DebuggerNonUserCode]
		public EntityCollection<PritavikEsmDrill> PritavikEsmDrills {
		    get { return Get(_pritavikEsmDrills); }
		}
		
		[DebuggerNonUserCode]
		public EntityCollection<PritavikEsmDrillDetail> PritavikEsmDrillDetails {
		    get { return Get(_pritavikEsmDrillDetails); }
		}
		
		[DebuggerNonUserCode]
		public EntityCollection<PritavikPhsDrillAlert> PritavikPhsDrillAlerts {
		    get { return Get(_pritavikPhsDrillAlerts); }
		}
		
		[DebuggerNonUserCode]
		public EntityCollection<PritavikPhsDrillDetail> PritavikPhsDrillDetails {
		    get { return Get(_pritavikPhsDrillDetails); }
		}
		
		[DebuggerNonUserCode]
		public EntityCollection<PritavikPhsDrillEventDetection> PritavikPhsDrillEventDetections {
		    get { return Get(_pritavikPhsDrillEventDetections); }
		}
		
		[DebuggerNonUserCode]
		public EntityCollection<PritavikScDrillContaminantClass> PritavikScDrillContaminantClasses {
		    get { return Get(_pritavikScDrillContaminantClasses); }
		}
		
		[DebuggerNonUserCode]
		public EntityCollection<PritavikScDrillDetail> PritavikScDrillDetails {
		    get { return Get(_pritavikScDrillDetails); }
		}
		
		[DebuggerNonUserCode]
		public EntityCollection<PritavikScDrillFacilityType> PritavikScDrillFacilityTypes {
		    get { return Get(_pritavikScDrillFacilityTypes); }
		}
		
		[DebuggerNonUserCode]
		public EntityCollection<PritavikScDrillLabObjective> PritavikScDrillLabObjectives {
		    get { return Get(_pritavikScDrillLabObjectives); }
		}
		
		[DebuggerNonUserCode]
		public EntityCollection<PritavikScDrillLaboratory> PritavikScDrillLaboratories {
		    get { return Get(_pritavikScDrillLaboratories); }
		}
		
		[DebuggerNonUserCode]
		public EntityCollection<PritavikScDrillResponsePartner> PritavikScDrillResponsePartners {
		    get { return Get(_pritavikScDrillResponsePartners); }
		}
		
		[DebuggerNonUserCode]
		public EntityCollection<PritavikWqmDrill> PritavikWqmDrills {
		    get { return Get(_pritavikWqmDrills); }
		}
		
		[DebuggerNonUserCode]
		public EntityCollection<PritavikWqmDrillDetail> PritavikWqmDrillDetails {
		    get { return Get(_pritavikWqmDrillDetails); }
		}
		
		[DebuggerNonUserCode]
        public PritavikExerciseType ExerciseType {
            get { return Get(_exerciseType); }
            set { Set(_exerciseType, value); }
        }
        
        [DebuggerNonUserCode]
        public PritavikUtility Utility {
            get { return Get(_utility); }
            set { Set(_utility, value); }
        }
        
		[DebuggerNonUserCode]
	    public ThroughAssociation<PritavikDrillObjective, PritavikObjective> PritavikObjectives
	    {
	        get
	        {
	            if (_pritavikObjectives == null)
	            {
	                _pritavikObjectives = new ThroughAssociation<PritavikDrillObjective, PritavikObjective>(_pritavikDrillObjectives);
	            }
	            
	            return Get(_pritavikObjectives);
	        }
	    }

		[DebuggerNonUserCode]
	    public ThroughAssociation<PritavikDrillResponsePlan, PritavikResponsePlan> PritavikResponsePlans
	    {
	        get
	        {
	            if (_pritavikResponsePlans == null)
	            {
	                _pritavikResponsePlans = new ThroughAssociation<PritavikDrillResponsePlan, PritavikResponsePlan>(_pritavikDrillResponsePlans);
	            }
	            
	            return Get(_pritavikResponsePlans);
	        }
	    }

		[DebuggerNonUserCode]
	    public ThroughAssociation<PritavikPhsDrillEventDetection, PritavikPhsEventDetectionSystem> PritavikPhsEventDetectionSystems
	    {
	        get
	        {
	            if (_pritavikPhsEventDetectionSystems == null)
	            {
	                _pritavikPhsEventDetectionSystems = new ThroughAssociation<PritavikPhsDrillEventDetection, PritavikPhsEventDetectionSystem>(_pritavikPhsDrillEventDetections);
	            }
	            
	            return Get(_pritavikPhsEventDetectionSystems);
	        }
	    }

		[DebuggerNonUserCode]
	    public ThroughAssociation<PritavikScDrillFacilityType, PritavikFacilityType> PritavikFacilityTypes
	    {
	        get
	        {
	            if (_pritavikFacilityTypes == null)
	            {
	                _pritavikFacilityTypes = new ThroughAssociation<PritavikScDrillFacilityType, PritavikFacilityType>(_pritavikScDrillFacilityTypes);
	            }
	            
	            return Get(_pritavikFacilityTypes);
	        }
	    }

		[DebuggerNonUserCode]
	    public ThroughAssociation<PritavikScDrillLabObjective, PritavikScLabObjective> PritavikScLabObjectives
	    {
	        get
	        {
	            if (_pritavikScLabObjectives == null)
	            {
	                _pritavikScLabObjectives = new ThroughAssociation<PritavikScDrillLabObjective, PritavikScLabObjective>(_pritavikScDrillLabObjectives);
	            }
	            
	            return Get(_pritavikScLabObjectives);
	        }
	    }

		[DebuggerNonUserCode]
	    public ThroughAssociation<PritavikScDrillContaminantClass, PritavikContaminant> PritavikContaminants
	    {
	        get
	        {
	            if (_pritavikContaminants == null)
	            {
	                _pritavikContaminants = new ThroughAssociation<PritavikScDrillContaminantClass, PritavikContaminant>(_pritavikScDrillContaminantClasses);
	            }
	            
	            return Get(_pritavikContaminants);
	        }
	    }

		#endregion

		#region Properties
		
		[DebuggerNonUserCode]
        public string Title {
            get { return Get(ref _title, "Title"); }
            set { Set(ref _title, value, "Title"); }
        }
        
        [DebuggerNonUserCode]
        public DateTime? DrillDate {
            get { return Get(ref _drillDate, "DrillDate"); }
            set { Set(ref _drillDate, value, "DrillDate"); }
        }
        
        [DebuggerNonUserCode]
        public DateTime? DrillStartTime {
            get { return Get(ref _drillStartTime, "DrillStartTime"); }
            set { Set(ref _drillStartTime, value, "DrillStartTime"); }
        }
        
        [DebuggerNonUserCode]
        public DateTime? DrillEndTime {
            get { return Get(ref _drillEndTime, "DrillEndTime"); }
            set { Set(ref _drillEndTime, value, "DrillEndTime"); }
        }
        
        [DebuggerNonUserCode]
        public DateTime? DrillDateNotification {
            get { return Get(ref _drillDateNotification, "DrillDateNotification"); }
            set { Set(ref _drillDateNotification, value, "DrillDateNotification"); }
        }
        
        [DebuggerNonUserCode]
        public DateTime? DrillDateReminder {
            get { return Get(ref _drillDateReminder, "DrillDateReminder"); }
            set { Set(ref _drillDateReminder, value, "DrillDateReminder"); }
        }
        
        [DebuggerNonUserCode]
        public short DrillStep {
            get { return Get(ref _drillStep, "DrillStep"); }
            set { Set(ref _drillStep, value, "DrillStep"); }
        }
        
        [DebuggerNonUserCode]
        public float DrillProgress {
            get { return Get(ref _drillProgress, "DrillProgress"); }
            set { Set(ref _drillProgress, value, "DrillProgress"); }
        }
        
        [DebuggerNonUserCode]
        public int ExerciseTypeId {
            get { return Get(ref _exerciseTypeId, "ExerciseTypeId"); }
            set { Set(ref _exerciseTypeId, value, "ExerciseTypeId"); }
        }
        
        [DebuggerNonUserCode]
        public int UtilityId {
            get { return Get(ref _utilityId, "UtilityId"); }
            set { Set(ref _utilityId, value, "UtilityId"); }
        }

		#endregion

		protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            if (DrillStartTime.HasValue)
            {
                this.DrillStartTime = new DateTime(1900, 1, 1, DrillStartTime.Value.Hour, DrillStartTime.Value.Minute, DrillStartTime.Value.Second);
            }
            if (DrillEndTime.HasValue)
            {
                this.DrillEndTime = new DateTime(1900, 1, 1, DrillEndTime.Value.Hour, DrillEndTime.Value.Minute, DrillEndTime.Value.Second);
            }

            base.OnValidating(e);
       }
	}
}
