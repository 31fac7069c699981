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
    /// There are no comments for PritavikTtxCmCcsDetailComplain in the schema.
    /// </summary>
    [Table("PRITAVIK_TTX_CM_CCS_DETAIL_COMPLAIN", IdColumnName="TTX_CM_CCS_DETAIL_COMPLAIN_ID")]
    [Serializable()]
    [DataObject()]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    public class PritavikTtxCmCcsDetailComplain : Entity<int>
    {
        public const string ComplainNumberField = "ComplainNumber";
        public const string ProblemField = "Problem";
        public const string LocationField = "Location";
        public const string TimeField = "Time";
        public const string TtxCmCcsDetailIdField = "TtxCmCcsDetailId";
        
        [Column("COMPLAIN_NUMBER")]
        private System.Nullable<short> _complainNumber;
        
        [ValidateLength(0, 500)]
        private string _problem;
        
        [ValidateLength(0, 100)]
        private string _location;
        
        private System.Nullable<System.DateTime> _time;
        
        [Column("TTX_CM_CCS_DETAIL_ID")]
        private int _ttxCmCcsDetailId;
        
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            if (this.Time != null)
            {
            	this.Time = new DateTime(1900, 1, 1, this.Time.Value.Hour, this.Time.Value.Minute, this.Time.Value.Second);
            }
            
        	base.OnValidating(e);
        }
        
        [ReverseAssociation("PritavikTtxCmCcsDetailComplains")]
        private readonly EntityHolder<PritavikTtxCmCcsDetail> _ttxCmCcsDetail = new EntityHolder<PritavikTtxCmCcsDetail>();
        
        /// <summary>
        /// There are no comments for TtxCmCcsDetail in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public PritavikTtxCmCcsDetail TtxCmCcsDetail
        {
            get
            {
                return this.Get<PritavikTtxCmCcsDetail>(this._ttxCmCcsDetail);
            }
            set
            {
                this.Set<PritavikTtxCmCcsDetail>(this._ttxCmCcsDetail, value);
            }
        }
        
        /// <summary>
        /// There are no comments for ComplainNumber in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public System.Nullable<short> ComplainNumber
        {
            get
            {
                return this.Get(ref this._complainNumber, "ComplainNumber");
            }
            set
            {
                this.Set(ref this._complainNumber, value, "ComplainNumber");
            }
        }
        
        /// <summary>
        /// There are no comments for Problem in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string Problem
        {
            get
            {
                return this.Get(ref this._problem, "Problem");
            }
            set
            {
                this.Set(ref this._problem, value, "Problem");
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
        /// There are no comments for TtxCmCcsDetailId in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public int TtxCmCcsDetailId
        {
            get
            {
                return this.Get(ref this._ttxCmCcsDetailId, "TtxCmCcsDetailId");
            }
            set
            {
                this.Set(ref this._ttxCmCcsDetailId, value, "TtxCmCcsDetailId");
            }
        }
    }
}
