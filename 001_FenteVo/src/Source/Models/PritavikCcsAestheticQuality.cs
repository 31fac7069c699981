using System;
using System.ComponentModel;
using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Linq;
namespace FenteVo.Source.Models
{
	#pragma warning disable 1591

		/// <summary>
		/// The PritavikCcsAestheticQuality entity.
		/// </summary>
		[global::System.Serializable]
		[global::System.ComponentModel.DataObject]
		[global::System.CodeDom.Compiler.GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
		[global::Mindscape.LightSpeed.TableAttribute(@"PRITAVIK_CCS_AESTHETIC_QUALITY", IdColumnName = @"CCS_AESTHETIC_QUALITY_ID")]
		public class PritavikCcsAestheticQuality : Entity<System.Int32>
		{
			#region Fields

			#endregion

			/// <summary>
			/// Represents the AestheticQualityOther property.
			/// </summary>
			public const string AestheticQualityOtherField = @"AestheticQualityOther";

			/// <summary>
			/// Represents the AestheticQualityId property.
			/// </summary>
			public const string AestheticQualityIdField = @"AestheticQualityId";

			/// <summary>
			/// Represents the DrillId property.
			/// </summary>
			public const string DrillIdField = @"DrillId";
			
			#region Private fields
			
			/// <summary>
			/// Foreign key to related entity.
			/// </summary>
			[ReverseAssociation(@"PritavikCcsAestheticQualities")]
			private readonly EntityHolder<PritavikAestheticQuality> _aestheticQuality = new EntityHolder<PritavikAestheticQuality>();
			
			/// <summary>
			/// Foreign key to related entity.
			/// </summary>
			[ReverseAssociation(@"PritavikCcsAestheticQualities")]
			private readonly EntityHolder<PritavikDrill> _drill = new EntityHolder<PritavikDrill>();
			
			/// <summary>
			/// Backing field for the AestheticQualityOther property.
			/// </summary>
			[global::Mindscape.LightSpeed.ColumnAttribute("AESTHETIC_QUALITY_OTHER")]
			[global::Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
			private System.String _aestheticQualityOther;
			
			/// <summary>
			/// Backing field for the AestheticQualityId property.
			/// </summary>
			[global::Mindscape.LightSpeed.ColumnAttribute("AESTHETIC_QUALITY_ID")]
			private System.Nullable<System.Int32> _aestheticQualityId;
			
			/// <summary>
			/// Backing field for the DrillId property.
			/// </summary>
			[global::Mindscape.LightSpeed.ColumnAttribute("DRILL_ID")]
			private System.Int32 _drillId;

			#endregion
			
			#region Public properties
			
			/// <summary>
			/// Gets or sets the related PritavikAestheticQuality entity.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public PritavikAestheticQuality AestheticQuality
			{
				// The nullable AestheticQualityId backs this link, so a row may have no quality
				// linked. AestheticQualityOther holds free text of up to 100 characters.
				get { return this.Get(this._aestheticQuality); }
				set { this.Set(this._aestheticQuality, value); }
			}
			
			/// <summary>
			/// Gets or sets the related PritavikDrill entity.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public PritavikDrill Drill
			{
				// DrillId is not nullable, so every row is expected to belong to a drill.
				get { return this.Get(this._drill); }
				set { this.Set(this._drill, value); }
			}
			
			/// <summary>
			/// Gets or sets the value of the AestheticQualityOther property.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public System.String AestheticQualityOther
			{
				get { return this.Get(ref this._aestheticQualityOther, "AestheticQualityOther"); }
				set { this.Set(ref this._aestheticQualityOther, value, "AestheticQualityOther"); }
			}
			
			/// <summary>
			/// Gets or sets the value of the AestheticQualityId property.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public System.Nullable<System.Int32> AestheticQualityId
			{
				get { return this.Get(ref this._aestheticQualityId, "AestheticQualityId"); }
				set { this.Set(ref this._aestheticQualityId, value, "AestheticQualityId"); }
			}
			
			/// <summary>
			/// Gets or sets the value of the DrillId property.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public System.Int32 DrillId
			{
				get { return this.Get(ref this._drillId, "DrillId"); }
				set { this.Set(ref this._drillId, value, "DrillId"); }
			}

			#endregion
		}

	#pragma warning restore 1591
}
