using System;
using System.ComponentModel;
using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Linq;
namespace FenteVo.Source.Models
{
	#pragma warning disable 1591

		/// <summary>
		/// The PritavikAlertCause entity.
		/// </summary>
		[global::System.Serializable]
		[global::System.ComponentModel.DataObject]
		[global::System.CodeDom.Compiler.GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
		[global::Mindscape.LightSpeed.TableAttribute(@"PRITAVIK_ALERT_CAUSE", IdColumnName = @"ALERT_CAUSE_ID")]
		public class PritavikAlertCause : Entity<System.Int32>
		{
			#region Fields

			#endregion

			/// <summary>
			/// Represents the Name property.
			/// </summary>
			public const string NameField = @"Name";

			/// <summary>
			/// Represents the Description property.
			/// </summary>
			public const string DescriptionField = @"Description";

			/// <summary>
			/// Represents the IsValid property.
			/// </summary>
			public const string IsValidField = @"IsValid";

			/// <summary>
			/// Represents the ExerciseTypeId property.
			/// </summary>
			public const string ExerciseTypeIdField = @"ExerciseTypeId";
			
			#region Private fields
			
			/// <summary>
			/// Foreign key to related entity.
			/// </summary>
			[ReverseAssociation(@"AlertCause")]
			private readonly EntityCollection<PritavikTtxCcs> _pritavikTtxCcs = new EntityCollection<PritavikTtxCcs>();
			
			/// <summary>
			/// Foreign key to related entity.
			/// </summary>
			[ReverseAssociation(@"AlertCause")]
			private readonly EntityCollection<PritavikTtxPhs> _pritavikTtxPhs = new EntityCollection<PritavikTtxPhs>();
			
			/// <summary>
			/// Foreign key to related entity.
			/// </summary>
			[ReverseAssociation(@"AlertCause")]
			private readonly EntityCollection<PritavikTtxWqm> _pritavikTtxWqms = new EntityCollection<PritavikTtxWqm>();
			
			/// <summary>
			/// Foreign key to related entity.
			/// </summary>
			[ReverseAssociation(@"PritavikAlertCauses")]
			private readonly EntityHolder<PritavikExerciseType> _exerciseType = new EntityHolder<PritavikExerciseType>();
			
			/// <summary>
			/// Backing field for the Name property.
			/// </summary>
            [global::Mindscape.LightSpeed.Validation.ValidateLength(0, 250)]
			[global::Mindscape.LightSpeed.Validation.ValidatePresence]
			private System.String _name;
			
			/// <summary>
			/// Backing field for the Description property.
			/// </summary>
		    [global::Mindscape.LightSpeed.Validation.ValidateLength(0, 1000)]
			private System.String _description;
			
			/// <summary>
			/// Backing field for the IsValid property.
			/// </summary>
			[global::Mindscape.LightSpeed.ColumnAttribute("IS_VALID")]
			private System.Boolean _isValid;
			
			/// <summary>
			/// Backing field for the ExerciseTypeId property.
			/// </summary>
			[global::Mindscape.LightSpeed.ColumnAttribute("EXERCISE_TYPE_ID")]
			private System.Int32 _exerciseTypeId;

			#endregion
			
			#region Public properties
			
			/// <summary>
			/// Gets the related PritavikTtxCcs objects.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public EntityCollection<PritavikTtxCcs> PritavikTtxCcs
			{
				// Reverse side of the AlertCause association on PritavikTtxCcs.
				get { return this.Get(this._pritavikTtxCcs); }
			}
			
			/// <summary>
			/// Gets the related PritavikTtxPhs objects.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public EntityCollection<PritavikTtxPhs> PritavikTtxPhses
			{
				// The plural property name differs from the backing field name. The association is
				// still resolved through the ReverseAssociation attribute.
				get { return this.Get(this._pritavikTtxPhs); }
			}
			
			/// <summary>
			/// Gets the related PritavikTtxWqm objects.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public EntityCollection<PritavikTtxWqm> PritavikTtxWqms
			{
				// Reverse side of the AlertCause association on PritavikTtxWqm.
				get { return this.Get(this._pritavikTtxWqms); }
			}
			
			/// <summary>
			/// Gets or sets the related PritavikExerciseType entity.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public PritavikExerciseType ExerciseType
			{
				// Paired with PritavikExerciseType.PritavikAlertCauses. ExerciseTypeId holds the key column,
				// and it is not nullable.
				get { return this.Get(this._exerciseType); }
				set { this.Set(this._exerciseType, value); }
			}
			
			/// <summary>
			/// Gets or sets the value of the Name property.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public System.String Name
			{
				// Name is required and may be at most 250 characters long.
				get { return this.Get(ref this._name, "Name"); }
				set { this.Set(ref this._name, value, "Name"); }
			}
			
			/// <summary>
			/// Gets or sets the value of the Description property.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public System.String Description
			{
				// Description is optional and may be at most 1000 characters long.
				get { return this.Get(ref this._description, "Description"); }
				set { this.Set(ref this._description, value, "Description"); }
			}
			
			/// <summary>
			/// Gets or sets the value of the IsValid property.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public System.Boolean IsValid
			{
				get { return this.Get(ref this._isValid, "IsValid"); }
				set { this.Set(ref this._isValid, value, "IsValid"); }
			}
			
			/// <summary>
			/// Gets or sets the value of the ExerciseTypeId property.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public System.Int32 ExerciseTypeId
			{
				get { return this.Get(ref this._exerciseTypeId, "ExerciseTypeId"); }
				set { this.Set(ref this._exerciseTypeId, value, "ExerciseTypeId"); }
			}

			#endregion
		}

	#pragma warning restore 1591
}
