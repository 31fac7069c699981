/*
 * Maps a PRITAVIK_ESM_DRILL_DETAIL row to a LightSpeed entity whose scalar properties go through
 * the base Get and Set calls with their field-name constants. Three key ids back EntityHolder
 * associations: a required DrillId to PritavikDrill, and optional ids to PritavikAlarmTrigger and
 * PritavikTerminationPoint. Each holder names PritavikEsmDrillDetails as the back-collection on
 * its target. The one free-text field is limited to 100 characters.
 */
using System;
using System.Diagnostics;
using FluentValidation;
using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Linq;
using System.ComponentModel;

namespace FenteVo.Source.Models
{
	/// <summary>
	/// Entity for PRITAVIK_ESM_DRILL_DETAIL, keyed by ESM_DRILL_DETAIL_ID; further alarm-level data for
	/// a drill.
	/// </summary>
	[global::System.Serializable, global::System.CodeDom.Compiler.GeneratedCode("LightSpeedModelGenerator", "1.0.0.0"), global::System.ComponentModel.DataObject]
	[Table("PRITAVIK_ESM_DRILL_DETAIL", IdColumnName="ESM_DRILL_DETAIL_ID")]
	public class PritavikEsmDrillDetail : Entity<Int32>
	{
	    #region Fields and properties

		/// <summary>
		/// The value matches the property name and is the key Get and Set use for tracking and
		/// change events, as with the other constants here.
		/// </summary>
		public const string NumberOfAlarmsField = "NumberOfAlarms";
 
		[DebuggerNonUserCode]
		public Nullable<Int16> NumberOfAlarms
		{
			get { return Get(ref this._numberOfAlarms, PritavikEsmDrillDetail.NumberOfAlarmsField); }
			set { Set(ref this._numberOfAlarms, value, PritavikEsmDrillDetail.NumberOfAlarmsField); }
		}
        
        /// <summary>
        /// Nullable Int16, so the count may be null or range from -32768 to 32767; a negative value
        /// is not rejected by any attribute here.
        /// </summary>
        [global::Mindscape.LightSpeed.ColumnAttribute("NUMBER_OF_ALARMS")] private Nullable<Int16> _numberOfAlarms;


		public const string TerminationPointOtherField = "TerminationPointOther";
 
		[DebuggerNonUserCode]
		public string TerminationPointOther
		{
			get { return Get(ref this._terminationPointOther, PritavikEsmDrillDetail.TerminationPointOtherField); }
			set { Set(ref this._terminationPointOther, value, PritavikEsmDrillDetail.TerminationPointOtherField); }
		}
        
        /// <summary>
        /// Validation fails above 100 characters.
        /// </summary>
        [global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100), global::Mindscape.LightSpeed.ColumnAttribute("TERMINATION_POINT_OTHER")] private string _terminationPointOther;


		public const string AlarmTriggerIdField = "AlarmTriggerId";
 
		[DebuggerNonUserCode]
		public Nullable<Int32> AlarmTriggerId
		{
			get { return Get(ref this._alarmTriggerId, PritavikEsmDrillDetail.AlarmTriggerIdField); }
			set { Set(ref this._alarmTriggerId, value, PritavikEsmDrillDetail.AlarmTriggerIdField); }
		}
        
        /// <summary>
        /// Optional key behind the AlarmTrigger holder; null means no trigger is linked.
        /// </summary>
        [global::Mindscape.LightSpeed.ColumnAttribute("ALARM_TRIGGER_ID")] private Nullable<Int32> _alarmTriggerId;


		public const string DrillIdField = "DrillId";
 
		[DebuggerNonUserCode]
		public Int32 DrillId
		{
			get { return Get(ref this._drillId, PritavikEsmDrillDetail.DrillIdField); }
			set { Set(ref this._drillId, value, PritavikEsmDrillDetail.DrillIdField); }
		}
        
        /// <summary>
        /// Non-nullable, so each detail row must reference a parent PritavikDrill, while trigger and
        /// termination point may be null.
        /// </summary>
        [global::Mindscape.LightSpeed.ColumnAttribute("DRILL_ID")] private Int32 _drillId;


		public const string TerminationPointIdField = "TerminationPointId";
 
		[DebuggerNonUserCode]
		public Nullable<Int32> TerminationPointId
		{
			get { return Get(ref this._terminationPointId, PritavikEsmDrillDetail.TerminationPointIdField); }
			set { Set(ref this._terminationPointId, value, PritavikEsmDrillDetail.TerminationPointIdField); }
		}
        
        /// <summary>
        /// Optional key behind the TerminationPoint holder.
        /// </summary>
        [global::Mindscape.LightSpeed.ColumnAttribute("TERMINATION_POINT_ID")] private Nullable<Int32> _terminationPointId;


 
		[DebuggerNonUserCode]
		public PritavikAlarmTrigger AlarmTrigger
		{
			get { return Get(this._alarmTrigger); }
			set { Set(this._alarmTrigger, value); }
		}
        
        /// <summary>
        /// Pairs with the PritavikEsmDrillDetails collection on PritavikAlarmTrigger.
        /// </summary>
        [global::Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikEsmDrillDetails")] private readonly EntityHolder<PritavikAlarmTrigger> _alarmTrigger = new EntityHolder<PritavikAlarmTrigger>();


 
		[DebuggerNonUserCode]
		public PritavikDrill Drill
		{
			get { return Get(this._drill); }
			set { Set(this._drill, value); }
		}
        
        /// <summary>
        /// Pairs with the PritavikEsmDrillDetails collection on PritavikDrill and is backed by the
        /// required DrillId.
        /// </summary>
        [global::Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikEsmDrillDetails")] private readonly EntityHolder<PritavikDrill> _drill = new EntityHolder<PritavikDrill>();


 
		[DebuggerNonUserCode]
		public PritavikTerminationPoint TerminationPoint
		{
			get { return Get(this._terminationPoint); }
			set { Set(this._terminationPoint, value); }
		}
        
        /// <summary>
        /// Pairs with the PritavikEsmDrillDetails collection on PritavikTerminationPoint; keep both names in
        /// step.
        /// </summary>
        [global::Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikEsmDrillDetails")] private readonly EntityHolder<PritavikTerminationPoint> _terminationPoint = new EntityHolder<PritavikTerminationPoint>();

	    #endregion
	}
}
