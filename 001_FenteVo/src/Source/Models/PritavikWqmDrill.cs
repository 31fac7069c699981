namespace FenteVo.Source.Models
{
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Validation;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <summary>
    /// There are no comments for PritavikWqmDrill in the schema.
    /// </summary>
    [Table("PRITAVIK_WQM_DRILL", IdColumnName="WQM_DRILL_ID")]
    [Serializable()]
    [DataObject()]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    public class PritavikWqmDrill : Entity<int>
    {
        public const string ParametersField = "Parameters";
        public const string AlarmNumberField = "AlarmNumber";
        public const string AlarmDetectionTimeField = "AlarmDetectionTime";
        public const string LocationField = "Location";
        public const string WqmStationField = "WqmStation";
        public const string DrillIdField = "DrillId";
        
        [Transient()]
        private string parameters;
        
        /// <summary>
        /// There are no comments for Parameters in the schema.
        /// </summary>
        public string Parameters
        {
            get
            {
                return this.parameters;
            }
            set
            {
                this.parameters = value;
                this.OnPropertyChanged("Parameters");
            }
        }
        
        [Column("ALARM_NUMBER")]
        private System.Nullable<short> _alarmNumber;
        
        [Column("ALARM_DETECTION_TIME")]
        private System.Nullable<System.DateTime> _alarmDetectionTime;
        
        [ValidateLength(0, 100)]
        [Column("LOCATION")]
        private string _location;
        
        [ValidateLength(0, 100)]
        [Column("WQM_STATION")]
        private string _wqmStation;
        
        [Column("DRILL_ID")]
        private int _drillId;
        
        [ReverseAssociation("WqmDrill")]
        private readonly EntityCollection<PritavikWqmDrillAlarmParameter> _pritavikWqmDrillAlarmParameters = new EntityCollection<PritavikWqmDrillAlarmParameter>();
        
        /// <summary>
        /// There are no comments for PritavikWqmDrillAlarmParameters in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikWqmDrillAlarmParameter> PritavikWqmDrillAlarmParameters
        {
            get
            {
                return this.Get<PritavikWqmDrillAlarmParameter>(this._pritavikWqmDrillAlarmParameters);
            }
        }
        
        [ReverseAssociation("PritavikWqmDrills")]
        private readonly EntityHolder<PritavikDrill> _drill = new EntityHolder<PritavikDrill>();
        
        /// <summary>
        /// There are no comments for Drill in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public PritavikDrill Drill
        {
            get
            {
                return this.Get<PritavikDrill>(this._drill);
            }
            set
            {
                this.Set<PritavikDrill>(this._drill, value);
            }
        }
        
        /// <summary>
        /// There are no comments for AlarmNumber in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public System.Nullable<short> AlarmNumber
        {
            get
            {
                return this.Get(ref this._alarmNumber, "AlarmNumber");
            }
            set
            {
                this.Set(ref this._alarmNumber, value, "AlarmNumber");
            }
        }
        
        /// <summary>
        /// There are no comments for AlarmDetectionTime in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public System.Nullable<System.DateTime> AlarmDetectionTime
        {
            get
            {
                return this.Get(ref this._alarmDetectionTime, "AlarmDetectionTime");
            }
            set
            {
                this.Set(ref this._alarmDetectionTime, value, "AlarmDetectionTime");
            }
        }
        
        /// <summary>
        /// There are no comments for Location in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string Location
        {
            get
            {
                return this.Get(ref this._location, "Location");
            }
            set
            {
                this.Set(ref this._location, value, "Location");
            }
        }
        
        /// <summary>
        /// There are no comments for WqmStation in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string WqmStation
        {
            get
            {
                return this.Get(ref this._wqmStation, "WqmStation");
            }
            set
            {
                this.Set(ref this._wqmStation, value, "WqmStation");
            }
        }
        
        /// <summary>
        /// There are no comments for DrillId in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public int DrillId
        {
            get
            {
                return this.Get(ref this._drillId, "DrillId");
            }
            set
            {
                this.Set(ref this._drillId, value, "DrillId");
            }
        }
    }
}
