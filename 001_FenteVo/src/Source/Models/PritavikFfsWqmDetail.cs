/*
 * Maps one row of PRITAVIK_FFS_WQM_DETAIL to a LightSpeed entity. Stored fields go through the
 * base class Get and Set helpers. Ffs with FfsId and IntroductionMethod with IntroductionMethodId
 * are to-one links, each held in an EntityHolder beside its raw key. The water quality parameter
 * children sit in an EntityCollection. A separate Parameters string is kept only in memory and
 * announced through OnPropertyChanged.
 */
namespace FenteVo.Source.Models
{
    using System;
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Linq;
    
    
    /// <summary>
    /// Persisted alert detail for a PritavikFfs record, stored in PRITAVIK_FFS_WQM_DETAIL and keyed by
    /// FFS_WQM_DETAIL_ID. It adds an alert station and a list of PritavikFfsWaterQualityParameter
    /// children, and has no alarm type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
    [global::Mindscape.LightSpeed.TableAttribute("PRITAVIK_FFS_WQM_DETAIL", IdColumnName="FFS_WQM_DETAIL_ID")]
    [Serializable()]
    [global::System.ComponentModel.DataObjectAttribute()]
    public class PritavikFfsWqmDetail : global::Mindscape.LightSpeed.Entity<int>
    {
        
        public const string AlertNumberField = "AlertNumber";
        
        public const string AlertStationField = "AlertStation";
        
        public const string AlertLocationField = "AlertLocation";
        
        public const string AlertTimeField = "AlertTime";
        
        public const string IntroductionMethodOtherField = "IntroductionMethodOther";
        
        public const string AlertRecipientField = "AlertRecipient";
        
        public const string FfsIdField = "FfsId";
        
        public const string IntroductionMethodIdField = "IntroductionMethodId";
        
        /// <summary>
        /// FfsWqmDetail is the property on each PritavikFfsWaterQualityParameter that points back
        /// here.
        /// </summary>
        [global::Mindscape.LightSpeed.ReverseAssociationAttribute("FfsWqmDetail")]
        private readonly EntityCollection<PritavikFfsWaterQualityParameter> _pritavikFfsWaterQualityParameters = new EntityCollection<PritavikFfsWaterQualityParameter>();

        /// <summary>
        /// Transient, so Parameters is never loaded or saved. Nothing in this class fills it from
        /// PritavikFfsWaterQualityParameters.
        /// </summary>
        [global::Mindscape.LightSpeed.TransientAttribute()]
        private string parameters;

        [global::Mindscape.LightSpeed.ColumnAttribute("ALERT_NUMBER")]
        private System.Nullable<short> _alertNumber;
        
        /// <summary>
        /// ALERT_STATION, like the other text columns here, allows zero length and fails validation
        /// above 100 characters.
        /// </summary>
        [global::Mindscape.LightSpeed.ColumnAttribute("ALERT_STATION")]
        [global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
        private string _alertStation;
        
        [global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
        [global::Mindscape.LightSpeed.ColumnAttribute("ALERT_LOCATION")]
        private string _alertLocation;
        
        /// <summary>
        /// Nullable DateTime; date and time of day are both kept.
        /// </summary>
        [global::Mindscape.LightSpeed.ColumnAttribute("ALERT_TIME")]
        private System.Nullable<System.DateTime> _alertTime;
        
        [global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
        [global::Mindscape.LightSpeed.ColumnAttribute("INTRODUCTION_METHOD_OTHER")]
        private string _introductionMethodOther;
        
        [global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
        [global::Mindscape.LightSpeed.ColumnAttribute("ALERT_RECIPIENT")]
        private string _alertRecipient;
        
        [global::Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikFfsWqmDetails")]
        private readonly EntityHolder<PritavikFfs> _ffs = new EntityHolder<PritavikFfs>();
        
        /// <summary>
        /// Non-nullable, so each detail must belong to a PritavikFfs. A new entity starts at 0.
        /// </summary>
        [global::Mindscape.LightSpeed.ColumnAttribute("FFS_ID")]
        private int _ffsId;
        
        [global::Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikFfsWqmDetails")]
        private readonly EntityHolder<PritavikIntroductionMethod> _introductionMethod = new EntityHolder<PritavikIntroductionMethod>();
        
        /// <summary>
        /// Nullable key, so the introduction method is optional. IntroductionMethodOther is a
        /// separate free-text column.
        /// </summary>
        [global::Mindscape.LightSpeed.ColumnAttribute("INTRODUCTION_METHOD_ID")]
        private System.Nullable<int> _introductionMethodId;

        
        
        
        /// <summary>
        /// Calls only the base class, so field attributes are the only checks at validation.
        /// </summary>
        protected override void OnValidating(global::System.ComponentModel.CancelEventArgs e)
        {
            base.OnValidating(e);
        }

        public string Parameters
        {
            get { return this.parameters; }
            // The setter writes the field directly instead of using Set, then raises the change
            // under "Parameters" so bound views refresh. The notification fires even when the
            // value is unchanged.
            set
            {
                this.parameters = value; 
                this.OnPropertyChanged("Parameters");
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public EntityCollection<PritavikFfsWaterQualityParameter> PritavikFfsWaterQualityParameters
        {
            get
            {
                // Read-only; callers edit the collection's contents rather than replacing it.
                return this.Get(this._pritavikFfsWaterQualityParameters);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public PritavikFfs Ffs
        {
            get
            {
                return this.Get(this._ffs);
            }
            set
            {
                // Changes the owning PritavikFfs; FfsId is the column stored for it.
                this.Set(this._ffs, value);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public PritavikIntroductionMethod IntroductionMethod
        {
            get
            {
                return this.Get(this._introductionMethod);
            }
            set
            {
                this.Set(this._introductionMethod, value);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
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
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public string AlertStation
        {
            get
            {
                return this.Get(ref this._alertStation, "AlertStation");
            }
            set
            {
                this.Set(ref this._alertStation, value, "AlertStation");
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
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
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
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
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public string IntroductionMethodOther
        {
            get
            {
                return this.Get(ref this._introductionMethodOther, "IntroductionMethodOther");
            }
            set
            {
                this.Set(ref this._introductionMethodOther, value, "IntroductionMethodOther");
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public string AlertRecipient
        {
            get
            {
                return this.Get(ref this._alertRecipient, "AlertRecipient");
            }
            set
            {
                this.Set(ref this._alertRecipient, value, "AlertRecipient");
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public int FfsId
        {
            get
            {
                return this.Get(ref this._ffsId, "FfsId");
            }
            set
            {
                // FfsId is written to the FFS_ID column.
                this.Set(ref this._ffsId, value, "FfsId");
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public System.Nullable<int> IntroductionMethodId
        {
            get
            {
                return this.Get(ref this._introductionMethodId, "IntroductionMethodId");
            }
            set
            {
                this.Set(ref this._introductionMethodId, value, "IntroductionMethodId");
            }
        }
    }
}
