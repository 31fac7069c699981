using System;
using System.ComponentModel;
using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Linq;
namespace FenteVo.Source.Models
{
	#pragma warning disable 1591

		/// <summary>
		/// The PritavikCcsDrillComplain entity.
		/// </summary>
		[global::System.Serializable]
		[global::System.ComponentModel.DataObject]
		[global::System.CodeDom.Compiler.GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
		[global::Mindscape.LightSpeed.TableAttribute(@"PRITAVIK_CCS_DRILL_COMPLAIN", IdColumnName = @"CCS_DRILL_COMPLAIN_ID")]
		public class PritavikCcsDrillComplain : Entity<System.Int32>
		{
			#region Fields

			#endregion

			/// <summary>
			/// Represents the ComplainNumber property.
			/// </summary>
			public const string ComplainNumberField = @"ComplainNumber";

			/// <summary>
			/// Represents the Problem property.
			/// </summary>
			public const string ProblemField = @"Problem";

			/// <summary>
			/// Represents the Location property.
			/// </summary>
			public const string LocationField = @"Location";

			/// <summary>
			/// Represents the Time property.
			/// </summary>
			public const string TimeField = @"Time";

			/// <summary>
			/// Represents the CcsDrillId property.
			/// </summary>
			public const string CcsDrillIdField = @"CcsDrillId";
			
			#region Private fields
			
			/// <summary>
			/// Foreign key to related entity.
			/// </summary>
			[ReverseAssociation(@"PritavikCcsDrillComplains")]
			private readonly EntityHolder<PritavikCcsDrill> _ccsDrill = new EntityHolder<PritavikCcsDrill>();
			
			/// <summary>
			/// Backing field for the ComplainNumber property.
			/// </summary>
			[global::Mindscape.LightSpeed.ColumnAttribute("COMPLAIN_NUMBER")]
			private System.Int16 _complainNumber;
			
			/// <summary>
			/// Backing field for the Problem property.
			/// </summary>
            [global::Mindscape.LightSpeed.Validation.ValidateLength(0, 250)]
			private System.String _problem;
			
			/// <summary>
			/// Backing field for the Location property.
			/// </summary>
            [global::Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
			private System.String _location;
			
			/// <summary>
			/// Backing field for the Time property.
			/// </summary>
			private System.Nullable<System.DateTime> _time;
			
			/// <summary>
			/// Backing field for the CcsDrillId property.
			/// </summary>
			[global::Mindscape.LightSpeed.ColumnAttribute("CCS_DRILL_ID")]
			private System.Int32 _ccsDrillId;

			#endregion
			
			#region Public properties
			
			/// <summary>
			/// Gets or sets the related PritavikCcsDrill entity.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public PritavikCcsDrill CcsDrill
			{
				// Paired with PritavikCcsDrill.PritavikCcsDrillComplains. CcsDrillId is the non-nullable key
				// column.
				get { return this.Get(this._ccsDrill); }
				set { this.Set(this._ccsDrill, value); }
			}
			
			/// <summary>
			/// Gets or sets the value of the ComplainNumber property.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public System.Int16 ComplainNumber
			{
				get { return this.Get(ref this._complainNumber, "ComplainNumber"); }
				set { this.Set(ref this._complainNumber, value, "ComplainNumber"); }
			}
			
			/// <summary>
			/// Gets or sets the value of the Problem property.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public System.String Problem
			{
				// Problem is optional and may be at most 250 characters long.
				get { return this.Get(ref this._problem, "Problem"); }
				set { this.Set(ref this._problem, value, "Problem"); }
			}
			
			/// <summary>
			/// Gets or sets the value of the Location property.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public System.String Location
			{
				get { return this.Get(ref this._location, "Location"); }
				set { this.Set(ref this._location, value, "Location"); }
			}
			
			/// <summary>
			/// Gets or sets the value of the Time property.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public System.Nullable<System.DateTime> Time
			{
				get { return this.Get(ref this._time, "Time"); }
				set { this.Set(ref this._time, value, "Time"); }
			}
			
			/// <summary>
			/// Gets or sets the value of the CcsDrillId property.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public System.Int32 CcsDrillId
			{
				get { return this.Get(ref this._ccsDrillId, "CcsDrillId"); }
				set { this.Set(ref this._ccsDrillId, value, "CcsDrillId"); }
			}

			#endregion

      /// <summary>
      /// Normalizes Time before LightSpeed validates and saves the entity, the same way the drill's
      /// notification time is handled.
      /// </summary>
      protected override void OnValidating(CancelEventArgs e)
      {
        // The local copy serves only as the null test; a null Time is left as is.
        var time = Time;
        if (time != null)
        {
          // Moves the time of day onto 1900-01-01 with whole seconds. For example, 23:59:59.999
          // becomes 1900-01-01 23:59:59, so complaint times compare by clock time alone.
          Time = new DateTime(1900, 1, 1, Time.Value.Hour, Time.Value.Minute, Time.Value.Second);
        }
        // Must stay last so that base validation sees the normalized Time.
        base.OnValidating(e);
      }

		}

	#pragma warning restore 1591
}
