namespace FenteVo.Source.Models
{
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Validation;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <summary>
    /// There are no comments for PritavikPhsTtxToxidromeEventDetection in the schema.
    /// </summary>
    [Table("PRITAVIK_PHS_TTX_TOXIDROME_EVENT_DETECTION", IdColumnName="PHS_TTX_TOXIDROME_EVENT_DETECTION_ID")]
    [Serializable()]
    [DataObject()]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    public class PritavikPhsTtxToxidromeEventDetection : Entity<int>
    {
        public const string ToxidromeIdField = "ToxidromeId";
        public const string PhsTtxEventDetectionSystemIdField = "PhsTtxEventDetectionSystemId";
        
        [Column("TOXIDROME_ID")]
        private int _toxidromeId;
        
        [Column("PHS_TTX_EVENT_DETECTION_SYSTEM_ID")]
        private int _phsTtxEventDetectionSystemId;
        
        [ReverseAssociation("PritavikPhsTtxToxidromeEventDetections")]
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
        
        [ReverseAssociation("PritavikPhsTtxToxidromeEventDetections")]
        private readonly EntityHolder<PritavikPhsTtxEventDetectionSystem> _phsTtxEventDetectionSystem = new EntityHolder<PritavikPhsTtxEventDetectionSystem>();
        
        /// <summary>
        /// There are no comments for PhsTtxEventDetectionSystem in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public PritavikPhsTtxEventDetectionSystem PhsTtxEventDetectionSystem
        {
            get
            {
                return this.Get<PritavikPhsTtxEventDetectionSystem>(this._phsTtxEventDetectionSystem);
            }
            set
            {
                this.Set<PritavikPhsTtxEventDetectionSystem>(this._phsTtxEventDetectionSystem, value);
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
        
        /// <summary>
        /// There are no comments for PhsTtxEventDetectionSystemId in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public int PhsTtxEventDetectionSystemId
        {
            get
            {
                return this.Get(ref this._phsTtxEventDetectionSystemId, "PhsTtxEventDetectionSystemId");
            }
            set
            {
                this.Set(ref this._phsTtxEventDetectionSystemId, value, "PhsTtxEventDetectionSystemId");
            }
        }
    }
}
