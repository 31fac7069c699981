using System;
using System.ComponentModel;
using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Linq;
namespace FenteVo.Source.Models
{
	#pragma warning disable 1591

		/// <summary>
		/// The PritavikTtxWqmDetail entity.
		/// </summary>
		[global::System.Serializable]
		[global::System.ComponentModel.DataObject]
		[global::System.CodeDom.Compiler.GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
		[global::Mindscape.LightSpeed.TableAttribute(@"PRITAVIK_TTX_WQM_DETAIL", IdColumnName = @"TTX_WQM_DETAIL_ID")]
		public class PritavikTtxWqmDetail : Entity<System.Int32>
		{
			#region Fields
      /// <summary>
      /// Marked Transient so LightSpeed never maps it to a column; the value lives only in memory
      /// and is lost when the entity is reloaded.
      /// </summary>
      [Transient]
      private int scenarioNumber;

      /// <summary>
      /// Runs before LightSpeed's own validation, so the time is already normalized when length and
      /// presence rules are checked and when the entity is saved.
      /// </summary>
      protected override void OnValidating(CancelEventArgs e)
      {
        // The local copy serves only as the null test; the reset below reads AlertTime again,
        // which holds the same value at this point.
        var alertTime = AlertTime;
        if (alertTime != null)
        {
          // Keeps the time of day and drops the date and any fraction of a second. For example,
          // 14:05:30.250 on any day becomes 1900-01-01 14:05:30. A stored value always sits on the
          // base date, so alert times compare by clock time alone.
          AlertTime = new DateTime(1900, 1, 1, AlertTime.Value.Hour, AlertTime.Value.Minute, AlertTime.Value.Second);
        }
        // Must stay after the reset so that validation and persistence see the normalized value.
        base.OnValidating(e);
      }

      /// <summary>
      /// Transient like scenarioNumber, so Parameters is never read from or written to the
      /// database.
      /// </summary>
      [Transient]
      private string parameters;
      #endregion

			/// <summary>
			/// Represents the AlertNumber property.
			/// </summary>
			public const string AlertNumberField = @"AlertNumber";

			/// <summary>
			/// Represents the AlertTime property.
			/// </summary>
			public const string AlertTimeField = @"AlertTime";

			/// <summary>
			/// Represents the WqmStation property.
			/// </summary>
			public const string WqmStationField = @"WqmStation";

			/// <summary>
			/// Represents the Location property.
			/// </summary>
			public const string LocationField = @"Location";

			/// <summary>
			/// Represents the TtxWqmId property.
			/// </summary>
			public const string TtxWqmIdField = @"TtxWqmId";
			
			#region Private fields
			
			/// <summary>
			/// Foreign key to related entity.
			/// </summary>
			[ReverseAssociation(@"TtxWqmDetail")]
			private readonly EntityCollection<PritavikTtxWqmAlarmParameter> _pritavikTtxWqmAlarmParameters = new EntityCollection<PritavikTtxWqmAlarmParameter>();
			
			/// <summary>
			/// Foreign key to related entity.
			/// </summary>
			[ReverseAssociation(@"PritavikTtxWqmDetails")]
			private readonly EntityHolder<PritavikTtxWqm> _ttxWqm = new EntityHolder<PritavikTtxWqm>();
			
			/// <summary>
			/// Backing field for the AlertNumber property.
			/// </summary>
			[global::Mindscape.LightSpeed.ColumnAttribute("ALERT_NUMBER")]
			private System.Int16 _alertNumber;
			
			/// <summary>
			/// Backing field for the AlertTime property.
			/// </summary>
			[global::Mindscape.LightSpeed.ColumnAttribute("ALERT_TIME")]
			private System.Nullable<System.DateTime> _alertTime;
			
			/// <summary>
			/// Backing field for the WqmStation property.
			/// </summary>
			[global::Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
			[global::Mindscape.LightSpeed.ColumnAttribute("WQM_STATION")]
			private System.String _wqmStation;
			
			/// <summary>
			/// Backing field for the Location property.
			/// </summary>
            [global::Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
			private System.String _location;
			
			/// <summary>
			/// Backing field for the TtxWqmId property.
			/// </summary>
			[global::Mindscape.LightSpeed.ColumnAttribute("TTX_WQM_ID")]
			private System.Int32 _ttxWqmId;

			#endregion
			
			#region Public properties
			
			/// <summary>
			/// Plain field access without LightSpeed's Get/Set, so a change raises no property
			/// notification and does not mark the entity as changed.
			/// </summary>
			public int ScenarioNumber
			{
        get { return scenarioNumber; }
				set { scenarioNumber = value; }
			}
			
			/// <summary>
			/// Not persisted. The setter raises a change notification by hand so bound views
			/// refresh, even though no column backs the value.
			/// </summary>
			public string Parameters
			{
			  get { return parameters; }
				
        set
        {
          parameters = value;
          OnPropertyChanged("Parameters");
        }
			}
			
			/// <summary>
			/// Gets the related PritavikTtxWqmAlarmParameter objects.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public EntityCollection<PritavikTtxWqmAlarmParameter> PritavikTtxWqmAlarmParameters
			{
				// The collection is filled from PritavikTtxWqmAlarmParameter rows whose TtxWqmDetail
				// association points here. Going through Get lets LightSpeed load it lazily on
				// first access.
				get { return this.Get(this._pritavikTtxWqmAlarmParameters); }
			}
			
			/// <summary>
			/// Gets or sets the related PritavikTtxWqm entity.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public PritavikTtxWqm TtxWqm
			{
				// The holder is paired with the PritavikTtxWqmDetails collection on PritavikTtxWqm. TtxWqmId
				// holds the matching key column.
				get { return this.Get(this._ttxWqm); }
				set { this.Set(this._ttxWqm, value); }
			}
			
			/// <summary>
			/// Gets or sets the value of the AlertNumber property.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public System.Int16 AlertNumber
			{
				// Get/Set route through LightSpeed so that changes are tracked and notified.
				// Writing to the backing field directly would skip both.
				get { return this.Get(ref this._alertNumber, "AlertNumber"); }
				set { this.Set(ref this._alertNumber, value, "AlertNumber"); }
			}
			
			/// <summary>
			/// Gets or sets the value of the AlertTime property.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public System.Nullable<System.DateTime> AlertTime
			{
				get { return this.Get(ref this._alertTime, "AlertTime"); }
				set { this.Set(ref this._alertTime, value, "AlertTime"); }
			}
			
			/// <summary>
			/// Gets or sets the value of the WqmStation property.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public System.String WqmStation
			{
				get { return this.Get(ref this._wqmStation, "WqmStation"); }
				set { this.Set(ref this._wqmStation, value, "WqmStation"); }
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
			/// Gets or sets the value of the TtxWqmId property.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public System.Int32 TtxWqmId
			{
				get { return this.Get(ref this._ttxWqmId, "TtxWqmId"); }
				set { this.Set(ref this._ttxWqmId, value, "TtxWqmId"); }
			}

			#endregion
		}

	#pragma warning restore 1591
}
