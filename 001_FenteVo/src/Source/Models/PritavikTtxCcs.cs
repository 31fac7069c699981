using System;
using System.ComponentModel;

using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Linq;

namespace FenteVo.Source.Models
{
	/// <summary>
	/// Entity for one scenario row of the PRITAVIK_TTX_CCS table, keyed by TTX_CCS_ID. Its persisted
	/// columns sit beside transient fields that only the UI binds to.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
	/// <summary>
	/// No documentation was provided for this table.
	/// </summary>
	[global::Mindscape.LightSpeed.TableAttribute("PRITAVIK_TTX_CCS", IdColumnName="TTX_CCS_ID")]
	[global::System.Serializable()]
	[DataObject]
	public class PritavikTtxCcs : Entity<int>
	{
		/// <summary>
		/// Defines the field name for the <see cref="ScenarioNumber" /> property.
		/// </summary>
		public const string ScenarioNumberField = "ScenarioNumber";
		
		/// <summary>
		/// Defines the field name for the <see cref="AlarmTypeOther" /> property.
		/// </summary>
		public const string AlarmTypeOtherField = "AlarmTypeOther";
		
		/// <summary>
		/// Defines the field name for the <see cref="IsReal" /> property.
		/// </summary>
		public const string IsRealField = "IsReal";
		
		/// <summary>
		/// Defines the field name for the <see cref="IsValid" /> property.
		/// </summary>
		public const string IsValidField = "IsValid";
		
		/// <summary>
		/// Defines the field name for the <see cref="AlertCauseOther" /> property.
		/// </summary>
		public const string AlertCauseOtherField = "AlertCauseOther";
		
		/// <summary>
		/// Defines the field name for the <see cref="NumberOfComplaints" /> property.
		/// </summary>
		public const string NumberOfComplaintsField = "NumberOfComplaints";
		
		/// <summary>
		/// Defines the field name for the <see cref="AlertTime" /> property.
		/// </summary>
		public const string AlertTimeField = "AlertTime";
		
		/// <summary>
		/// Defines the field name for the <see cref="AlertLocation" /> property.
		/// </summary>
		public const string AlertLocationField = "AlertLocation";
		
		/// <summary>
		/// Defines the field name for the <see cref="AlertOther" /> property.
		/// </summary>
		public const string AlertOtherField = "AlertOther";
		
		/// <summary>
		/// Defines the field name for the <see cref="AlarmTypeId" /> property.
		/// </summary>
		public const string AlarmTypeIdField = "AlarmTypeId";
		
		/// <summary>
		/// Defines the field name for the <see cref="AlertCauseId" /> property.
		/// </summary>
		public const string AlertCauseIdField = "AlertCauseId";
		
		/// <summary>
		/// Defines the field name for the <see cref="TtxId" /> property.
		/// </summary>
		public const string TtxIdField = "TtxId";
		
		/// <summary>
		/// Child rows whose TtxCcs association points back at this scenario. LightSpeed matches the
		/// two sides by the name given in the reverse association, so renaming either side breaks
		/// the link.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this collection.
		/// </summary>
		[global::Mindscape.LightSpeed.ReverseAssociationAttribute("TtxCcs")]
		private readonly global::Mindscape.LightSpeed.EntityCollection<global::FenteVo.Source.Models.PritavikTtxCcsAestheticQuality> _pritavikTtxCcsAestheticQualities = new global::Mindscape.LightSpeed.EntityCollection<global::FenteVo.Source.Models.PritavikTtxCcsAestheticQuality>();

		/// <summary>
		/// Complaint rows owned by this scenario, linked back through their TtxCcs association.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this collection.
		/// </summary>
		[global::Mindscape.LightSpeed.ReverseAssociationAttribute("TtxCcs")]
		private readonly global::Mindscape.LightSpeed.EntityCollection<global::FenteVo.Source.Models.PritavikTtxCcsComplaint> _pritavikTtxCcsComplaints = new global::Mindscape.LightSpeed.EntityCollection<global::FenteVo.Source.Models.PritavikTtxCcsComplaint>();

