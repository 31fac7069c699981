using System;
using System.ComponentModel;
using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Linq;
namespace FenteVo.Source.Models
{
	#pragma warning disable 1591

		/// <summary>
		/// The PritavikCcsDrill entity.
		/// </summary>
		[global::System.Serializable]
		[global::System.ComponentModel.DataObject]
		[global::System.CodeDom.Compiler.GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
		[global::Mindscape.LightSpeed.TableAttribute(@"PRITAVIK_CCS_DRILL", IdColumnName = @"CCS_DRILL_ID")]
		public class PritavikCcsDrill : Entity<System.Int32>
		{
			#region Fields

			#endregion

			/// <summary>
			/// Represents the AlarmNumber property.
			/// </summary>
			public const string AlarmNumberField = @"AlarmNumber";

			/// <summary>
			/// Represents the AlarmTypeOther property.
			/// </summary>
			public const string AlarmTypeOtherField = @"AlarmTypeOther";

			/// <summary>
			/// Represents the AlarmLocation property.
			/// </summary>
			public const string AlarmLocationField = @"AlarmLocation";

			/// <summary>
			/// Represents the AlarmNotificationTime property.
			/// </summary>
			public const string AlarmNotificationTimeField = @"AlarmNotificationTime";

			/// <summary>
			/// Represents the NumberOfComplaints property.
			/// </summary>
			public const string NumberOfComplaintsField = @"NumberOfComplaints";

			/// <summary>
			/// Represents the OtherComment property.
			/// </summary>
			public const string OtherCommentField = @"OtherComment";

			/// <summary>
			/// Represents the AlarmTypeId property.
			/// </summary>
			public const string AlarmTypeIdField = @"AlarmTypeId";

			/// <summary>
			/// Represents the DrillId property.
			/// </summary>
			public const string DrillIdField = @"DrillId";
			
			#region Private fields
			
			/// <summary>
			/// Foreign key to related entity.
			/// </summary>
			[ReverseAssociation(@"CcsDrill")]
			private readonly EntityCollection<PritavikCcsDrillComplain> _pritavikCcsDrillComplains = new EntityCollection<PritavikCcsDrillComplain>();
			
			/// <summary>
			/// Foreign key to related entity.
			/// </summary>
			[ReverseAssociation(@"PritavikCcsDrills")]
			private readonly EntityHolder<PritavikAlarmType> _alarmType = new EntityHolder<PritavikAlarmType>();
			
			/// <summary>
			/// Foreign key to related entity.
			/// </summary>
			[ReverseAssociation(@"PritavikCcsDrills")]
			private readonly EntityHolder<PritavikDrill> _drill = new EntityHolder<PritavikDrill>();
			
			/// <summary>
			/// Backing field for the AlarmNumber property.
			/// </summary>
			[global::Mindscape.LightSpeed.ColumnAttribute("ALARM_NUMBER")]
			private System.Nullable<System.Int16> _alarmNumber;
			
			/// <summary>
			/// Backing field for the AlarmTypeOther property.
			/// </summary>
			[global::Mindscape.LightSpeed.ColumnAttribute("ALARM_TYPE_OTHER")]
			[global::Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
			private System.String _alarmTypeOther;
			
			/// <summary>
			/// Backing field for the AlarmLocation property.
			/// </summary>
            [global::Mindscape.LightSpeed.ColumnAttribute("ALARM_LOCATION")]
            [global::Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
			private System.String _alarmLocation;
			
			/// <summary>
			/// Backing field for the AlarmNotificationTime property.
			/// </summary>
			[global::Mindscape.LightSpeed.ColumnAttribute("ALARM_NOTIFICATION_TIME")]
			private System.Nullable<System.DateTime> _alarmNotificationTime;
			
			/// <summary>
			/// Backing field for the NumberOfComplaints property.
			/// </summary>
            [global::Mindscape.LightSpeed.Validation.ValidateLength(0, 3)]
			[global::Mindscape.LightSpeed.ColumnAttribute("NUMBER_OF_COMPLAINTS")]
			private System.String _numberOfComplaints;
			
			/// <summary>
			/// Backing field for the OtherComment property.
			/// </summary>
			[global::Mindscape.LightSpeed.ColumnAttribute("OTHER_COMMENT")]
			[global::Mindscape.LightSpeed.Validation.ValidateLength(0, 4000)]
			private System.String _otherComment;
			
			/// <summary>
			/// Backing field for the AlarmTypeId property.
			/// </summary>
			[global::Mindscape.LightSpeed.ColumnAttribute("ALARM_TYPE_ID")]
			private System.Nullable<System.Int32> _alarmTypeId;
			
			/// <summary>
			/// Backing field for the DrillId property.
			/// </summary>
			[global::Mindscape.LightSpeed.ColumnAttribute("DRILL_ID")]
			private System.Int32 _drillId;

			#endregion
			
			#region Public properties
			
			/// <summary>
			/// Gets the related PritavikCcsDrillComplain objects.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public EntityCollection<PritavikCcsDrillComplain> PritavikCcsDrillComplains
			{
				// Complaints are linked through PritavikCcsDrillComplain.CcsDrill and loaded lazily
				// through LightSpeed.
				get { return this.Get(this._pritavikCcsDrillComplains); }
			}
			
			/// <summary>
			/// Gets or sets the related PritavikAlarmType entity.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public PritavikAlarmType AlarmType
			{
				// AlarmTypeId is nullable, so this association is optional. AlarmTypeOther holds
				// free text of up to 100 characters.
				get { return this.Get(this._alarmType); }
				set { this.Set(this._alarmType, value); }
			}
			
			/// <summary>
			/// Gets or sets the related PritavikDrill entity.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public PritavikDrill Drill
			{
				get { return this.Get(this._drill); }
				set { this.Set(this._drill, value); }
			}
			
			/// <summary>
			/// Gets or sets the value of the AlarmNumber property.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public System.Nullable<System.Int16> AlarmNumber
			{
				get { return this.Get(ref this._alarmNumber, "AlarmNumber"); }
				set { this.Set(ref this._alarmNumber, value, "AlarmNumber"); }
			}
			
			/// <summary>
			/// Gets or sets the value of the AlarmTypeOther property.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public System.String AlarmTypeOther
			{
				get { return this.Get(ref this._alarmTypeOther, "AlarmTypeOther"); }
				set { this.Set(ref this._alarmTypeOther, value, "AlarmTypeOther"); }
			}
			
			/// <summary>
			/// Gets or sets the value of the AlarmLocation property.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public System.String AlarmLocation
			{
				get { return this.Get(ref this._alarmLocation, "AlarmLocation"); }
				set { this.Set(ref this._alarmLocation, value, "AlarmLocation"); }
			}
			
			/// <summary>
			/// Gets or sets the value of the AlarmNotificationTime property.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public System.Nullable<System.DateTime> AlarmNotificationTime
			{
				get { return this.Get(ref this._alarmNotificationTime, "AlarmNotificationTime"); }
				set { this.Set(ref this._alarmNotificationTime, value, "AlarmNotificationTime"); }
			}
			
			/// <summary>
			/// Gets or sets the value of the NumberOfComplaints property.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public System.String NumberOfComplaints
			{
				// Held as a string and capped at 3 characters by validation, so "999" is the
				// largest all-digit value that passes. Nothing here checks that the text is
				// numeric.
				get { return this.Get(ref this._numberOfComplaints, "NumberOfComplaints"); }
				set { this.Set(ref this._numberOfComplaints, value, "NumberOfComplaints"); }
			}
			
			/// <summary>
			/// Gets or sets the value of the OtherComment property.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public System.String OtherComment
			{
				// Capped at 4000 characters by validation.
				get { return this.Get(ref this._otherComment, "OtherComment"); }
				set { this.Set(ref this._otherComment, value, "OtherComment"); }
			}
			
			/// <summary>
			/// Gets or sets the value of the AlarmTypeId property.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			public System.Nullable<System.Int32> AlarmTypeId
			{
				get { return this.Get(ref this._alarmTypeId, "AlarmTypeId"); }
				set { this.Set(ref this._alarmTypeId, value, "AlarmTypeId"); }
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

      /// <summary>
      /// Runs before LightSpeed's own validation, so the notification time is normalized before
      /// validation and saving.
      /// </summary>
      protected override void OnValidating(CancelEventArgs e)
      {
        // The local copy is used only for the null test; the reset below reads the property again.
        var alarmNotificationTime = AlarmNotificationTime;
        if (alarmNotificationTime != null)
        {
          // Keeps hour, minute and second on the base date 1900-01-01 and drops fractional
          // seconds. For example, 08:15:42.9 on any day becomes 1900-01-01 08:15:42.
          AlarmNotificationTime = new DateTime(1900, 1, 1, AlarmNotificationTime.Value.Hour, AlarmNotificationTime.Value.Minute, AlarmNotificationTime.Value.Second);
        }
        // Must come after the reset so that the stored value is the normalized one.
        base.OnValidating(e);
      }

		}

	#pragma warning restore 1591
}
