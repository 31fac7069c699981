using System;
using System.ComponentModel;
using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Linq;
namespace FenteVo.Source.Models
{
	#pragma warning disable 1591

		/// <summary>
		/// The PritavikWqmWaterQualityParameter entity.
		/// </summary>
		[global::System.Serializable]
		[global::System.ComponentModel.DataObject]
		[global::System.CodeDom.Compiler.GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
		[global::Mindscape.LightSpeed.TableAttribute(@"PRITAVIK_WQM_WATER_QUALITY_PARAMETER", IdColumnName = @"WQM_WATER_QUALITY_PARAMETER_ID")]
		public class PritavikWqmWaterQualityParameter : Entity<System.Int32>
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
			[ReverseAssociation(@"WqmWaterQualityParameter")]
			private readonly EntityCollection<PritavikFfsWaterQualityParameter> _pritavikFfsWaterQualityParameters = new EntityCollection<PritavikFfsWaterQualityParameter>();
			
			/// <summary>
			/// Foreign key to related entity.
			/// </summary>
			[ReverseAssociation(@"WqmWaterQualityParameter")]
			private readonly EntityCollection<PritavikTtxCmWqmWaterQualityParameter> _pritavikTtxCmWqmWaterQualityParameters = new EntityCollection<PritavikTtxCmWqmWaterQualityParameter>();
			
			/// <summary>
			/// Backing field for the Name property.
			/// </summary>
			[global::Mindscape.LightSpeed.Validation.ValidatePresence]
            [global::Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
			private System.String _name;

			#endregion
			
			#region Public properties
			
			/// <summary>
			/// Gets the related PritavikFfsWaterQualityParameter objects.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public EntityCollection<PritavikFfsWaterQualityParameter> PritavikFfsWaterQualityParameters
			{
				// Reverse side of PritavikFfsWaterQualityParameter.WqmWaterQualityParameter. It is
				// loaded through LightSpeed on first access.
				get { return this.Get(this._pritavikFfsWaterQualityParameters); }
			}
			
			/// <summary>
			/// Gets the related PritavikTtxCmWqmWaterQualityParameter objects.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public EntityCollection<PritavikTtxCmWqmWaterQualityParameter> PritavikTtxCmWqmWaterQualityParameters
			{
				// Reverse side of PritavikTtxCmWqmWaterQualityParameter.WqmWaterQualityParameter.
				get { return this.Get(this._pritavikTtxCmWqmWaterQualityParameters); }
			}
			
			/// <summary>
			/// Gets or sets the value of the Name property.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public System.String Name
			{
				// Validation rejects a missing name and any name longer than 100 characters.
				get { return this.Get(ref this._name, "Name"); }
				set { this.Set(ref this._name, value, "Name"); }
			}

			#endregion
		}

	#pragma warning restore 1591
}
