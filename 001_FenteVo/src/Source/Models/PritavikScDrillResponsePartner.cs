namespace FenteVo.Source.Models
{
    using System;
    
    /// <summary>
    /// Models a drill response partner
    /// </summary>
    [Mindscape.LightSpeed.TableAttribute("PRITAVIK_SC_DRILL_RESPONSE_PARTNER", IdColumnName="SC_DRILL_RESPONSE_PARTNER_ID")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
    [Serializable()]
    [System.ComponentModel.DataObjectAttribute()]
    public class PritavikScDrillResponsePartner : Mindscape.LightSpeed.Entity<int>
    {
        
        #region Parents

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikScDrillResponsePartners")]
        private readonly Mindscape.LightSpeed.EntityHolder<PritavikDrill> _drill = new Mindscape.LightSpeed.EntityHolder<PritavikDrill>();
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public PritavikDrill Drill
        {
            get
            {
                return this.Get(this._drill);
            }
            set
            {
                this.Set(this._drill, value);
            }
        }

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikScDrillResponsePartners")]
        private readonly Mindscape.LightSpeed.EntityHolder<PritavikResponsePartner> _responsePartner = new Mindscape.LightSpeed.EntityHolder<PritavikResponsePartner>();
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public PritavikResponsePartner ResponsePartner
        {
            get
            {
                return this.Get(this._responsePartner);
            }
            set
            {
                this.Set(this._responsePartner, value);
            }
        }
        #endregion
        
        #region Properties

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ColumnAttribute("RESPONSE_PARTNER_OTHER")]
        [Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
        private string _responsePartnerOther;
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        public string ResponsePartnerOther
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this.Get(ref this._responsePartnerOther, ResponsePartnerOtherField);
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                this.Set(ref this._responsePartnerOther, value, ResponsePartnerOtherField);
            }
        }

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ColumnAttribute("DRILL_ID")]
        private int _drillId;
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        public int DrillId
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this.Get(ref this._drillId, DrillIdField);
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                this.Set(ref this._drillId, value, DrillIdField);
            }
        }

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ColumnAttribute("RESPONSE_PARTNER_ID")]
        private int _responsePartnerId;
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        public int ResponsePartnerId
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this.Get(ref this._responsePartnerId, ResponsePartnerIdField);
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                this.Set(ref this._responsePartnerId, value, ResponsePartnerIdField);
            }
        }
        #endregion
        
        #region Available Fields

        /// <summary>
        /// Identifies the ResponsePartnerOther field.
        /// </summary>
        public const string ResponsePartnerOtherField = "ResponsePartnerOther";

        /// <summary>
        /// Identifies the DrillId field.
        /// </summary>
        public const string DrillIdField = "DrillId";

        /// <summary>
        /// Identifies the ResponsePartnerId field.
        /// </summary>
        public const string ResponsePartnerIdField = "ResponsePartnerId";
        #endregion
    }
}
