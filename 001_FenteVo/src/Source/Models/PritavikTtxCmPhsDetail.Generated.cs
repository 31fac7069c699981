/*
 * Maps one row of PRITAVIK_TTX_CM_PHS_DETAIL, keyed by TTX_CM_PHS_DETAIL_ID, to a LightSpeed
 * entity whose properties read and write private fields through the base Get and Set calls. Every
 * detail refers to one PritavikTtxCm through the non-nullable TtxCmId. It may refer to a
 * PritavikAlarmType through AlarmTypeId, and it owns a collection of
 * PritavikTtxCmPhsDetailComplain rows. Its shape follows the CCS detail, with NumberOfCases in
 * place of the complaint count and detail text.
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

	#region PritavikTtxCmPhsDetail
	/// <summary>
	/// The generated entity for the PritavikTtxCmPhsDetail type. Do not change this file.
	/// </summary>
	[System.ComponentModel.DataObjectAttribute()]
	[Mindscape.LightSpeed.TableAttribute("PRITAVIK_TTX_CM_PHS_DETAIL", IdColumnName="TTX_CM_PHS_DETAIL_ID")]
	[System.Serializable()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
	public class PritavikTtxCmPhsDetail : Entity<global::System.Int32>
	{
		#region Fields

		/// <summary>
		/// Nullable Int16, so null means no number was recorded. Stored values range from -32768 to
		/// 32767.
		/// </summary>
		[ColumnAttribute("ALERT_NUMBER")]
        private global::System.Nullable<System.Int16> _alertNumber;

        /// <summary>
        /// Allows 0 to 100 characters, and a 101-character value fails LightSpeed validation.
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

		/// <summary>
		/// Nullable Int16, so a value above 32767, such as 40000, cannot be assigned without an
		/// explicit cast.
		/// </summary>
		[ColumnAttribute("NUMBER_OF_CASES")]
        private global::System.Nullable<System.Int16> _numberOfCases;

		/// <summary>
		/// Nullable, so a detail can exist with no alarm type. This is the key behind the AlarmType
		/// holder.
		/// </summary>
		[ColumnAttribute("ALARM_TYPE_ID")]
        private global::System.Nullable<System.Int32> _alarmTypeId;

		/// <summary>
		/// Non-nullable, so every detail refers to one PritavikTtxCm. A new entity holds 0 until
		/// TtxCmId or TtxCm is set.
		/// </summary>
		[ColumnAttribute("TTX_CM_ID")]
        private System.Int32 _ttxCmId;

		/// <summary>
		/// Must match the TtxCmPhsDetail property on PritavikTtxCmPhsDetailComplain, or LightSpeed
		/// cannot pair the collection with its owner.
		/// </summary>
		[ReverseAssociationAttribute("TtxCmPhsDetail")]
        private readonly EntityCollection<PritavikTtxCmPhsDetailComplain> _pritavikTtxCmPhsDetailComplains = new EntityCollection<PritavikTtxCmPhsDetailComplain>();

		/// <summary>
		/// Pairs with PritavikAlarmType.PritavikTtxCmPhsDetails, a separate collection from the CCS and ESM
		/// ones.
		/// </summary>
		[ReverseAssociationAttribute("PritavikTtxCmPhsDetails")]
        private readonly EntityHolder<PritavikAlarmType> _alarmType = new EntityHolder<PritavikAlarmType>();

		/// <summary>
		/// Matches the PritavikTtxCmPhsDetails collection on PritavikTtxCm. It shares the reverse
		/// name with the alarm type holder without a clash, because the two target types differ.
		/// </summary>
		[ReverseAssociationAttribute("PritavikTtxCmPhsDetails")]
        private readonly EntityHolder<PritavikTtxCm> _ttxCm = new EntityHolder<PritavikTtxCm>();

		#endregion

		#region Public Properties

        /// <summary>
        /// Gets the collection of <see cref="PritavikTtxCmPhsDetailComplain"/> entities.
        /// </summary>
	    [DebuggerNonUserCode]
        public EntityCollection<PritavikTtxCmPhsDetailComplain> PritavikTtxCmPhsDetailComplains
        {
            // Has only a getter, so callers change the children through the collection object
            // created in its field. Get lets LightSpeed load the child rows on first access.
            get { return Get(this._pritavikTtxCmPhsDetailComplains); }
        }

        /// <summary>
        /// Gets or sets the associated <see cref="PritavikAlarmType"/> entity.
        /// </summary>
	    [DebuggerNonUserCode]
        public PritavikAlarmType AlarmType
        {
            get { return Get(this._alarmType); }
            // Assigning through the holder lets LightSpeed keep the association and AlarmTypeId
            // describing the same alarm type row.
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
		/// that follows.
		/// </summary>
		public const string AlertNumberField = "AlertNumber";

	    [DebuggerNonUserCode]
		public System.Int16? AlertNumber
		{
			// Passing the backing field by ref lets the base class read and write it, so every
			// change through the property is tracked.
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

		public const string NumberOfCasesField = "NumberOfCases";

	    [DebuggerNonUserCode]
		public System.Int16? NumberOfCases
		{
			get { return Get(ref _numberOfCases, "NumberOfCases"); }
			set { Set(ref _numberOfCases, value, "NumberOfCases"); }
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
			// The owning PritavikTtxCm can be set either here by id or through TtxCm, and both
			// paths write the same relation.
			set { Set(ref _ttxCmId, value, "TtxCmId"); }
		}

		#endregion

	}
	#endregion
	#endregion

}
