using System;
using System.ComponentModel;

using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Linq;

namespace FenteVo.Source.Models
{
	/// <summary>
	/// Entity for the PRITAVIK_ALARM_PARAMETER table, keyed by ALARM_PARAMETER_ID. It is referenced by
	/// both exercise and drill parameter rows.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
	/// <summary>
	/// No documentation was provided for this table.
	/// </summary>
	[global::Mindscape.LightSpeed.TableAttribute("PRITAVIK_ALARM_PARAMETER", IdColumnName="ALARM_PARAMETER_ID")]
	[global::System.Serializable()]
	[DataObject]
	public class PritavikAlarmParameter : Entity<int>
	{
		/// <summary>
		/// Defines the field name for the <see cref="Name" /> property.
		/// </summary>
		public const string NameField = "Name";
		
		/// <summary>
		/// Defines the field name for the <see cref="IsChecked" /> property.
		/// </summary>
		public const string IsCheckedField = "IsChecked";
		
		/// <summary>
		/// Exercise rows that point back through their AlarmParameter association.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this collection.
		/// </summary>
		[global::Mindscape.LightSpeed.ReverseAssociationAttribute("AlarmParameter")]
		private readonly global::Mindscape.LightSpeed.EntityCollection<global::FenteVo.Source.Models.PritavikTtxWqmAlarmParameter> _pritavikTtxWqmAlarmParameters = new global::Mindscape.LightSpeed.EntityCollection<global::FenteVo.Source.Models.PritavikTtxWqmAlarmParameter>();

		/// <summary>
		/// Drill rows that point back through their AlarmParameter association.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this collection.
		/// </summary>
		[global::Mindscape.LightSpeed.ReverseAssociationAttribute("AlarmParameter")]
		private readonly global::Mindscape.LightSpeed.EntityCollection<global::FenteVo.Source.Models.PritavikWqmDrillAlarmParameter> _pritavikWqmDrillAlarmParameters = new global::Mindscape.LightSpeed.EntityCollection<global::FenteVo.Source.Models.PritavikWqmDrillAlarmParameter>();

		#region Transient Properties

		/// <summary>
		/// Checkbox state for the UI. It is transient, so it is never persisted.
		/// </summary>
		[global::Mindscape.LightSpeed.TransientAttribute()]
		private bool isChecked;

		/// <summary>
		/// The notification name comes from IsCheckedField, so the constant must match the property
		/// name.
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
		public global::Mindscape.LightSpeed.EntityCollection<global::FenteVo.Source.Models.PritavikTtxWqmAlarmParameter> PritavikTtxWqmAlarmParameters
		{
			get { return Get(_pritavikTtxWqmAlarmParameters); }
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public global::Mindscape.LightSpeed.EntityCollection<global::FenteVo.Source.Models.PritavikWqmDrillAlarmParameter> PritavikWqmDrillAlarmParameters
		{
			get { return Get(_pritavikWqmDrillAlarmParameters); }
		}



		[global::System.Diagnostics.DebuggerNonUserCode()]
		/// <summary>
		/// No documentation available
		/// </summary>
		public System.String @Name
		{
			get { return Get(ref _name, "Name"); }
			set { Set(ref _name, value, "Name"); }
		}
		#endregion

		#region Column Mappings

		/// <summary>
		/// There is no Column attribute, so the column name comes from LightSpeed's default
		/// convention. Validation allows up to 100 characters.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
		/// <summary>
		/// No documentation was provided for this table column.
		/// </summary>
		[global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
		private System.String _name;
		#endregion
	}
}
