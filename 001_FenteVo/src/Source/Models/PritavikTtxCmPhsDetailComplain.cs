namespace FenteVo.Source.Models
{
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Querying;
    using Mindscape.LightSpeed.Validation;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <summary>
    /// There are no comments for PritavikTtxCmPhsDetailComplain in the schema.
    /// </summary>
    [Table("PRITAVIK_TTX_CM_PHS_DETAIL_COMPLAIN", IdColumnName="TTX_CM_PHS_DETAIL_COMPLAIN_ID")]
    [Serializable()]
    [DataObject()]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    public class PritavikTtxCmPhsDetailComplain : Entity<int>
    {
        public const string CaseNumberField = "CaseNumber";
        public const string SymptomField = "Symptom";
        public const string LocationField = "Location";
        public const string TimeField = "Time";
        public const string TtxCmPhsDetailIdField = "TtxCmPhsDetailId";
        
        [Column("CASE_NUMBER")]
        private System.Nullable<short> _caseNumber;
        
        [ValidateLength(0, 500)]
        private string _symptom;
        
        [ValidateLength(0, 100)]
        private string _location;
        
        private System.Nullable<System.DateTime> _time;
        
        [Column("TTX_CM_PHS_DETAIL_ID")]
        private int _ttxCmPhsDetailId;
        
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            if (this.Time != null)
            {
            	this.Time = new DateTime(1900, 1, 1, this.Time.Value.Hour, this.Time.Value.Minute, this.Time.Value.Second);
            }
            
        	base.OnValidating(e);
        }
        
        [ReverseAssociation("PritavikTtxCmPhsDetailComplains")]
        private readonly EntityHolder<PritavikTtxCmPhsDetail> _ttxCmPhsDetail = new EntityHolder<PritavikTtxCmPhsDetail>();
        
        /// <summary>
        /// There are no comments for TtxCmPhsDetail in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public PritavikTtxCmPhsDetail TtxCmPhsDetail
        {
            get
            {
                return this.Get<PritavikTtxCmPhsDetail>(this._ttxCmPhsDetail);
            }
            set
            {
                this.Set<PritavikTtxCmPhsDetail>(this._ttxCmPhsDetail, value);
            }
        }
        
        /// <summary>
        /// There are no comments for CaseNumber in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public System.Nullable<short> CaseNumber
        {
            get
            {
                return this.Get(ref this._caseNumber, "CaseNumber");
            }
            set
            {
                this.Set(ref this._caseNumber, value, "CaseNumber");
            }
        }
        
        /// <summary>
        /// There are no comments for Symptom in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string Symptom
        {
            get
            {
                return this.Get(ref this._symptom, "Symptom");
            }
            set
            {
                this.Set(ref this._symptom, value, "Symptom");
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
        /// There are no comments for Time in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public System.Nullable<System.DateTime> Time
        {
            get
            {
                return this.Get(ref this._time, "Time");
            }
            set
            {
                this.Set(ref this._time, value, "Time");
            }
        }
        
        /// <summary>
        /// There are no comments for TtxCmPhsDetailId in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public int TtxCmPhsDetailId
        {
            get
            {
                return this.Get(ref this._ttxCmPhsDetailId, "TtxCmPhsDetailId");
            }
            set
            {
                this.Set(ref this._ttxCmPhsDetailId, value, "TtxCmPhsDetailId");
            }
        }
    }
}
