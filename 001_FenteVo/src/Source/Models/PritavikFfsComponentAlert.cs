using System;
using System.ComponentModel;

using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Linq;

namespace FenteVo.Source.Models
{
	/// <summary>
	/// Entity for the PRITAVIK_FFS_COMPONENT_ALERT table, keyed by FFS_COMPONENT_ALERT_ID. It links one
	/// component alert to one Ffs record.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
	/// <summary>
	/// No documentation was provided for this table.
	/// </summary>
	[global::Mindscape.LightSpeed.TableAttribute("PRITAVIK_FFS_COMPONENT_ALERT", IdColumnName="FFS_COMPONENT_ALERT_ID")]
	[global::System.Serializable()]
	[DataObject]
	public class PritavikFfsComponentAlert : Entity<int>
	{
		/// <summary>
		/// Defines the field name for the <see cref="Rank" /> property.
		/// </summary>
		public const string RankField = "Rank";
		
		/// <summary>
		/// Defines the field name for the <see cref="IsChecked" /> property.
		/// </summary>
		public const string IsCheckedField = "IsChecked";
		
		/// <summary>
		/// Defines the field name for the <see cref="NumberOfAlerts" /> property.
		/// </summary>
		public const string NumberOfAlertsField = "NumberOfAlerts";
		
		/// <summary>
		/// Defines the field name for the <see cref="ComponentAlertOther" /> property.
		/// </summary>
		public const string ComponentAlertOtherField = "ComponentAlertOther";
		
		/// <summary>
		/// Defines the field name for the <see cref="ComponentAlertId" /> property.
		/// </summary>
		public const string ComponentAlertIdField = "ComponentAlertId";
		
		/// <summary>
		/// Defines the field name for the <see cref="FfsId" /> property.
		/// </summary>
		public const string FfsIdField = "FfsId";
		
		/// <summary>
		/// Other-detail rows that point back through their FfsComponentAlert association.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this collection.
		/// </summary>
		[global::Mindscape.LightSpeed.ReverseAssociationAttribute("FfsComponentAlert")]
		private readonly global::Mindscape.LightSpeed.EntityCollection<global::FenteVo.Source.Models.PritavikFfsOtherDetail> _pritavikFfsOtherDetails = new global::Mindscape.LightSpeed.EntityCollection<global::FenteVo.Source.Models.PritavikFfsOtherDetail>();

		/// <summary>
		/// Child rows that point back through their FfsComponentAlert association.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this collection.
		/// </summary>
		[global::Mindscape.LightSpeed.ReverseAssociationAttribute("FfsComponentAlert")]
		private readonly global::Mindscape.LightSpeed.EntityCollection<global::FenteVo.Source.Models.PritavikFfsSc> _pritavikFfsScs = new global::Mindscape.LightSpeed.EntityCollection<global::FenteVo.Source.Models.PritavikFfsSc>();

		/// <summary>
		/// Paired by name with the PritavikFfsComponentAlerts collection on PritavikComponentAlert.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this association.
		/// </summary>
		[global::Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikFfsComponentAlerts")]
		private readonly global::Mindscape.LightSpeed.EntityHolder<global::FenteVo.Source.Models.PritavikComponentAlert> _componentAlert = new global::Mindscape.LightSpeed.EntityHolder<global::FenteVo.Source.Models.PritavikComponentAlert>();

		/// <summary>
		/// Paired by name with the PritavikFfsComponentAlerts collection on PritavikFfs.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this association.
		/// </summary>
		[global::Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikFfsComponentAlerts")]
		private readonly global::Mindscape.LightSpeed.EntityHolder<global::FenteVo.Source.Models.PritavikFfs> _ffs = new global::Mindscape.LightSpeed.EntityHolder<global::FenteVo.Source.Models.PritavikFfs>();

		#region Transient Properties

		/// <summary>
		/// Selection state for the UI. It is marked transient, so it is never saved or loaded.
		/// </summary>
		[global::Mindscape.LightSpeed.TransientAttribute()]
		private bool isChecked;

		/// <summary>
		/// The change event uses the IsCheckedField constant, so the constant and the property name
		/// must stay identical.
		/// </summary>
		public bool IsChecked
		{
			get { return isChecked; }
			set
			{ 
				isChecked = value;
				OnPropertyChanged(IsCheckedField);
			}
		}
		#endregion		
		
		#region Public Properties
		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public global::Mindscape.LightSpeed.EntityCollection<global::FenteVo.Source.Models.PritavikFfsOtherDetail> PritavikFfsOtherDetails
		{
			get { return Get(_pritavikFfsOtherDetails); }
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public global::Mindscape.LightSpeed.EntityCollection<global::FenteVo.Source.Models.PritavikFfsSc> PritavikFfsScs
		{
			get { return Get(_pritavikFfsScs); }
		}


		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public global::FenteVo.Source.Models.PritavikComponentAlert ComponentAlert
		{
			get { return Get(_componentAlert); }
			set { Set(_componentAlert, value); }
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public global::FenteVo.Source.Models.PritavikFfs Ffs
		{
			get { return Get(_ffs); }
			set { Set(_ffs, value); }
		}


		/// <summary>
		/// Nullable, so an alert can be left unranked.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public System.Nullable<System.Int16> @Rank
		{
			get { return Get(ref _rank, "Rank"); }
			set { Set(ref _rank, value, "Rank"); }
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public System.Nullable<System.Int16> @NumberOfAlerts
		{
			get { return Get(ref _numberOfAlerts, "NumberOfAlerts"); }
			set { Set(ref _numberOfAlerts, value, "NumberOfAlerts"); }
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public System.String @ComponentAlertOther
		{
			get { return Get(ref _componentAlertOther, "ComponentAlertOther"); }
			set { Set(ref _componentAlertOther, value, "ComponentAlertOther"); }
		}

		/// <summary>
		/// Foreign key that mirrors the ComponentAlert association. It is non-nullable, so an unset
		/// value is 0.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public System.Int32 @ComponentAlertId
		{
			get { return Get(ref _componentAlertId, "ComponentAlertId"); }
			set { Set(ref _componentAlertId, value, "ComponentAlertId"); }
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public System.Int32 @FfsId
		{
			get { return Get(ref _ffsId, "FfsId"); }
			set { Set(ref _ffsId, value, "FfsId"); }
		}
		#endregion

		#region Column Mappings

		/// <summary>
		/// Unlike the other fields here, this one has no Column attribute, so LightSpeed maps it by
		/// its default naming convention.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		private System.Nullable<System.Int16> _rank;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		[global::Mindscape.LightSpeed.ColumnAttribute("NUMBER_OF_ALERTS")]
		private System.Nullable<System.Int16> _numberOfAlerts;

		/// <summary>
		/// Limited to 100 characters by validation.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		[global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
		[global::Mindscape.LightSpeed.ColumnAttribute("COMPONENT_ALERT_OTHER")]
		private System.String _componentAlertOther;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		[global::Mindscape.LightSpeed.ColumnAttribute("COMPONENT_ALERT_ID")]
		private System.Int32 _componentAlertId;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		[global::Mindscape.LightSpeed.ColumnAttribute("FFS_ID")]
		private System.Int32 _ffsId;
		#endregion
	}
}
