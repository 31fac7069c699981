using System;
using Mindscape.LightSpeed;
using System.CodeDom.Compiler;
using Mindscape.LightSpeed.Validation;
using System.ComponentModel;
using System.Diagnostics;

namespace FenteVo.Source.Models
{
    [Serializable]
[GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    [DataObject]
    [Table("PRITAVIK_TTX_PHS_DETAIL_COMPLAIN", IdColumnName = "TTX_PHS_DETAIL_COMPLAIN_ID")]
    public class PritavikTtxPhsDetailComplain : Entity<System.Int32>
    {
        public PritavikTtxPhsDetailComplain()
        {
        }
        protected override void OnValidating(CancelEventArgs e)
        {
            if (Time.HasValue)
                Time = new DateTime(1900, 1, 1, Time.Value.Hour, Time.Value.Minute, Time.Value.Second);
            base.OnValidating(e);
        }
        #region Associations

        [DebuggerNonUserCode]
        public PritavikTtxPhsDetail TtxPhsDetail
        {
            get
            {
                return this.Get(this._ttxPhsDetail);
            }
            set
            {
                this.Set(this._ttxPhsDetail, value);
            }
        }
        [ReverseAssociation("PritavikTtxPhsDetailComplains")]
        private readonly EntityHolder<PritavikTtxPhsDetail> _ttxPhsDetail = new EntityHolder<PritavikTtxPhsDetail>();

        #endregion
        #region Properties

        [Column("CASE_NUMBER")]
        private System.Int16 _caseNumber;
        [DebuggerNonUserCode]
        public System.Int16 CaseNumber
        {
            get
            {
                return this.Get(ref this._caseNumber, CaseNumberField);
            }
            set
            {
                this.Set(ref this._caseNumber, value, CaseNumberField);
            }
        }
        [ValidateLength(0, 500)]
        private System.String _symptom;
        [DebuggerNonUserCode]
        public System.String Symptom
        {
            get
            {
                return this.Get(ref this._symptom, SymptomField);
            }
            set
            {
                this.Set(ref this._symptom, value, SymptomField);
            }
        }
        [ValidateLength(0, 100)]
        private System.String _location;
        [DebuggerNonUserCode]
        public System.String Location
        {
            get
            {
                return this.Get(ref this._location, LocationField);
            }
            set
            {
                this.Set(ref this._location, value, LocationField);
            }
        }
        private System.Nullable<System.DateTime> _time;
        [DebuggerNonUserCode]
        public System.Nullable<System.DateTime> Time
        {
            get
            {
                return this.Get(ref this._time, TimeField);
            }
            set
            {
                this.Set(ref this._time, value, TimeField);
            }
        }
        [Column("TTX_PHS_DETAIL_ID")]
        private System.Int32 _ttxPhsDetailId;
        [DebuggerNonUserCode]
        public System.Int32 TtxPhsDetailId
        {
            get
            {
                return this.Get(ref this._ttxPhsDetailId, TtxPhsDetailIdField);
            }
            set
            {
                this.Set(ref this._ttxPhsDetailId, value, TtxPhsDetailIdField);
            }
        }

        #endregion
        #region Query Helpers

        /// <summary>
        /// Use for constructing query predicates with the CaseNumber property
        /// </summary>
        public const string CaseNumberField = "CaseNumber";
        /// <summary>
        /// Use for constructing query predicates with the Symptom property
        /// </summary>
        public const string SymptomField = "Symptom";
        /// <summary>
        /// Use for constructing query predicates with the Location property
        /// </summary>
        public const string LocationField = "Location";
        /// <summary>
        /// Use for constructing query predicates with the Time property
        /// </summary>
        public const string TimeField = "Time";
        /// <summary>
        /// Use for constructing query predicates with the TtxPhsDetailId property
        /// </summary>
        public const string TtxPhsDetailIdField = "TtxPhsDetailId";
        
        #endregion
    }
}
