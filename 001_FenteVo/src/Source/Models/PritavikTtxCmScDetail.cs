namespace FenteVo.Source.Models
{
    [System.CodeDom.Compiler.GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    [System.Serializable()]
    [Mindscape.LightSpeed.Table("PRITAVIK_TTX_CM_SC_DETAIL", IdColumnName="TTX_CM_SC_DETAIL_ID")]
    [System.ComponentModel.DataObjectAttribute(true)]
    public class PritavikTtxCmScDetail : Mindscape.LightSpeed.Entity<int>
    {
        
        #region Private fields
        
        [Mindscape.LightSpeed.Column("SAMPLING_POINT_OTHER")]
        [Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
        private string _samplingPointOther;
        public const string SamplingPointOtherField = "SamplingPointOther";
        [Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
        private string _location;
        public const string LocationField = "Location";
        [Mindscape.LightSpeed.Column("FACILITY_TYPE")]
        [Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
        private string _facilityType;
        public const string FacilityTypeField = "FacilityType";
        [Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
        private string _station;
        public const string StationField = "Station";
        [Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
        [Mindscape.LightSpeed.Column("SITE_CHARACTERIZATION_OTHER")]
        private string _siteCharacterizationOther;
        public const string SiteCharacterizationOtherField = "SiteCharacterizationOther";
        [Mindscape.LightSpeed.Column("SAMPLING_POINT_ID")]
        private System.Nullable<int> _samplingPointId;
        public const string SamplingPointIdField = "SamplingPointId";
        [Mindscape.LightSpeed.Column("TTX_CM_COMPONENT_ALERT_ID")]
        private int _ttxCmComponentAlertId;
        public const string TtxCmComponentAlertIdField = "TtxCmComponentAlertId";

		#endregion

		#region Public Properties
		
		[Mindscape.LightSpeed.ReverseAssociation("PritavikTtxCmScDetails")]
        private readonly Mindscape.LightSpeed.EntityHolder<PritavikSamplingPoint> _samplingPoint = new Mindscape.LightSpeed.EntityHolder<PritavikSamplingPoint>();
        [System.Diagnostics.DebuggerNonUserCode()]
        public PritavikSamplingPoint SamplingPoint
        {
            get
            {
                return base.Get<PritavikSamplingPoint>(this._samplingPoint);
            }
            set
            {
                base.Set<PritavikSamplingPoint>(this._samplingPoint, value);
            }
        }
        
        [Mindscape.LightSpeed.ReverseAssociation("PritavikTtxCmScDetails")]
        private readonly Mindscape.LightSpeed.EntityHolder<PritavikTtxCmComponentAlert> _ttxCmComponentAlert = new Mindscape.LightSpeed.EntityHolder<PritavikTtxCmComponentAlert>();
        [System.Diagnostics.DebuggerNonUserCode()]
        public PritavikTtxCmComponentAlert TtxCmComponentAlert
        {
            get
            {
                return base.Get<PritavikTtxCmComponentAlert>(this._ttxCmComponentAlert);
            }
            set
            {
                base.Set<PritavikTtxCmComponentAlert>(this._ttxCmComponentAlert, value);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public string SamplingPointOther
        {
            get
            {
                return base.Get(ref this._samplingPointOther, SamplingPointOtherField);
            }
            set
            {
                base.Set(ref this._samplingPointOther, value, SamplingPointOtherField);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public string Location
        {
            get
            {
                return base.Get(ref this._location, LocationField);
            }
            set
            {
                base.Set(ref this._location, value, LocationField);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public string FacilityType
        {
            get
            {
                return base.Get(ref this._facilityType, FacilityTypeField);
            }
            set
            {
                base.Set(ref this._facilityType, value, FacilityTypeField);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public string Station
        {
            get
            {
                return base.Get(ref this._station, StationField);
            }
            set
            {
                base.Set(ref this._station, value, StationField);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public string SiteCharacterizationOther
        {
            get
            {
                return base.Get(ref this._siteCharacterizationOther, SiteCharacterizationOtherField);
            }
            set
            {
                base.Set(ref this._siteCharacterizationOther, value, SiteCharacterizationOtherField);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public System.Nullable<int> SamplingPointId
        {
            get
            {
                return base.Get(ref this._samplingPointId, SamplingPointIdField);
            }
            set
            {
                base.Set(ref this._samplingPointId, value, SamplingPointIdField);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public int TtxCmComponentAlertId
        {
            get
            {
                return base.Get(ref this._ttxCmComponentAlertId, TtxCmComponentAlertIdField);
            }
            set
            {
                base.Set(ref this._ttxCmComponentAlertId, value, TtxCmComponentAlertIdField);
            }
        }
		#endregion
        
        #region Constructors
        public PritavikTtxCmScDetail()
        {
        }
        #endregion
    }
}
