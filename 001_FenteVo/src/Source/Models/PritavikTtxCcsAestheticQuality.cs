namespace FenteVo.Source.Models
{
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Validation;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <summary>
    /// There are no comments for PritavikTtxCcsAestheticQuality in the schema.
    /// </summary>
    [Table("PRITAVIK_TTX_CCS_AESTHETIC_QUALITY", IdColumnName="TTX_CCS_AESTHETIC_QUALITY_ID")]
    [Serializable()]
    [DataObject()]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    public class PritavikTtxCcsAestheticQuality : Entity<int>
    {
        public const string AestheticQualityIdField = "AestheticQualityId";
        public const string OtherField = "Other";
        public const string TtxCcsIdField = "TtxCcsId";
        
        [Column("AESTHETIC_QUALITY_ID")]
        private System.Nullable<int> _aestheticQualityId;
        
        [ValidateLength(0, 100)]
        [Column("OTHER")]
        private string _other;
        
        [Column("TTX_CCS_ID")]
        private int _ttxCcsId;
        
        [ReverseAssociation("PritavikTtxCcsAestheticQualities")]
        private readonly EntityHolder<PritavikAestheticQuality> _aestheticQuality = new EntityHolder<PritavikAestheticQuality>();
        
        /// <summary>
        /// There are no comments for AestheticQuality in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public PritavikAestheticQuality AestheticQuality
        {
            get
            {
                return this.Get<PritavikAestheticQuality>(this._aestheticQuality);
            }
            set
            {
                this.Set<PritavikAestheticQuality>(this._aestheticQuality, value);
            }
        }
        
        [ReverseAssociation("PritavikTtxCcsAestheticQualities")]
        private readonly EntityHolder<PritavikTtxCcs> _ttxCcs = new EntityHolder<PritavikTtxCcs>();
        
        /// <summary>
        /// There are no comments for TtxCcs in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public PritavikTtxCcs TtxCcs
        {
            get
            {
                return this.Get<PritavikTtxCcs>(this._ttxCcs);
            }
            set
            {
                this.Set<PritavikTtxCcs>(this._ttxCcs, value);
            }
        }
        
        /// <summary>
        /// There are no comments for AestheticQualityId in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public System.Nullable<int> AestheticQualityId
        {
            get
            {
                return this.Get(ref this._aestheticQualityId, "AestheticQualityId");
            }
            set
            {
                this.Set(ref this._aestheticQualityId, value, "AestheticQualityId");
            }
        }
        
        /// <summary>
        /// There are no comments for Other in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string Other
        {
            get
            {
                return this.Get(ref this._other, "Other");
            }
            set
            {
                this.Set(ref this._other, value, "Other");
            }
        }
        
        /// <summary>
        /// There are no comments for TtxCcsId in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public int TtxCcsId
        {
            get
            {
                return this.Get(ref this._ttxCcsId, "TtxCcsId");
            }
            set
            {
                this.Set(ref this._ttxCcsId, value, "TtxCcsId");
            }
        }
    }
}
