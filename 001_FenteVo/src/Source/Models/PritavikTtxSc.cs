#pragma warning disable 1591

namespace FenteVo.Source.Models
{
	using System;
	using Mindscape.LightSpeed;
	using Mindscape.LightSpeed.Validation;
	
	
	[Mindscape.LightSpeed.TableAttribute(@"PRITAVIK_TTX_SC", IdColumnName=@"TTX_SC_ID")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
	[System.ComponentModel.DataObjectAttribute()]
	[System.SerializableAttribute()]
	public class PritavikTtxSc : Mindscape.LightSpeed.Entity<int>
	{
		
		[Mindscape.LightSpeed.ColumnAttribute(@"WQM_STATION")]
		[Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
		private string _wqmStation;
		
		public const string WqmStationField = @"WqmStation";
		
		[Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
		private string _location;
		
		public const string LocationField = @"Location";
		
		[Mindscape.LightSpeed.ColumnAttribute(@"SAMPLING_POINT_OTHER")]
		[Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
		private string _samplingPointOther;
		
		public const string SamplingPointOtherField = @"SamplingPointOther";
		
		[Mindscape.LightSpeed.ColumnAttribute(@"FACILITY_TYPE_OTHER")]
		[Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
		private string _facilityTypeOther;
		
		public const string FacilityTypeOtherField = @"FacilityTypeOther";
		
		[Mindscape.LightSpeed.ColumnAttribute(@"HAZARD_CONDITION_OTHER")]
		[Mindscape.LightSpeed.Validation.ValidateLength(0, 500)]
		private string _hazardConditionOther;
		
		public const string HazardConditionOtherField = @"HazardConditionOther";
		
		[Mindscape.LightSpeed.ColumnAttribute(@"HAZARD_CONDITION_TYPE")]
		[Mindscape.LightSpeed.Validation.ValidateLength(0, 500)]
		private string _hazardConditionType;
		
		public const string HazardConditionTypeField = @"HazardConditionType";
		
		[Mindscape.LightSpeed.Validation.ValidateLength(0, 1000)]
		private string _contaminant;
		
		public const string ContaminantField = @"Contaminant";
		
		[Mindscape.LightSpeed.ColumnAttribute(@"ALARM_TYPE_ID")]
		private Nullable<int> _alarmTypeId;
		
		public const string AlarmTypeIdField = @"AlarmTypeId";
		
		[Mindscape.LightSpeed.ColumnAttribute(@"FACILITY_TYPE_ID")]
		private Nullable<int> _facilityTypeId;
		
		public const string FacilityTypeIdField = @"FacilityTypeId";
		
		[Mindscape.LightSpeed.ColumnAttribute(@"HAZARD_CONDITION_ID")]
		private Nullable<int> _hazardConditionId;
		
		public const string HazardConditionIdField = @"HazardConditionId";
		
		[Mindscape.LightSpeed.ColumnAttribute(@"SAMPLING_POINT_ID")]
		private Nullable<int> _samplingPointId;
		
		public const string SamplingPointIdField = @"SamplingPointId";
		
		[Mindscape.LightSpeed.ColumnAttribute(@"TTX_ID")]
		private int _ttxId;
		
		public const string TtxIdField = @"TtxId";
		
		[Mindscape.LightSpeed.ColumnAttribute(@"TTX_SCOPE_ID")]
		private Nullable<int> _ttxScopeId;
		
		public const string TtxScopeIdField = @"TtxScopeId";
		
		[Mindscape.LightSpeed.ReverseAssociationAttribute(@"TtxSc")]
		private readonly EntityCollection<PritavikTtxScParameter> _pritavikTtxScParameters = new EntityCollection<PritavikTtxScParameter>();
		
		[Mindscape.LightSpeed.ReverseAssociationAttribute(@"PritavikTtxScs")]
		private readonly EntityHolder<PritavikAlarmType> _alarmType = new EntityHolder<PritavikAlarmType>();
		
		[Mindscape.LightSpeed.ReverseAssociationAttribute(@"PritavikTtxScs")]
		private readonly EntityHolder<PritavikFacilityType> _facilityType = new EntityHolder<PritavikFacilityType>();
		
		[Mindscape.LightSpeed.ReverseAssociationAttribute(@"PritavikTtxScs")]
		private readonly EntityHolder<PritavikHazardCondition> _hazardCondition = new EntityHolder<PritavikHazardCondition>();
		
		[Mindscape.LightSpeed.ReverseAssociationAttribute(@"PritavikTtxScs")]
		private readonly EntityHolder<PritavikSamplingPoint> _samplingPoint = new EntityHolder<PritavikSamplingPoint>();
		
		[Mindscape.LightSpeed.ReverseAssociationAttribute(@"PritavikTtxScs")]
		private readonly EntityHolder<PritavikTtx> _ttx = new EntityHolder<PritavikTtx>();
		
		[Mindscape.LightSpeed.ReverseAssociationAttribute(@"PritavikTtxScs")]
		private readonly EntityHolder<PritavikTtxScope> _ttxScope = new EntityHolder<PritavikTtxScope>();
		
		public PritavikTtxSc()
		{
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public EntityCollection<PritavikTtxScParameter> PritavikTtxScParameters
		{
			get
			{
				return ((EntityCollection<PritavikTtxScParameter>)(this.Get<PritavikTtxScParameter>(this._pritavikTtxScParameters)));
			}
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public PritavikAlarmType AlarmType
		{
			get
			{
				return ((PritavikAlarmType)(this.Get<PritavikAlarmType>(this._alarmType)));
			}
			set
			{
				this.Set<PritavikAlarmType>(this._alarmType, value);
			}
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public PritavikFacilityType FacilityType
		{
			get
			{
				return ((PritavikFacilityType)(this.Get<PritavikFacilityType>(this._facilityType)));
			}
			set
			{
				this.Set<PritavikFacilityType>(this._facilityType, value);
			}
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public PritavikHazardCondition HazardCondition
		{
			get
			{
				return ((PritavikHazardCondition)(this.Get<PritavikHazardCondition>(this._hazardCondition)));
			}
			set
			{
				this.Set<PritavikHazardCondition>(this._hazardCondition, value);
			}
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public PritavikSamplingPoint SamplingPoint
		{
			get
			{
				return ((PritavikSamplingPoint)(this.Get<PritavikSamplingPoint>(this._samplingPoint)));
			}
			set
			{
				this.Set<PritavikSamplingPoint>(this._samplingPoint, value);
			}
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public PritavikTtx Ttx
		{
			get
			{
				return ((PritavikTtx)(this.Get<PritavikTtx>(this._ttx)));
			}
			set
			{
				this.Set<PritavikTtx>(this._ttx, value);
			}
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public PritavikTtxScope TtxScope
		{
			get
			{
				return ((PritavikTtxScope)(this.Get<PritavikTtxScope>(this._ttxScope)));
			}
			set
			{
				this.Set<PritavikTtxScope>(this._ttxScope, value);
			}
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string WqmStation
		{
			get
			{
				return this.Get<string>(ref this._wqmStation, "WqmStation");
			}
			set
			{
				this.Set<string>(ref this._wqmStation, value, "WqmStation");
			}
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string Location
		{
			get
			{
				return this.Get<string>(ref this._location, "Location");
			}
			set
			{
				this.Set<string>(ref this._location, value, "Location");
			}
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string SamplingPointOther
		{
			get
			{
				return this.Get<string>(ref this._samplingPointOther, "SamplingPointOther");
			}
			set
			{
				this.Set<string>(ref this._samplingPointOther, value, "SamplingPointOther");
			}
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string FacilityTypeOther
		{
			get
			{
				return this.Get<string>(ref this._facilityTypeOther, "FacilityTypeOther");
			}
			set
			{
				this.Set<string>(ref this._facilityTypeOther, value, "FacilityTypeOther");
			}
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string HazardConditionOther
		{
			get
			{
				return this.Get<string>(ref this._hazardConditionOther, "HazardConditionOther");
			}
			set
			{
				this.Set<string>(ref this._hazardConditionOther, value, "HazardConditionOther");
			}
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string HazardConditionType
		{
			get
			{
				return this.Get<string>(ref this._hazardConditionType, "HazardConditionType");
			}
			set
			{
				this.Set<string>(ref this._hazardConditionType, value, "HazardConditionType");
			}
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string Contaminant
		{
			get
			{
				return this.Get<string>(ref this._contaminant, "Contaminant");
			}
			set
			{
				this.Set<string>(ref this._contaminant, value, "Contaminant");
			}
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public Nullable<int> AlarmTypeId
		{
			get
			{
				return this.Get<Nullable<int>>(ref this._alarmTypeId, "AlarmTypeId");
			}
			set
			{
				this.Set<Nullable<int>>(ref this._alarmTypeId, value, "AlarmTypeId");
			}
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public Nullable<int> FacilityTypeId
		{
			get
			{
				return this.Get<Nullable<int>>(ref this._facilityTypeId, "FacilityTypeId");
			}
			set
			{
				this.Set<Nullable<int>>(ref this._facilityTypeId, value, "FacilityTypeId");
			}
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public Nullable<int> HazardConditionId
		{
			get
			{
				return this.Get<Nullable<int>>(ref this._hazardConditionId, "HazardConditionId");
			}
			set
			{
				this.Set<Nullable<int>>(ref this._hazardConditionId, value, "HazardConditionId");
			}
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public Nullable<int> SamplingPointId
		{
			get
			{
				return this.Get<Nullable<int>>(ref this._samplingPointId, "SamplingPointId");
			}
			set
			{
				this.Set<Nullable<int>>(ref this._samplingPointId, value, "SamplingPointId");
			}
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int TtxId
		{
			get
			{
				return this.Get<int>(ref this._ttxId, "TtxId");
			}
			set
			{
				this.Set<int>(ref this._ttxId, value, "TtxId");
			}
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public Nullable<int> TtxScopeId
		{
			get
			{
				return this.Get<Nullable<int>>(ref this._ttxScopeId, "TtxScopeId");
			}
			set
			{
				this.Set<Nullable<int>>(ref this._ttxScopeId, value, "TtxScopeId");
			}
		}
	}
}
#pragma warning restore 1591
