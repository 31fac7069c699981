namespace FenteVo.Source.Models
{
    [System.CodeDom.Compiler.GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    [System.Serializable()]
    [Mindscape.LightSpeed.Table("PRITAVIK_TTX_CM_SCE_DETAIL", IdColumnName="TTX_CM_SCE_DETAIL_ID")]
    [System.ComponentModel.DataObjectAttribute(true)]
    public class PritavikTtxCmSceDetail : Mindscape.LightSpeed.Entity<int>
    {
        #region Private fields
        
        [Mindscape.LightSpeed.Column("ALERT_NUMBER")]
        private short _alertNumber;
        public const string AlertNumberField = "AlertNumber";
        [Mindscape.LightSpeed.Column("ALERT_TIME")]
        private System.Nullable<System.DateTime> _alertTime;
        public const string AlertTimeField = "AlertTime";
        [Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
        [Mindscape.LightSpeed.Column("SC_EVIDENCE_OTHER")]
        private string _scEvidenceOther;
        public const string ScEvidenceOtherField = "ScEvidenceOther";
        [Mindscape.LightSpeed.Column("SC_EVIDENCE_TYPE")]
        [Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
        private string _scEvidenceType;
        public const string ScEvidenceTypeField = "ScEvidenceType";
        [Mindscape.LightSpeed.Column("SC_ANOMALY_DETECTED")]
        [Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
        private string _scAnomalyDetected;
        public const string ScAnomalyDetectedField = "ScAnomalyDetected";
        [Mindscape.LightSpeed.Column("TTX_CM_ID")]
        private int _ttxCmId;
        public const string TtxCmIdField = "TtxCmId";
        [Mindscape.LightSpeed.Column("TTX_EVIDENCE_ID")]
        private System.Nullable<int> _ttxEvidenceId;
        public const string TtxEvidenceIdField = "TtxEvidenceId";

		#endregion

		#region Public Properties
		
		[Mindscape.LightSpeed.ReverseAssociation("PritavikTtxCmSceDetails")]
        private readonly Mindscape.LightSpeed.EntityHolder<PritavikTtxCm> _ttxCm = new Mindscape.LightSpeed.EntityHolder<PritavikTtxCm>();
        [System.Diagnostics.DebuggerNonUserCode()]
        public PritavikTtxCm TtxCm
        {
            get
            {
                return base.Get<PritavikTtxCm>(this._ttxCm);
            }
            set
            {
                base.Set<PritavikTtxCm>(this._ttxCm, value);
            }
        }
        
        [Mindscape.LightSpeed.ReverseAssociation("PritavikTtxCmSceDetails")]
        private readonly Mindscape.LightSpeed.EntityHolder<PritavikTtxEvidence> _ttxEvidence = new Mindscape.LightSpeed.EntityHolder<PritavikTtxEvidence>();
        [System.Diagnostics.DebuggerNonUserCode()]
        public PritavikTtxEvidence TtxEvidence
        {
            get
            {
                return base.Get<PritavikTtxEvidence>(this._ttxEvidence);
            }
            set
            {
                base.Set<PritavikTtxEvidence>(this._ttxEvidence, value);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public short AlertNumber
        {
            get
            {
                return base.Get(ref this._alertNumber, AlertNumberField);
            }
            set
            {
                base.Set(ref this._alertNumber, value, AlertNumberField);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public System.Nullable<System.DateTime> AlertTime
        {
            get
            {
                return base.Get(ref this._alertTime, AlertTimeField);
            }
            set
            {
                base.Set(ref this._alertTime, value, AlertTimeField);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public string ScEvidenceOther
        {
            get
            {
                return base.Get(ref this._scEvidenceOther, ScEvidenceOtherField);
            }
            set
            {
                base.Set(ref this._scEvidenceOther, value, ScEvidenceOtherField);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public string ScEvidenceType
        {
            get
            {
                return base.Get(ref this._scEvidenceType, ScEvidenceTypeField);
            }
            set
            {
                base.Set(ref this._scEvidenceType, value, ScEvidenceTypeField);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public string ScAnomalyDetected
        {
            get
            {
                return base.Get(ref this._scAnomalyDetected, ScAnomalyDetectedField);
            }
            set
            {
                base.Set(ref this._scAnomalyDetected, value, ScAnomalyDetectedField);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public int TtxCmId
        {
            get
            {
                return base.Get(ref this._ttxCmId, TtxCmIdField);
            }
            set
            {
                base.Set(ref this._ttxCmId, value, TtxCmIdField);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public System.Nullable<int> TtxEvidenceId
        {
            get
            {
                return base.Get(ref this._ttxEvidenceId, TtxEvidenceIdField);
            }
            set
            {
                base.Set(ref this._ttxEvidenceId, value, TtxEvidenceIdField);
            }
        }
		#endregion
        
        #region Constructors
        public PritavikTtxCmSceDetail()
        {
        }
        #endregion
    }
}
