namespace FenteVo.Source.Models
{
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Validation;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <summary>
    /// There are no comments for PritavikWqmDrillAlarmParameter in the schema.
    /// </summary>
    [Table("PRITAVIK_WQM_DRILL_ALARM_PARAMETER", IdColumnName="WQM_DRILL_ALARM_PARAMETER_ID")]
    [Serializable()]
    [DataObject()]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    public class PritavikWqmDrillAlarmParameter : Entity<int>
    {
        public const string AlarmParameterIdField = "AlarmParameterId";
        public const string AlarmParameterOtherField = "AlarmParameterOther";
        public const string WqmDrillIdField = "WqmDrillId";
        
        [Column("ALARM_PARAMETER_ID")]
        private int _alarmParameterId;
        
        [ValidateLength(0, 100)]
        [Column("ALARM_PARAMETER_OTHER")]
        private string _alarmParameterOther;
        
        [Column("WQM_DRILL_ID")]
        private int _wqmDrillId;
        
        [ReverseAssociation("PritavikWqmDrillAlarmParameters")]
        private readonly EntityHolder<PritavikAlarmParameter> _alarmParameter = new EntityHolder<PritavikAlarmParameter>();
        
        /// <summary>
        /// There are no comments for AlarmParameter in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public PritavikAlarmParameter AlarmParameter
        {
            get
            {
                return this.Get<PritavikAlarmParameter>(this._alarmParameter);
            }
            set
            {
                this.Set<PritavikAlarmParameter>(this._alarmParameter, value);
            }
        }
        
        [ReverseAssociation("PritavikWqmDrillAlarmParameters")]
        private readonly EntityHolder<PritavikWqmDrill> _wqmDrill = new EntityHolder<PritavikWqmDrill>();
        
        /// <summary>
        /// There are no comments for WqmDrill in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public PritavikWqmDrill WqmDrill
        {
            get
            {
                return this.Get<PritavikWqmDrill>(this._wqmDrill);
            }
            set
            {
                this.Set<PritavikWqmDrill>(this._wqmDrill, value);
            }
        }
        
        /// <summary>
        /// There are no comments for AlarmParameterId in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public int AlarmParameterId
        {
            get
            {
                return this.Get(ref this._alarmParameterId, "AlarmParameterId");
            }
            set
            {
                this.Set(ref this._alarmParameterId, value, "AlarmParameterId");
            }
        }
        
        /// <summary>
        /// There are no comments for AlarmParameterOther in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string AlarmParameterOther
        {
            get
            {
                return this.Get(ref this._alarmParameterOther, "AlarmParameterOther");
            }
            set
            {
                this.Set(ref this._alarmParameterOther, value, "AlarmParameterOther");
            }
        }
        
        /// <summary>
        /// There are no comments for WqmDrillId in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public int WqmDrillId
        {
            get
            {
                return this.Get(ref this._wqmDrillId, "WqmDrillId");
            }
            set
            {
                this.Set(ref this._wqmDrillId, value, "WqmDrillId");
            }
        }
    }
}
