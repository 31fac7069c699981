namespace FenteVo.Source.Models
{
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Validation;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <summary>
    /// There are no comments for PritavikPhsToxidromeEventDetection in the schema.
    /// </summary>
    [Table("PRITAVIK_PHS_TOXIDROME_EVENT_DETECTION", IdColumnName="PHS_TOXIDROME_EVENT_DETECTION_ID")]
    [Serializable()]
    [DataObject()]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    public class PritavikPhsToxidromeEventDetection : Entity<int>
    {
        public const string EventDetectionSystemIdField = "EventDetectionSystemId";
        public const string ToxidromeIdField = "ToxidromeId";
        
        [Column("EVENT_DETECTION_SYSTEM_ID")]
        private int _eventDetectionSystemId;
        
        [Column("TOXIDROME_ID")]
        private int _toxidromeId;
        
        [ReverseAssociation("PritavikPhsToxidromeEventDetections")]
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
        
        [ReverseAssociation("PritavikPhsToxidromeEventDetections")]
        private readonly EntityHolder<PritavikPhsToxidrome> _toxidrome = new EntityHolder<PritavikPhsToxidrome>();
        
        /// <summary>
        /// There are no comments for Toxidrome in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public PritavikPhsToxidrome Toxidrome
        {
            get
            {
                return this.Get<PritavikPhsToxidrome>(this._toxidrome);
            }
            set
            {
                this.Set<PritavikPhsToxidrome>(this._toxidrome, value);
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
        /// There are no comments for ToxidromeId in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public int ToxidromeId
        {
            get
            {
                return this.Get(ref this._toxidromeId, "ToxidromeId");
            }
            set
            {
                this.Set(ref this._toxidromeId, value, "ToxidromeId");
            }
        }
    }
}
