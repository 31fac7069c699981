using System;
using System.ComponentModel;
using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Linq;
namespace FenteVo.Source.Models
{
	#pragma warning disable 1591

		/// <summary>
		/// The PritavikApplication entity.
		/// </summary>
		[global::System.Serializable]
		[global::System.ComponentModel.DataObject]
		[global::System.CodeDom.Compiler.GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
		[global::Mindscape.LightSpeed.TableAttribute(@"PRITAVIK_APPLICATION", IdColumnName = @"APPLICATION_ID")]
		public class PritavikApplication : Entity<System.Int32>
		{
			#region Fields

			#endregion

			/// <summary>
			/// Represents the IsUserLoggedId property.
			/// </summary>
			public const string IsUserLoggedIdField = @"IsUserLoggedId";

			/// <summary>
			/// Represents the SelectedTrainingItem property.
			/// </summary>
			public const string SelectedTrainingItemField = @"SelectedTrainingItem";
			
			#region Private fields
			
			/// <summary>
			/// Backing field for the IsUserLoggedId property.
			/// </summary>
			[global::Mindscape.LightSpeed.ColumnAttribute("IS_USER_LOGGED_ID")]
			private System.Nullable<System.Boolean> _isUserLoggedId;
			
			/// <summary>
			/// Backing field for the SelectedTrainingItem property.
			/// </summary>
			[global::Mindscape.LightSpeed.Validation.ValidateLength(0, 50)]
			[global::Mindscape.LightSpeed.ColumnAttribute("SELECTED_TRAINING_ITEM")]
			private System.String _selectedTrainingItem;

			#endregion
			
			#region Public properties
			
			/// <summary>
			/// Gets or sets the value of the IsUserLoggedId property.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public System.Nullable<System.Boolean> IsUserLoggedId
			{
				// A nullable bool gives three states: true, false, and null when nothing has been
				// stored.
				get { return this.Get(ref this._isUserLoggedId, "IsUserLoggedId"); }
				set { this.Set(ref this._isUserLoggedId, value, "IsUserLoggedId"); }
			}
			
			/// <summary>
			/// Gets or sets the value of the SelectedTrainingItem property.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public System.String SelectedTrainingItem
			{
				// At most 50 characters; a longer value fails validation when the entity is saved.
				get { return this.Get(ref this._selectedTrainingItem, "SelectedTrainingItem"); }
				set { this.Set(ref this._selectedTrainingItem, value, "SelectedTrainingItem"); }
			}

			#endregion
		}

	#pragma warning restore 1591
}
