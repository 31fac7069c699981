/*
 * Maps one row of PRITAVIK_TTX_CM_CCS_DETAIL, keyed by the Int32 column TTX_CM_CCS_DETAIL_ID, to a
 * LightSpeed entity. Private fields hold the column values, and the public properties read and
 * write them through the base Get and Set calls so that LightSpeed tracks each change. Every
 * detail refers to one PritavikTtxCm through the non-nullable TtxCmId. It may refer to a
 * PritavikAlarmType through the nullable AlarmTypeId, and it owns a collection of
 * PritavikTtxCmCcsDetailComplain rows. The text fields carry length limits that LightSpeed
 * validation checks.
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

	#region PritavikTtxCmCcsDetail
	/// <summary>
	/// The generated entity for the PritavikTtxCmCcsDetail type. Do not change this file.
	/// </summary>
	[System.ComponentModel.DataObjectAttribute()]
	[Mindscape.LightSpeed.TableAttribute("PRITAVIK_TTX_CM_CCS_DETAIL", IdColumnName="TTX_CM_CCS_DETAIL_ID")]
	[System.Serializable()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
	public class PritavikTtxCmCcsDetail : Entity<global::System.Int32>
	{
		#region Fields

		/// <summary>
		/// Nullable Int16, so null means no number was recorded. Stored values run from -32768 to
		/// 32767, so a value such as 40000 cannot be assigned without an explicit cast.
		/// </summary>
		[ColumnAttribute("ALERT_NUMBER")]
        private global::System.Nullable<System.Int16> _alertNumber;

        /// <summary>
        /// Allows 0 to 100 characters. An empty string passes, and a 101-character string makes the
        /// entity fail LightSpeed validation.
        /// </summary>
        [ValidateLength(0, 100)]
		[ColumnAttribute("ALARM_TYPE_OTHER")]
        private string _alarmTypeOther;

        [ValidateLength(0, 100)]
		[ColumnAttribute("ALERT_LOCATION")]
        private string _alertLocation;

		[ColumnAttribute("ALERT_TIME")]
        private global::System.Nullable<System.DateTime> _alertTime;

        [ValidateLength(0, 100)]
		[ColumnAttribute("ALERT_RECIPIENT")]
        private string _alertRecipient;

		[ColumnAttribute("NUMBER_OF_COMPLAINTS")]
        private global::System.Nullable<System.Int16> _numberOfComplaints;

        /// <summary>
        /// Has a wider limit than the other text fields: 500 characters pass and 501 fail
        /// validation.
        /// </summary>
        [ValidateLength(0, 500)]
		[ColumnAttribute("COMPLAINT_DETAIL")]
        private string _complaintDetail;

        /// <summary>
        /// Has no ColumnAttribute, unlike its neighbours, so no column name is given here and the
        /// mapping comes from LightSpeed's default handling of the field.
        /// </summary>
        [ValidateLength(0, 500)]
        private string _other;

		/// <summary>
		/// Nullable, so a detail can exist with no alarm type. This is the key value behind the
		/// AlarmType holder below.
		/// </summary>
		[ColumnAttribute("ALARM_TYPE_ID")]
        private global::System.Nullable<System.Int32> _alarmTypeId;

		/// <summary>
		/// Non-nullable, so every detail refers to one PritavikTtxCm. A new entity holds 0 here
		/// until TtxCmId or TtxCm is set.
		/// </summary>
		[ColumnAttribute("TTX_CM_ID")]
        private System.Int32 _ttxCmId;

		/// <summary>
		/// The string must match the property name on PritavikTtxCmCcsDetailComplain that points back
		/// here, or LightSpeed cannot pair the two ends.
		/// </summary>
		[ReverseAssociationAttribute("TtxCmCcsDetail")]
        private readonly EntityCollection<PritavikTtxCmCcsDetailComplain> _pritavikTtxCmCcsDetailComplains = new EntityCollection<PritavikTtxCmCcsDetailComplain>();

		/// <summary>
		/// Names the collection on PritavikAlarmType that lists these details; renaming either side
		/// breaks the pairing.
		/// </summary>
		[ReverseAssociationAttribute("PritavikTtxCmCcsDetails")]
        private readonly EntityHolder<PritavikAlarmType> _alarmType = new EntityHolder<PritavikAlarmType>();

		/// <summary>
		/// The reverse name matches the PritavikTtxCmCcsDetails collection on PritavikTtxCm. The
		/// same name is used on the PritavikAlarmType holder without a clash, because the two
		/// holders target different types.
		/// </summary>
		[ReverseAssociationAttribute("PritavikTtxCmCcsDetails")]
        private readonly EntityHolder<PritavikTtxCm> _ttxCm = new EntityHolder<PritavikTtxCm>();

		#endregion

		#region Public Properties

        /// <summary>
        /// Gets the collection of <see cref="PritavikTtxCmCcsDetailComplain"/> entities.
        /// </summary>
	    [DebuggerNonUserCode]
        public EntityCollection<PritavikTtxCmCcsDetailComplain> PritavikTtxCmCcsDetailComplains
        {
            // Has only a getter, so the collection created once in its field is never replaced and
            // callers add or remove items on it. Get lets LightSpeed load the child rows when the
            // collection is first read.
            get { return Get(this._pritavikTtxCmCcsDetailComplains); }
        }

        /// <summary>
        /// Gets or sets the associated <see cref="PritavikAlarmType"/> entity.
        /// </summary>
	    [DebuggerNonUserCode]
        public PritavikAlarmType AlarmType
        {
            get { return Get(this._alarmType); }
            // Sets the entity through the holder so that LightSpeed can keep the association and
            // AlarmTypeId describing the same row.
            set { Set(this._alarmType, value); }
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
		/// that follows, because both name the same property to LightSpeed.
		/// </summary>
		public const string AlertNumberField = "AlertNumber";

	    [DebuggerNonUserCode]
		public System.Int16? AlertNumber
		{
			// Passing the field by ref lets the base class read and write the backing field
			// itself, so change tracking sees every assignment made through the property.
			get { return Get(ref _alertNumber, "AlertNumber"); }
			set { Set(ref _alertNumber, value, "AlertNumber"); }
		}

		public const string AlarmTypeOtherField = "AlarmTypeOther";

	    [DebuggerNonUserCode]
		public string AlarmTypeOther
		{
			get { return Get(ref _alarmTypeOther, "AlarmTypeOther"); }
			set { Set(ref _alarmTypeOther, value, "AlarmTypeOther"); }
		}

		public const string AlertLocationField = "AlertLocation";

	    [DebuggerNonUserCode]
		public string AlertLocation
		{
			get { return Get(ref _alertLocation, "AlertLocation"); }
			set { Set(ref _alertLocation, value, "AlertLocation"); }
		}

		public const string AlertTimeField = "AlertTime";

	    [DebuggerNonUserCode]
		public System.DateTime? AlertTime
		{
			get { return Get(ref _alertTime, "AlertTime"); }
			set { Set(ref _alertTime, value, "AlertTime"); }
		}

		public const string AlertRecipientField = "AlertRecipient";

	    [DebuggerNonUserCode]
		public string AlertRecipient
		{
			get { return Get(ref _alertRecipient, "AlertRecipient"); }
			set { Set(ref _alertRecipient, value, "AlertRecipient"); }
		}

		public const string NumberOfComplaintsField = "NumberOfComplaints";

	    [DebuggerNonUserCode]
		public System.Int16? NumberOfComplaints
		{
			get { return Get(ref _numberOfComplaints, "NumberOfComplaints"); }
			set { Set(ref _numberOfComplaints, value, "NumberOfComplaints"); }
		}

		public const string ComplaintDetailField = "ComplaintDetail";

	    [DebuggerNonUserCode]
		public string ComplaintDetail
		{
			get { return Get(ref _complaintDetail, "ComplaintDetail"); }
			set { Set(ref _complaintDetail, value, "ComplaintDetail"); }
		}

		public const string OtherField = "Other";

	    [DebuggerNonUserCode]
		public string Other
		{
			get { return Get(ref _other, "Other"); }
			set { Set(ref _other, value, "Other"); }
		}

		public const string AlarmTypeIdField = "AlarmTypeId";

	    [DebuggerNonUserCode]
		public System.Int32? AlarmTypeId
		{
			get { return Get(ref _alarmTypeId, "AlarmTypeId"); }
			set { Set(ref _alarmTypeId, value, "AlarmTypeId"); }
		}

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
