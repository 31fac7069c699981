using System;
using System.ComponentModel;
using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Linq;
namespace FenteVo.Source.Models
{
	#pragma warning disable 1591

		/// <summary>
		/// The PritavikAlarmTrigger entity.
		/// </summary>
		[global::System.Serializable]
		[global::System.ComponentModel.DataObject]
		[global::System.CodeDom.Compiler.GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
		[global::Mindscape.LightSpeed.TableAttribute(@"PRITAVIK_ALARM_TRIGGER", IdColumnName = @"ALARM_TRIGGER_ID")]
		public class PritavikAlarmTrigger : Entity<System.Int32>
		{
			#region Fields

			#endregion

			/// <summary>
			/// Represents the Name property.
			/// </summary>
			public const string NameField = @"Name";
			
			#region Private fields
			
			/// <summary>
			/// Foreign key to related entity.
			/// </summary>
			[ReverseAssociation(@"AlarmTrigger")]
			private readonly EntityCollection<PritavikCcsDrillDetail> _pritavikCcsDrillDetails = new EntityCollection<PritavikCcsDrillDetail>();
			
			/// <summary>
			/// Foreign key to related entity.
			/// </summary>
			[ReverseAssociation(@"AlarmTrigger")]
			private readonly EntityCollection<PritavikEsmDrillDetail> _pritavikEsmDrillDetails = new EntityCollection<PritavikEsmDrillDetail>();
			
			/// <summary>
			/// Foreign key to related entity.
			/// </summary>
			[ReverseAssociation(@"AlarmTrigger")]
			private readonly EntityCollection<PritavikFfsEsm> _pritavikFfsEsms = new EntityCollection<PritavikFfsEsm>();
			
			/// <summary>
			/// Foreign key to related entity.
			/// </summary>
			[ReverseAssociation(@"AlarmTrigger")]
			private readonly EntityCollection<PritavikWqmDrillDetail> _pritavikWqmDrillDetails = new EntityCollection<PritavikWqmDrillDetail>();
			
			/// <summary>
			/// Backing field for the Name property.
			/// </summary>
			[global::Mindscape.LightSpeed.Validation.ValidatePresence]
            [global::Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
			private System.String _name;

			#endregion
			
			#region Public properties
			
			/// <summary>
			/// Gets the related PritavikCcsDrillDetail objects.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public EntityCollection<PritavikCcsDrillDetail> PritavikCcsDrillDetails
			{
				// Each of these collections is the reverse side of an AlarmTrigger association on
				// the named entity. All of them are loaded through LightSpeed.
				get { return this.Get(this._pritavikCcsDrillDetails); }
			}
			
			/// <summary>
			/// Gets the related PritavikEsmDrillDetail objects.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public EntityCollection<PritavikEsmDrillDetail> PritavikEsmDrillDetails
			{
				get { return this.Get(this._pritavikEsmDrillDetails); }
			}
			
			/// <summary>
			/// Gets the related PritavikFfsEsm objects.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public EntityCollection<PritavikFfsEsm> PritavikFfsEsms
			{
				get { return this.Get(this._pritavikFfsEsms); }
			}
			
			/// <summary>
			/// Gets the related PritavikWqmDrillDetail objects.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public EntityCollection<PritavikWqmDrillDetail> PritavikWqmDrillDetails
			{
				get { return this.Get(this._pritavikWqmDrillDetails); }
			}
			
			/// <summary>
			/// Gets or sets the value of the Name property.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public System.String Name
			{
				// Name is required and may be at most 100 characters long.
				get { return this.Get(ref this._name, "Name"); }
				set { this.Set(ref this._name, value, "Name"); }
			}

			#endregion
		}

	#pragma warning restore 1591
}
