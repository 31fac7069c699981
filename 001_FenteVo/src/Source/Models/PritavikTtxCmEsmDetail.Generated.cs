/*
 * Maps one row of PRITAVIK_TTX_CM_ESM_DETAIL, keyed by TTX_CM_ESM_DETAIL_ID, to a LightSpeed
 * entity whose properties go through the base Get and Set calls. Each detail belongs to one
 * PritavikTtxCm through the non-nullable TtxCmId. It may also point at a PritavikFacilityType and,
 * through two independent holders, at two PritavikAlarmType rows: one for the alarm type and one
 * for the no-video alarm type. Unlike the CCS and PHS details, it owns no child collection. The
 * text fields are limited to 100 characters by LightSpeed validation.
 */
namespace FenteVo.Source.Models
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using Mindscape.LightSpeed;
	using Mindscape.LightSpeed.Querying;
	using Mindscape.LightSpeed.Expressions;
	using Mindscape.LightSpeed.Schema;
	using Mindscape.LightSpeed.Validation;

	#region Entities

	#region PritavikTtxCmEsmDetail
	/// <summary>
	/// The generated entity for the PritavikTtxCmEsmDetail type. Do not change this file.
	/// </summary>
	[System.ComponentModel.DataObjectAttribute()]
	[Mindscape.LightSpeed.TableAttribute("PRITAVIK_TTX_CM_ESM_DETAIL", IdColumnName="TTX_CM_ESM_DETAIL_ID")]
	[System.Serializable()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
	public class PritavikTtxCmEsmDetail : Entity<global::System.Int32>
	{
		#region Fields

		/// <summary>
		/// This is a non-nullable Int16 here, while the other detail entities use Int16?. A new
		/// entity therefore holds 0 rather than null until the value is set, and the range is
		/// -32768 to 32767.
		/// </summary>
		[ColumnAttribute("ALERT_NUMBER")]
        private System.Int16 _alertNumber;

        /// <summary>
        /// Allows 0 to 100 characters, and a 101-character value fails LightSpeed validation.
        /// </summary>
        [ValidateLength(0, 100)]
		[ColumnAttribute("ALERT_TYPE_OTHER")]
        private string _alertTypeOther;

		/// <summary>
		/// Has three states: null, true or false. It is stored on its own, because nothing in this
		/// class ties it to whether AlarmTypeNoVideoId or AlarmTypeNoVideo is set.
		/// </summary>
		[ColumnAttribute("IS_ALARM_TYPE_NO_VIDEO")]
        private global::System.Nullable<System.Boolean> _isAlarmTypeNoVideo;

        /// <summary>
        /// Validated on its own with the same 0-to-100 character limit. It is independent of
        /// AlertTypeOther.
        /// </summary>
        [ValidateLength(0, 100)]
		[ColumnAttribute("ALARM_TYPE_NO_VIDEO_OTHER")]
        private string _alarmTypeNoVideoOther;

        /// <summary>
        /// Validated with the same 0-to-100 character limit as the other text fields.
        /// </summary>
        [ValidateLength(0, 100)]
		[ColumnAttribute("FACILITY_TYPE_OTHER")]
        private string _facilityTypeOther;

        /// <summary>
        /// Allows 0 to 100 characters. The 100-character limit is checked by validation, not by the
        /// column mapping.
        /// </summary>
        [ValidateLength(0, 100)]
		[ColumnAttribute("FACILITY_LOCATION")]
        private string _facilityLocation;

        /// <summary>
        /// Allows 0 to 100 characters, and a longer value fails validation.
        /// </summary>
        [ValidateLength(0, 100)]
		[ColumnAttribute("ALERT_RECIPIENT")]
        private string _alertRecipient;

		/// <summary>
		/// Nullable, so a detail can be saved without a time.
		/// </summary>
		[ColumnAttribute("ALERT_TIME")]
        private global::System.Nullable<System.DateTime> _alertTime;

		/// <summary>
		/// AlarmTypeId and AlarmTypeNoVideoId both point at PritavikAlarmType, so each needs its own
		/// foreign key column.
		/// </summary>
		[ColumnAttribute("ALARM_TYPE_ID")]
        private global::System.Nullable<System.Int32> _alarmTypeId;

		/// <summary>
		/// The key behind the AlarmTypeNoVideo holder. Null leaves that association empty even when
		/// AlarmTypeId is set, and the two ids may also hold the same value.
		/// </summary>
		[ColumnAttribute("ALARM_TYPE_NO_VIDEO_ID")]
        private global::System.Nullable<System.Int32> _alarmTypeNoVideoId;

		/// <summary>
		/// Nullable key behind the FacilityType holder, so a detail can exist with no facility
		/// type.
		/// </summary>
		[ColumnAttribute("FACILITY_TYPE_ID")]
        private global::System.Nullable<System.Int32> _facilityTypeId;

		/// <summary>
		/// Non-nullable, so every detail refers to a PritavikTtxCm. A new entity holds 0 until
		/// TtxCmId or TtxCm is set.
		/// </summary>
		[ColumnAttribute("TTX_CM_ID")]
        private System.Int32 _ttxCmId;

		/// <summary>
		/// Two associations reach the same PritavikAlarmType type, so each reverse name is distinct,
		/// matching a separate collection on PritavikAlarmType.
		/// </summary>
		[ReverseAssociationAttribute("PritavikTtxCmEsmDetailsByAlarmType")]
        private readonly EntityHolder<PritavikAlarmType> _alarmType = new EntityHolder<PritavikAlarmType>();

		/// <summary>
		/// Paired with PritavikAlarmType.PritavikTtxCmEsmDetailsByAlarmTypeNoVideo; reusing the other reverse
		/// name would merge the two relations.
		/// </summary>
		[ReverseAssociationAttribute("PritavikTtxCmEsmDetailsByAlarmTypeNoVideo")]
        private readonly EntityHolder<PritavikAlarmType> _alarmTypeNoVideo = new EntityHolder<PritavikAlarmType>();

		/// <summary>
		/// Matches the PritavikTtxCmEsmDetails collection on PritavikFacilityType.
		/// </summary>
		[ReverseAssociationAttribute("PritavikTtxCmEsmDetails")]
        private readonly EntityHolder<PritavikFacilityType> _facilityType = new EntityHolder<PritavikFacilityType>();

		/// <summary>
		/// Matches the PritavikTtxCmEsmDetails collection on PritavikTtxCm. The shared name does
		/// not clash with the facility holder, because the target types differ.
		/// </summary>
		[ReverseAssociationAttribute("PritavikTtxCmEsmDetails")]
        private readonly EntityHolder<PritavikTtxCm> _ttxCm = new EntityHolder<PritavikTtxCm>();

		#endregion

		#region Public Properties


        /// <summary>
        /// Gets or sets the associated <see cref="PritavikAlarmType"/> entity.
        /// </summary>
	    [DebuggerNonUserCode]
        public PritavikAlarmType AlarmType
        {
            get { return Get(this._alarmType); }
            // Writes only the _alarmType holder, so AlarmTypeNoVideo keeps its own value.
            set { Set(this._alarmType, value); }
        }


        /// <summary>
        /// Gets or sets the associated <see cref="PritavikAlarmType"/> entity.
        /// </summary>
	    [DebuggerNonUserCode]
        public PritavikAlarmType AlarmTypeNoVideo
        {
            get { return Get(this._alarmTypeNoVideo); }
            // This holder is separate from _alarmType, so setting one leaves the other and its id
            // unchanged.
            set { Set(this._alarmTypeNoVideo, value); }
        }


        /// <summary>
        /// Gets or sets the associated <see cref="PritavikFacilityType"/> entity.
        /// </summary>
	    [DebuggerNonUserCode]
        public PritavikFacilityType FacilityType
        {
            get { return Get(this._facilityType); }
            // Setting the facility type through the holder lets LightSpeed keep the association
            // and FacilityTypeId pointing at the same row.
            set { Set(this._facilityType, value); }
        }

        /// <summary>
        /// Gets or sets the associated <see cref="PritavikTtxCm"/> entity.
        /// </summary>
	    [DebuggerNonUserCode]
        public PritavikTtxCm TtxCm
        {
            get { return Get(this._ttxCm); }
            set { Set(this._ttxCm, value); }
        }

		/// <summary>
		/// Each Field constant must equal the name string passed to Get and Set in the property
		/// that follows.
		/// </summary>
		public const string AlertNumberField = "AlertNumber";

	    [DebuggerNonUserCode]
		public System.Int16 AlertNumber
		{
			// The backing field is passed by ref so that the base class performs the read and
			// write and records the change.
			get { return Get(ref _alertNumber, "AlertNumber"); }
			set { Set(ref _alertNumber, value, "AlertNumber"); }
		}

		public const string AlertTypeOtherField = "AlertTypeOther";

	    [DebuggerNonUserCode]
		public string AlertTypeOther
		{
			get { return Get(ref _alertTypeOther, "AlertTypeOther"); }
			set { Set(ref _alertTypeOther, value, "AlertTypeOther"); }
		}

		public const string IsAlarmTypeNoVideoField = "IsAlarmTypeNoVideo";

	    [DebuggerNonUserCode]
		public System.Boolean? IsAlarmTypeNoVideo
		{
			get { return Get(ref _isAlarmTypeNoVideo, "IsAlarmTypeNoVideo"); }
			set { Set(ref _isAlarmTypeNoVideo, value, "IsAlarmTypeNoVideo"); }
		}

		public const string AlarmTypeNoVideoOtherField = "AlarmTypeNoVideoOther";

	    [DebuggerNonUserCode]
		public string AlarmTypeNoVideoOther
		{
			get { return Get(ref _alarmTypeNoVideoOther, "AlarmTypeNoVideoOther"); }
			set { Set(ref _alarmTypeNoVideoOther, value, "AlarmTypeNoVideoOther"); }
		}

		public const string FacilityTypeOtherField = "FacilityTypeOther";

	    [DebuggerNonUserCode]
		public string FacilityTypeOther
		{
			get { return Get(ref _facilityTypeOther, "FacilityTypeOther"); }
			set { Set(ref _facilityTypeOther, value, "FacilityTypeOther"); }
		}

		public const string FacilityLocationField = "FacilityLocation";

	    [DebuggerNonUserCode]
		public string FacilityLocation
		{
			get { return Get(ref _facilityLocation, "FacilityLocation"); }
			set { Set(ref _facilityLocation, value, "FacilityLocation"); }
		}

		public const string AlertRecipientField = "AlertRecipient";

	    [DebuggerNonUserCode]
		public string AlertRecipient
		{
			get { return Get(ref _alertRecipient, "AlertRecipient"); }
			set { Set(ref _alertRecipient, value, "AlertRecipient"); }
		}

		public const string AlertTimeField = "AlertTime";

	    [DebuggerNonUserCode]
		public System.DateTime? AlertTime
		{
			get { return Get(ref _alertTime, "AlertTime"); }
			set { Set(ref _alertTime, value, "AlertTime"); }
		}

		public const string AlarmTypeIdField = "AlarmTypeId";

	    [DebuggerNonUserCode]
		public System.Int32? AlarmTypeId
		{
			get { return Get(ref _alarmTypeId, "AlarmTypeId"); }
			set { Set(ref _alarmTypeId, value, "AlarmTypeId"); }
		}

		public const string AlarmTypeNoVideoIdField = "AlarmTypeNoVideoId";

	    [DebuggerNonUserCode]
		public System.Int32? AlarmTypeNoVideoId
		{
			get { return Get(ref _alarmTypeNoVideoId, "AlarmTypeNoVideoId"); }
			set { Set(ref _alarmTypeNoVideoId, value, "AlarmTypeNoVideoId"); }
		}

		public const string FacilityTypeIdField = "FacilityTypeId";

	    [DebuggerNonUserCode]
		public System.Int32? FacilityTypeId
		{
			get { return Get(ref _facilityTypeId, "FacilityTypeId"); }
			set { Set(ref _facilityTypeId, value, "FacilityTypeId"); }
		}

		/// <summary>
		/// Names the owning PritavikTtxCm key for LightSpeed, and must stay equal to the string
		/// used in the accessors below.
		/// </summary>
		public const string TtxCmIdField = "TtxCmId";

	    [DebuggerNonUserCode]
		public System.Int32 TtxCmId
		{
			get { return Get(ref _ttxCmId, "TtxCmId"); }
			set { Set(ref _ttxCmId, value, "TtxCmId"); }
		}

		#endregion

	}
	#endregion
	#endregion

}
