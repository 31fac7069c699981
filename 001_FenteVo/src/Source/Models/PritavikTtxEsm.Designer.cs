namespace FenteVo.Source.Models
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using Mindscape.LightSpeed;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
	[Serializable()]
	[System.ComponentModel.DataObjectAttribute(true)]
	[TableAttribute("PRITAVIK_TTX_ESM", IdColumnName="TTX_ESM_ID")]
	public class PritavikTtxEsm : Entity<System.Int32>
	{
		public const string ScenarioNumberField = "ScenarioNumber";
		public const string AlarmTypeOtherField = "AlarmTypeOther";
		public const string AlarmTypeNoVideoOtherField = "AlarmTypeNoVideoOther";
		public const string IsAlarmTypeNoVideoField = "IsAlarmTypeNoVideo";
		public const string SiteField = "Site";
		public const string AlertTimeField = "AlertTime";
		public const string AlertLocationField = "AlertLocation";
		public const string FacilityTypeOtherField = "FacilityTypeOther";
		public const string AlarmTypeIdField = "AlarmTypeId";
		public const string AlarmTypeNoVideoIdField = "AlarmTypeNoVideoId";
		public const string FacilityTypeIdField = "FacilityTypeId";
		public const string TtxIdField = "TtxId";
		[ColumnAttribute("SCENARIO_NUMBER")]
		private System.Int16 _scenarioNumber;
		[Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
		[ColumnAttribute("ALARM_TYPE_OTHER")]
		private string _alarmTypeOther;
		[Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
		[ColumnAttribute("ALARM_TYPE_NO_VIDEO_OTHER")]
		private string _alarmTypeNoVideoOther;
		[ColumnAttribute("IS_ALARM_TYPE_NO_VIDEO")]
		private System.Nullable<System.Boolean> _isAlarmTypeNoVideo;
		[Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
		private string _site;
		[ColumnAttribute("ALERT_TIME")]
		private System.Nullable<System.DateTime> _alertTime;
		[Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
		[ColumnAttribute("ALERT_LOCATION")]
		private string _alertLocation;
		[Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
		[ColumnAttribute("FACILITY_TYPE_OTHER")]
		private string _facilityTypeOther;
		[ColumnAttribute("ALARM_TYPE_ID")]
		private System.Nullable<System.Int32> _alarmTypeId;
		[ColumnAttribute("ALARM_TYPE_NO_VIDEO_ID")]
		private System.Nullable<System.Int32> _alarmTypeNoVideoId;
		[ColumnAttribute("FACILITY_TYPE_ID")]
		private System.Nullable<System.Int32> _facilityTypeId;
		[ColumnAttribute("TTX_ID")]
		private System.Int32 _ttxId;
		[ReverseAssociationAttribute("PritavikTtxEsmsByAlarmType")]
		private readonly EntityHolder<PritavikAlarmType> _alarmType = new EntityHolder<PritavikAlarmType>();
		[ReverseAssociationAttribute("PritavikTtxEsmsByAlarmTypeNoVideo")]
		private readonly EntityHolder<PritavikAlarmType> _alarmTypeNoVideo = new EntityHolder<PritavikAlarmType>();
		[ReverseAssociationAttribute("PritavikTtxEsms")]
		private readonly EntityHolder<PritavikFacilityType> _facilityType = new EntityHolder<PritavikFacilityType>();
		[ReverseAssociationAttribute("PritavikTtxEsms")]
		private readonly EntityHolder<PritavikTtx> _ttx = new EntityHolder<PritavikTtx>();
		public PritavikTtxEsm()
		{
		}
		protected override void OnValidating(CancelEventArgs e)
		{
			if (this.AlertTime != null) {
				this.AlertTime = new DateTime(1900, 1, 1, this.AlertTime.Value.Hour, this.AlertTime.Value.Minute, this.AlertTime.Value.Second);
			}
			base.OnValidating(e);
		}
		[DebuggerNonUserCode()]
		public PritavikAlarmType AlarmType
		{
			get
			{
				return base.Get<PritavikAlarmType>(this._alarmType);
			}
			set
			{
				base.Set<PritavikAlarmType>(this._alarmType, value);
			}
		}
		[DebuggerNonUserCode()]
		public PritavikAlarmType AlarmTypeNoVideo
		{
			get
			{
				return base.Get<PritavikAlarmType>(this._alarmTypeNoVideo);
			}
			set
			{
				base.Set<PritavikAlarmType>(this._alarmTypeNoVideo, value);
			}
		}
		[DebuggerNonUserCode()]
		public PritavikFacilityType FacilityType
		{
			get
			{
				return base.Get<PritavikFacilityType>(this._facilityType);
			}
			set
			{
				base.Set<PritavikFacilityType>(this._facilityType, value);
			}
		}
		[DebuggerNonUserCode()]
		public PritavikTtx Ttx
		{
			get
			{
				return base.Get<PritavikTtx>(this._ttx);
			}
			set
			{
				base.Set<PritavikTtx>(this._ttx, value);
			}
		}
		[DebuggerNonUserCode()]
		public System.Int16 ScenarioNumber
		{
			get
			{
				return base.Get<System.Int16>(ref this._scenarioNumber, "ScenarioNumber");
			}
			set
			{
				base.Set<System.Int16>(ref this._scenarioNumber, value, "ScenarioNumber");
			}
		}
		[DebuggerNonUserCode()]
		public string AlarmTypeOther
		{
			get
			{
				return base.Get<string>(ref this._alarmTypeOther, "AlarmTypeOther");
			}
			set
			{
				base.Set<string>(ref this._alarmTypeOther, value, "AlarmTypeOther");
			}
		}
		[DebuggerNonUserCode()]
		public string AlarmTypeNoVideoOther
		{
			get
			{
				return base.Get<string>(ref this._alarmTypeNoVideoOther, "AlarmTypeNoVideoOther");
			}
			set
			{
				base.Set<string>(ref this._alarmTypeNoVideoOther, value, "AlarmTypeNoVideoOther");
			}
		}
		[DebuggerNonUserCode()]
		public System.Nullable<System.Boolean> IsAlarmTypeNoVideo
		{
			get
			{
				return base.Get<System.Nullable<System.Boolean>>(ref this._isAlarmTypeNoVideo, "IsAlarmTypeNoVideo");
			}
			set
			{
				base.Set<System.Nullable<System.Boolean>>(ref this._isAlarmTypeNoVideo, value, "IsAlarmTypeNoVideo");
			}
		}
		[DebuggerNonUserCode()]
		public string Site
		{
			get
			{
				return base.Get<string>(ref this._site, "Site");
			}
			set
			{
				base.Set<string>(ref this._site, value, "Site");
			}
		}
		[DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> AlertTime
		{
			get
			{
				return base.Get<System.Nullable<System.DateTime>>(ref this._alertTime, "AlertTime");
			}
			set
			{
				base.Set<System.Nullable<System.DateTime>>(ref this._alertTime, value, "AlertTime");
			}
		}
		[DebuggerNonUserCode()]
		public string AlertLocation
		{
			get
			{
				return base.Get<string>(ref this._alertLocation, "AlertLocation");
			}
			set
			{
				base.Set<string>(ref this._alertLocation, value, "AlertLocation");
			}
		}
		[DebuggerNonUserCode()]
		public string FacilityTypeOther
		{
			get
			{
				return base.Get<string>(ref this._facilityTypeOther, "FacilityTypeOther");
			}
			set
			{
				base.Set<string>(ref this._facilityTypeOther, value, "FacilityTypeOther");
			}
		}
		[DebuggerNonUserCode()]
		public System.Nullable<System.Int32> AlarmTypeId
		{
			get
			{
				return base.Get<System.Nullable<System.Int32>>(ref this._alarmTypeId, "AlarmTypeId");
			}
			set
			{
				base.Set<System.Nullable<System.Int32>>(ref this._alarmTypeId, value, "AlarmTypeId");
			}
		}
		[DebuggerNonUserCode()]
		public System.Nullable<System.Int32> AlarmTypeNoVideoId
		{
			get
			{
				return base.Get<System.Nullable<System.Int32>>(ref this._alarmTypeNoVideoId, "AlarmTypeNoVideoId");
			}
			set
			{
				base.Set<System.Nullable<System.Int32>>(ref this._alarmTypeNoVideoId, value, "AlarmTypeNoVideoId");
			}
		}
		[DebuggerNonUserCode()]
		public System.Nullable<System.Int32> FacilityTypeId
		{
			get
			{
				return base.Get<System.Nullable<System.Int32>>(ref this._facilityTypeId, "FacilityTypeId");
			}
			set
			{
				base.Set<System.Nullable<System.Int32>>(ref this._facilityTypeId, value, "FacilityTypeId");
			}
		}
		[DebuggerNonUserCode()]
		public System.Int32 TtxId
		{
			get
			{
				return base.Get<System.Int32>(ref this._ttxId, "TtxId");
			}
			set
			{
				base.Set<System.Int32>(ref this._ttxId, value, "TtxId");
			}
		}

	}
}
