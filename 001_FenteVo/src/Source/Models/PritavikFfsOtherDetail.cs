using System;
using System.ComponentModel;

using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Linq;

namespace FenteVo.Source.Models
{
	/// <summary>
	/// Entity for the PRITAVIK_FFS_OTHER_DETAIL table, keyed by FFS_OTHER_DETAIL_ID. Each row belongs to
	/// one PritavikFfsComponentAlert.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
	/// <summary>
	/// No documentation was provided for this table.
	/// </summary>
	[global::Mindscape.LightSpeed.TableAttribute("PRITAVIK_FFS_OTHER_DETAIL", IdColumnName="FFS_OTHER_DETAIL_ID")]
	[global::System.Serializable()]
	[DataObject]
	public class PritavikFfsOtherDetail : Entity<int>
	{
		/// <summary>
		/// Defines the field name for the <see cref="AlertNumber" /> property.
		/// </summary>
		public const string AlertNumberField = "AlertNumber";
		
		/// <summary>
		/// Defines the field name for the <see cref="AlertTime" /> property.
		/// </summary>
		public const string AlertTimeField = "AlertTime";
		
		/// <summary>
		/// Defines the field name for the <see cref="AlertLocation" /> property.
		/// </summary>
		public const string AlertLocationField = "AlertLocation";
		
		/// <summary>
		/// Defines the field name for the <see cref="AlertRecipient" /> property.
		/// </summary>
		public const string AlertRecipientField = "AlertRecipient";
		
		/// <summary>
		/// Defines the field name for the <see cref="OtherAlertType" /> property.
		/// </summary>
		public const string OtherAlertTypeField = "OtherAlertType";
		
		/// <summary>
		/// Defines the field name for the <see cref="FfsComponentAlertId" /> property.
		/// </summary>
		public const string FfsComponentAlertIdField = "FfsComponentAlertId";
		
		/// <summary>
		/// Paired by name with the PritavikFfsOtherDetails collection on PritavikFfsComponentAlert.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this association.
		/// </summary>
		[global::Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikFfsOtherDetails")]
		private readonly global::Mindscape.LightSpeed.EntityHolder<global::FenteVo.Source.Models.PritavikFfsComponentAlert> _ffsComponentAlert = new global::Mindscape.LightSpeed.EntityHolder<global::FenteVo.Source.Models.PritavikFfsComponentAlert>();

		/// <summary>
		/// Only defers to the base validation. Unlike the complaint entities, AlertTime keeps its
		/// full date here.
		/// </summary>
		protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
		{

			base.OnValidating(e);
		}

		#region Public Properties

		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public global::FenteVo.Source.Models.PritavikFfsComponentAlert FfsComponentAlert
		{
			get { return Get(_ffsComponentAlert); }
			set { Set(_ffsComponentAlert, value); }
		}


		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public System.Nullable<System.Int16> AlertNumber
		{
			get { return Get(ref _alertNumber, "AlertNumber"); }
			set { Set(ref _alertNumber, value, "AlertNumber"); }
		}

		/// <summary>
		/// Saved as given, including the date. It is not reduced to the time of day.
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
		public System.String @AlertRecipient
		{
			get { return Get(ref _alertRecipient, "AlertRecipient"); }
			set { Set(ref _alertRecipient, value, "AlertRecipient"); }
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public System.String @OtherAlertType
		{
			get { return Get(ref _otherAlertType, "OtherAlertType"); }
			set { Set(ref _otherAlertType, value, "OtherAlertType"); }
		}

		/// <summary>
		/// A non-nullable foreign key that mirrors FfsComponentAlert. If neither is set, the value
		/// is 0.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public System.Int32 @FfsComponentAlertId
		{
			get { return Get(ref _ffsComponentAlertId, "FfsComponentAlertId"); }
			set { Set(ref _ffsComponentAlertId, value, "FfsComponentAlertId"); }
		}
		#endregion

		#region Column Mappings

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		[global::Mindscape.LightSpeed.ColumnAttribute("ALERT_NUMBER")]
		private System.Nullable<System.Int16> _alertNumber;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		[global::Mindscape.LightSpeed.ColumnAttribute("ALERT_TIME")]
		private System.Nullable<System.DateTime> _alertTime;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		[global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
		[global::Mindscape.LightSpeed.ColumnAttribute("ALERT_LOCATION")]
		private System.String _alertLocation;

		/// <summary>
		/// Limited to 250 characters. OtherAlertType has the same limit.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		[global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 250)]
		[global::Mindscape.LightSpeed.ColumnAttribute("ALERT_RECIPIENT")]
		private System.String _alertRecipient;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		[global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 250)]
		[global::Mindscape.LightSpeed.ColumnAttribute("OTHER_ALERT_TYPE")]
		private System.String _otherAlertType;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		[global::Mindscape.LightSpeed.ColumnAttribute("FFS_COMPONENT_ALERT_ID")]
		private System.Int32 _ffsComponentAlertId;
		#endregion
	}
}
