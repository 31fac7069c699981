namespace FenteVo.Source.Models
{
    [System.CodeDom.Compiler.GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    [System.Serializable()]
    [Mindscape.LightSpeed.Table("PRITAVIK_TTX_CM_WQM_WATER_QUALITY_PARAMETER", IdColumnName="TTX_CM_WQM_WATER_QUALITY_PARAMETER_ID")]
    [System.ComponentModel.DataObjectAttribute(true)]
    public class PritavikTtxCmWqmWaterQualityParameter : Mindscape.LightSpeed.Entity<int>
    {
        
        #region Private fields
        
        [Mindscape.LightSpeed.Column("WATER_QUALITY_PARAMETER_OTHER")]
        [Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
        private string _waterQualityParameterOther;
        public const string WaterQualityParameterOtherField = "WaterQualityParameterOther";
        [Mindscape.LightSpeed.Column("WQM_WATER_QUALITY_PARAMETER_ID")]
        private int _wqmWaterQualityParameterId;
        public const string WqmWaterQualityParameterIdField = "WqmWaterQualityParameterId";
        [Mindscape.LightSpeed.Column("TTX_CM_WQM_DETAIL_ID")]
        private int _ttxCmWqmDetailId;
        public const string TtxCmWqmDetailIdField = "TtxCmWqmDetailId";

		#endregion

		#region Public Properties
		
		[Mindscape.LightSpeed.ReverseAssociation("PritavikTtxCmWqmWaterQualityParameters")]
        private readonly Mindscape.LightSpeed.EntityHolder<PritavikWqmWaterQualityParameter> _wqmWaterQualityParameter = new Mindscape.LightSpeed.EntityHolder<PritavikWqmWaterQualityParameter>();
        [System.Diagnostics.DebuggerNonUserCode()]
        public PritavikWqmWaterQualityParameter WqmWaterQualityParameter
        {
            get
            {
                return base.Get<PritavikWqmWaterQualityParameter>(this._wqmWaterQualityParameter);
            }
            set
            {
                base.Set<PritavikWqmWaterQualityParameter>(this._wqmWaterQualityParameter, value);
            }
        }
        
        [Mindscape.LightSpeed.ReverseAssociation("PritavikTtxCmWqmWaterQualityParameters")]
        private readonly Mindscape.LightSpeed.EntityHolder<PritavikTtxCmWqmDetail> _ttxCmWqmDetail = new Mindscape.LightSpeed.EntityHolder<PritavikTtxCmWqmDetail>();
        [System.Diagnostics.DebuggerNonUserCode()]
        public PritavikTtxCmWqmDetail TtxCmWqmDetail
        {
            get
            {
                return base.Get<PritavikTtxCmWqmDetail>(this._ttxCmWqmDetail);
            }
            set
            {
                base.Set<PritavikTtxCmWqmDetail>(this._ttxCmWqmDetail, value);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public string WaterQualityParameterOther
        {
            get
            {
                return base.Get(ref this._waterQualityParameterOther, WaterQualityParameterOtherField);
            }
            set
            {
                base.Set(ref this._waterQualityParameterOther, value, WaterQualityParameterOtherField);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public int WqmWaterQualityParameterId
        {
            get
            {
                return base.Get(ref this._wqmWaterQualityParameterId, WqmWaterQualityParameterIdField);
            }
            set
            {
                base.Set(ref this._wqmWaterQualityParameterId, value, WqmWaterQualityParameterIdField);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public int TtxCmWqmDetailId
        {
            get
            {
                return base.Get(ref this._ttxCmWqmDetailId, TtxCmWqmDetailIdField);
            }
            set
            {
                base.Set(ref this._ttxCmWqmDetailId, value, TtxCmWqmDetailIdField);
            }
        }
		#endregion
        
        #region Constructors
        public PritavikTtxCmWqmWaterQualityParameter()
        {
        }
        #endregion
    }
}
