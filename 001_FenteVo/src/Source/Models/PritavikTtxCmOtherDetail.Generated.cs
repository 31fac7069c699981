/*
 * Maps one row of PRITAVIK_TTX_CM_OTHER_DETAIL, keyed by TTX_CM_OTHER_DETAIL_ID, to a LightSpeed
 * entity. Its properties read and write private fields through the base Get and Set calls. Unlike
 * the CCS, ESM and PHS details, each row hangs off a PritavikTtxCmComponentAlert rather than a
 * PritavikTtxCm. It holds only scalar alert fields with no alarm type or facility reference, and
 * its text fields are limited to 100 characters by LightSpeed validation.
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

	#region PritavikTtxCmOtherDetail
	/// <summary>
	/// The generated entity for the PritavikTtxCmOtherDetail type. Do not change this file.
	/// </summary>
	[System.ComponentModel.DataObjectAttribute()]
	[Mindscape.LightSpeed.TableAttribute("PRITAVIK_TTX_CM_OTHER_DETAIL", IdColumnName="TTX_CM_OTHER_DETAIL_ID")]
	[System.Serializable()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
	public class PritavikTtxCmOtherDetail : Entity<global::System.Int32>
	{
		#region Fields

		/// <summary>
		/// Nullable Int16, so null means no number was recorded. Values run from -32768 to 32767.
		/// </summary>
		[ColumnAttribute("ALERT_NUMBER")]
        private global::System.Nullable<System.Int16> _alertNumber;

		/// <summary>
		/// Nullable, so a row can be saved without a time.
		/// </summary>
		[ColumnAttribute("ALERT_TIME")]
        private global::System.Nullable<System.DateTime> _alertTime;

        /// <summary>
        /// Allows 0 to 100 characters, and a 101-character value fails LightSpeed validation.
        /// </summary>
        [ValidateLength(0, 100)]
		[ColumnAttribute("ALERT_LOCATION")]
        private string _alertLocation;

        [ValidateLength(0, 100)]
		[ColumnAttribute("ALERT_RECIPIENT")]
        private string _alertRecipient;

        /// <summary>
        /// Uses the same 0-to-100 character limit as the other text fields in this entity.
        /// </summary>
        [ValidateLength(0, 100)]
		[ColumnAttribute("ALERT_TYPE_OTHER")]
        private string _alertTypeOther;

		/// <summary>
		/// Non-nullable, so every row must belong to a PritavikTtxCmComponentAlert, not to a TtxCm
		/// directly as the other detail entities do.
		/// </summary>
		[ColumnAttribute("TTX_CM_COMPONENT_ALERT_ID")]
        private System.Int32 _ttxCmComponentAlertId;

		/// <summary>
		/// Must match the PritavikTtxCmOtherDetails collection on PritavikTtxCmComponentAlert for LightSpeed
		/// to pair the two ends.
		/// </summary>
		[ReverseAssociationAttribute("PritavikTtxCmOtherDetails")]
        private readonly EntityHolder<PritavikTtxCmComponentAlert> _ttxCmComponentAlert = new EntityHolder<PritavikTtxCmComponentAlert>();

		#endregion

		#region Public Properties

        /// <summary>
        /// Gets or sets the associated <see cref="PritavikTtxCmComponentAlert"/> entity.
        /// </summary>
	    [DebuggerNonUserCode]
        public PritavikTtxCmComponentAlert TtxCmComponentAlert
        {
            // Get lets LightSpeed load the owning component alert when it is first read. Set lets
            // LightSpeed keep this holder and TtxCmComponentAlertId referring to the same row.
            get { return Get(this._ttxCmComponentAlert); }
            set { Set(this._ttxCmComponentAlert, value); }
        }

		/// <summary>
		/// Each Field constant must equal the name string passed to Get and Set in the property
		/// that follows.
		/// </summary>
		public const string AlertNumberField = "AlertNumber";

	    [DebuggerNonUserCode]
		public System.Int16? AlertNumber
		{
			// Passing the field by ref lets the base class read and write it directly, so every
			// assignment through the property is tracked.
			get { return Get(ref _alertNumber, "AlertNumber"); }
			set { Set(ref _alertNumber, value, "AlertNumber"); }
		}

		public const string AlertTimeField = "AlertTime";

	    [DebuggerNonUserCode]
		public System.DateTime? AlertTime
		{
			get { return Get(ref _alertTime, "AlertTime"); }
			set { Set(ref _alertTime, value, "AlertTime"); }
		}

		public const string AlertLocationField = "AlertLocation";

	    [DebuggerNonUserCode]
		public string AlertLocation
		{
			get { return Get(ref _alertLocation, "AlertLocation"); }
			set { Set(ref _alertLocation, value, "AlertLocation"); }
		}

		public const string AlertRecipientField = "AlertRecipient";

	    [DebuggerNonUserCode]
		public string AlertRecipient
		{
			get { return Get(ref _alertRecipient, "AlertRecipient"); }
			set { Set(ref _alertRecipient, value, "AlertRecipient"); }
		}

		public const string AlertTypeOtherField = "AlertTypeOther";

	    [DebuggerNonUserCode]
		public string AlertTypeOther
		{
			get { return Get(ref _alertTypeOther, "AlertTypeOther"); }
			set { Set(ref _alertTypeOther, value, "AlertTypeOther"); }
		}

		public const string TtxCmComponentAlertIdField = "TtxCmComponentAlertId";

	    [DebuggerNonUserCode]
		public System.Int32 TtxCmComponentAlertId
		{
			// A new entity holds 0 here until an owner is assigned through this property or
			// TtxCmComponentAlert.
			get { return Get(ref _ttxCmComponentAlertId, "TtxCmComponentAlertId"); }
			set { Set(ref _ttxCmComponentAlertId, value, "TtxCmComponentAlertId"); }
		}

		#endregion

	}
	#endregion
	#endregion

}