		/// <summary>
		/// The reverse association name must match the collection name declared on PritavikAlarmType, or
		/// LightSpeed cannot pair the two ends.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this association.
		/// </summary>
		[global::Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikTtxCcs")]
		private readonly global::Mindscape.LightSpeed.EntityHolder<global::FenteVo.Source.Models.PritavikAlarmType> _alarmType = new global::Mindscape.LightSpeed.EntityHolder<global::FenteVo.Source.Models.PritavikAlarmType>();

		/// <summary>
		/// Paired by name with the PritavikTtxCcs collection on PritavikAlertCause.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this association.
		/// </summary>
		[global::Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikTtxCcs")]
		private readonly global::Mindscape.LightSpeed.EntityHolder<global::FenteVo.Source.Models.PritavikAlertCause> _alertCause = new global::Mindscape.LightSpeed.EntityHolder<global::FenteVo.Source.Models.PritavikAlertCause>();

		/// <summary>
		/// Parent exercise. It is paired with the PritavikTtxCcs collection on PritavikTtx, and its key is
		/// stored in the non-nullable TtxId.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this association.
		/// </summary>
		[global::Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikTtxCcs")]
		private readonly global::Mindscape.LightSpeed.EntityHolder<global::FenteVo.Source.Models.PritavikTtx> _ttx = new global::Mindscape.LightSpeed.EntityHolder<global::FenteVo.Source.Models.PritavikTtx>();

		#region Transient Properties

		/// <summary>
		/// Transient fields are never written to or read from the table. They hold UI state that is
		/// lost whenever the entity is reloaded.
		/// </summary>
		[global::Mindscape.LightSpeed.TransientAttribute()]
		private bool isSimulatedScenario;

		/// <summary>
		/// Nothing in this class keeps this flag in step with the persisted IsReal column. Any
		/// syncing has to happen in the code that sets it.
		/// </summary>
		[global::Mindscape.LightSpeed.TransientAttribute()]
		private bool isRealScenario;

		/// <summary>
		/// Kept apart from the persisted IsValid column, like the other transient flags.
		/// </summary>
		[global::Mindscape.LightSpeed.TransientAttribute()]
		private bool isValidScenario;

		/// <summary>
		/// Stored on its own, so it can disagree with IsValidScenario unless callers set both.
		/// </summary>
		[global::Mindscape.LightSpeed.TransientAttribute()]
		private bool isInvalidScenario;

		/// <summary>
		/// Display text only. It is not derived from IsValid here.
		/// </summary>
		[global::Mindscape.LightSpeed.TransientAttribute()]
		private String validInvalid;

		/// <summary>
		/// Display text only. It is not derived from IsReal here.
		/// </summary>
		[global::Mindscape.LightSpeed.TransientAttribute()]
		private String realSimulated;

		/// <summary>
		/// Transient text only. It is not built from PritavikTtxCcsAestheticQualities in this class.
		/// </summary>
		[global::Mindscape.LightSpeed.TransientAttribute()]
		private String aestheticQualitys;

		/// <summary>
		/// Raises change notification by hand, because transient fields bypass LightSpeed's Get/Set
		/// tracking.
		/// </summary>
		public bool IsSimulatedScenario
		{
			get { return isSimulatedScenario; }
			set
			{ 
				isSimulatedScenario = value;
				OnPropertyChanged("IsSimulatedScenario");
			}
		}

		/// <summary>
		/// The event name passed to OnPropertyChanged must match the property name exactly, or
		/// bindings will not refresh.
		/// </summary>
		public bool IsRealScenario
		{
			get { return isRealScenario; }
			set
			{ 
				isRealScenario = value;
				OnPropertyChanged("IsRealScenario");
			}
		}

		public bool IsValidScenario
		{
			get { return isValidScenario; }
			set
			{ 
				isValidScenario = value;
				OnPropertyChanged("IsValidScenario");
			}
		}

		public bool IsInvalidScenario
		{
			get { return isInvalidScenario; }
			set
			{ 
				isInvalidScenario = value;
				OnPropertyChanged("IsInvalidScenario");
			}
		}

		public String RealSimulated
		{
			get { return realSimulated; }
			set
			{ 
				realSimulated = value;
				OnPropertyChanged("RealSimulated");
			}
		}

		public String ValidInvalid
		{
			get { return validInvalid; }
			set
			{ 
				validInvalid = value;
				OnPropertyChanged("ValidInvalid");
			}
		}

		public String AestheticQualitys
		{
			get { return aestheticQualitys; }
			set
			{ 
				aestheticQualitys = value;
				OnPropertyChanged("AestheticQualitys");
			}
		}

		/// <summary>
		/// Runs before validation, and so before each save. It drops the date part of AlertTime so
		/// that only the time of day is stored. For example, 14 Mar 09:05:30 becomes 1 Jan 1900
		/// 09:05:30. Milliseconds are discarded, and a null value is left as it is.
		/// </summary>
		protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
		{
			// Assigning through the property, rather than the field, marks the entity as changed.
			// Because the date is fixed, the same time of day always stores the same value.
			if (AlertTime != null) AlertTime = new DateTime(1900, 1, 1, AlertTime.Value.Hour, AlertTime.Value.Minute, AlertTime.Value.Second);

			// The normalisation has to come before the base call, so that validation and
			// persistence see the normalised value.
			base.OnValidating(e);
		}
		#endregion		
		
		#region Public Properties

		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public global::Mindscape.LightSpeed.EntityCollection<global::FenteVo.Source.Models.PritavikTtxCcsAestheticQuality> PritavikTtxCcsAestheticQualities
		{
			// Get loads the collection lazily through the entity's unit of work when it is first
			// accessed.
			get { return Get(_pritavikTtxCcsAestheticQualities); }
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public global::Mindscape.LightSpeed.EntityCollection<global::FenteVo.Source.Models.PritavikTtxCcsComplaint> PritavikTtxCcsComplaints
		{
			get { return Get(_pritavikTtxCcsComplaints); }
		}



		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public global::FenteVo.Source.Models.PritavikAlarmType AlarmType
		{
			// Setting the association through Set also updates the AlarmTypeId foreign key.
			get { return Get(_alarmType); }
			set { Set(_alarmType, value); }
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public global::FenteVo.Source.Models.PritavikAlertCause AlertCause
		{
			get { return Get(_alertCause); }
			set { Set(_alertCause, value); }
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public global::FenteVo.Source.Models.PritavikTtx Ttx
		{
			// Ttx and TtxId describe the same link. Assigning one of them updates the other.
			get { return Get(_ttx); }
			set { Set(_ttx, value); }
		}


		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public System.Int16 @ScenarioNumber
		{
			// The column is non-nullable, so a new entity starts at 0 until a number is assigned.
			get { return Get(ref _scenarioNumber, "ScenarioNumber"); }
			set { Set(ref _scenarioNumber, value, "ScenarioNumber"); }
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public System.String @AlarmTypeOther
		{
			get { return Get(ref _alarmTypeOther, "AlarmTypeOther"); }
			set { Set(ref _alarmTypeOther, value, "AlarmTypeOther"); }
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public System.Boolean @IsReal
		{
			get { return Get(ref _isReal, "IsReal"); }
			set { Set(ref _isReal, value, "IsReal"); }
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public System.Boolean @IsValid
		{
			get { return Get(ref _isValid, "IsValid"); }
			set { Set(ref _isValid, value, "IsValid"); }
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public System.String @AlertCauseOther
		{
			get { return Get(ref _alertCauseOther, "AlertCauseOther"); }
			set { Set(ref _alertCauseOther, value, "AlertCauseOther"); }
		}

		/// <summary>
		/// Nullable, so that "not recorded" stays distinct from zero complaints.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public System.Nullable<System.Int16> NumberOfComplaints
		{
			get { return Get(ref _numberOfComplaints, "NumberOfComplaints"); }
			set { Set(ref _numberOfComplaints, value, "NumberOfComplaints"); }
		}

		/// <summary>
		/// After validation, only the time-of-day part of this value carries meaning.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public System.Nullable<System.DateTime> AlertTime
		{
			get { return Get(ref _alertTime, "AlertTime"); }
			set { Set(ref _alertTime, value, "AlertTime"); }
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public System.String @AlertLocation
		{
			get { return Get(ref _alertLocation, "AlertLocation"); }
			set { Set(ref _alertLocation, value, "AlertLocation"); }
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public System.String @AlertOther
		{
			get { return Get(ref _alertOther, "AlertOther"); }
			set { Set(ref _alertOther, value, "AlertOther"); }
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public System.Nullable<System.Int32> AlarmTypeId
		{
			get { return Get(ref _alarmTypeId, "AlarmTypeId"); }
			set { Set(ref _alarmTypeId, value, "AlarmTypeId"); }
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public System.Nullable<System.Int32> AlertCauseId
		{
			get { return Get(ref _alertCauseId, "AlertCauseId"); }
			set { Set(ref _alertCauseId, value, "AlertCauseId"); }
		}

		/// <summary>
		/// A non-nullable foreign key. An entity saved without a Ttx or TtxId holds 0, which points
		/// at no parent.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public System.Int32 @TtxId
		{
			get { return Get(ref _ttxId, "TtxId"); }
			set { Set(ref _ttxId, value, "TtxId"); }
		}
		#endregion

		#region Column Mappings

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		[global::Mindscape.LightSpeed.ColumnAttribute("SCENARIO_NUMBER")]
		private System.Int16 _scenarioNumber;

		/// <summary>
		/// LightSpeed validation rejects a save when this text is longer than 500 characters. A
		/// null value passes.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		[global::Mindscape.LightSpeed.ColumnAttribute("ALARM_TYPE_OTHER")]
		[global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 500)]
		private System.String _alarmTypeOther;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		[global::Mindscape.LightSpeed.ColumnAttribute("IS_REAL")]
		private System.Boolean _isReal;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		[global::Mindscape.LightSpeed.ColumnAttribute("IS_VALID")]
		private System.Boolean _isValid;

		/// <summary>
		/// Up to 1000 characters. Another field in this class, AlertOther, has the same limit.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		[global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 1000)]
		[global::Mindscape.LightSpeed.ColumnAttribute("ALERT_CAUSE_OTHER")]
		private System.String _alertCauseOther;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		[global::Mindscape.LightSpeed.ColumnAttribute("NUMBER_OF_COMPLAINTS")]
		private System.Nullable<System.Int16> _numberOfComplaints;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		[global::Mindscape.LightSpeed.ColumnAttribute("ALERT_TIME")]
		private System.Nullable<System.DateTime> _alertTime;

		/// <summary>
		/// Limited to 100 characters.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		[global::Mindscape.LightSpeed.ColumnAttribute("ALERT_LOCATION")]
		[global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
		private System.String _alertLocation;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		[global::Mindscape.LightSpeed.ColumnAttribute("ALERT_OTHER")]
		[global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 1000)]
		private System.String _alertOther;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		[global::Mindscape.LightSpeed.ColumnAttribute("ALARM_TYPE_ID")]
		private System.Nullable<System.Int32> _alarmTypeId;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		[global::Mindscape.LightSpeed.ColumnAttribute("ALERT_CAUSE_ID")]
		private System.Nullable<System.Int32> _alertCauseId;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		[global::Mindscape.LightSpeed.ColumnAttribute("TTX_ID")]
		private System.Int32 _ttxId;
		#endregion
	}
}
