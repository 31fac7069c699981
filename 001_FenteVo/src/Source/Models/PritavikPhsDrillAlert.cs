namespace FenteVo.Source.Models
{
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Validation;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <summary>
    /// There are no comments for PritavikPhsDrillAlert in the schema.
    /// </summary>
    [Table("PRITAVIK_PHS_DRILL_ALERT", IdColumnName="PHS_DRILL_ALERT_ID")]
    [Serializable()]
    [DataObject()]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    public class PritavikPhsDrillAlert : Entity<int>
    {
        public const string NextNumberField = "NextNumber";
        public const string AlertNumberField = "AlertNumber";
        public const string AlertLocationField = "AlertLocation";
        public const string AlertTimeField = "AlertTime";
        public const string NumberOfCasesField = "NumberOfCases";
        public const string EventDetectionSystemIdField = "EventDetectionSystemId";
        public const string DrillIdField = "DrillId";
        
        [Transient()]
        private int nextNumber;
        
        /// <summary>
        /// There are no comments for NextNumber in the schema.
        /// </summary>
        public int NextNumber
        {
            get
            {
                return this.nextNumber;
            }
            set
            {
                this.nextNumber = value;
                this.OnPropertyChanged("NextNumber");
            }
        }
        
        [Column("ALERT_NUMBER")]
        private System.Nullable<short> _alertNumber;
        
        [ValidateLength(0, 100)]
        [Column("ALERT_LOCATION")]
        private string _alertLocation;
        
        [Column("ALERT_TIME")]
        private System.Nullable<System.DateTime> _alertTime;
        
        [Column("NUMBER_OF_CASES")]
        private System.Nullable<short> _numberOfCases;
        
        [Column("EVENT_DETECTION_SYSTEM_ID")]
        private int _eventDetectionSystemId;
        
        [Column("DRILL_ID")]
        private int _drillId;
        
        [ReverseAssociation("PhsDrillAlert")]
        private readonly EntityCollection<PritavikPhsDrillComplain> _pritavikPhsDrillComplains = new EntityCollection<PritavikPhsDrillComplain>();
        
        /// <summary>
        /// There are no comments for PritavikPhsDrillComplains in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikPhsDrillComplain> PritavikPhsDrillComplains
        {
            get
            {
                return this.Get<PritavikPhsDrillComplain>(this._pritavikPhsDrillComplains);
            }
        }
        
        [ReverseAssociation("PritavikPhsDrillAlerts")]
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
        
        [ReverseAssociation("PritavikPhsDrillAlerts")]
        private readonly EntityHolder<PritavikPhsEventDetectionSystem> _eventDetectionSystem = new EntityHolder<PritavikPhsEventDetectionSystem>();
        
        /// <summary>
        /// There are no comments for EventDetectionSystem in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public PritavikPhsEventDetectionSystem EventDetectionSystem
        {
            get
            {
                return this.Get<PritavikPhsEventDetectionSystem>(this._eventDetectionSystem);
            }
            set
            {
                this.Set<PritavikPhsEventDetectionSystem>(this._eventDetectionSystem, value);
            }
        }
        
        /// <summary>
        /// There are no comments for AlertNumber in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public System.Nullable<short> AlertNumber
        {
            get
            {
                return this.Get(ref this._alertNumber, "AlertNumber");
            }
            set
            {
                this.Set(ref this._alertNumber, value, "AlertNumber");
            }
        }
        
        /// <summary>
        /// There are no comments for AlertLocation in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string AlertLocation
        {
            get
            {
                return this.Get(ref this._alertLocation, "AlertLocation");
            }
            set
            {
                this.Set(ref this._alertLocation, value, "AlertLocation");
            }
        }
        
        /// <summary>
        /// There are no comments for AlertTime in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public System.Nullable<System.DateTime> AlertTime
        {
            get
            {
                return this.Get(ref this._alertTime, "AlertTime");
            }
            set
            {
                this.Set(ref this._alertTime, value, "AlertTime");
            }
        }
        
        /// <summary>
        /// There are no comments for NumberOfCases in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public System.Nullable<short> NumberOfCases
        {
            get
            {
                return this.Get(ref this._numberOfCases, "NumberOfCases");
            }
            set
            {
                this.Set(ref this._numberOfCases, value, "NumberOfCases");
            }
        }
        
        /// <summary>
        /// There are no comments for EventDetectionSystemId in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public int EventDetectionSystemId
        {
            get
            {
                return this.Get(ref this._eventDetectionSystemId, "EventDetectionSystemId");
            }
            set
            {
                this.Set(ref this._eventDetectionSystemId, value, "EventDetectionSystemId");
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
