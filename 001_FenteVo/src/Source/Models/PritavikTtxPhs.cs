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
    [Table("PRITAVIK_TTX_PHS", IdColumnName = "TTX_PHS_ID")]
    public class PritavikTtxPhs : Entity<System.Int32>
    {
        public PritavikTtxPhs()
        {
        }
        #region Transient properties

        [Transient]
        private string validInvalid;
        public string RealSimulated
        {
            get
            {
                return realSimulated;
            }

            set
            {
                realSimulated = value;
                this.OnPropertyChanged("RealSimulated");
            }
        }

        public string ValidInvalid
        {
            get
            {
                return validInvalid;
            }

            set
            {
                validInvalid = value;
                this.OnPropertyChanged("ValidInvalid");
            }
        }
      

        [Transient]
        private string realSimulated;
        #endregion
        #region Associations

        [DebuggerNonUserCode]
        public EntityCollection<PritavikTtxPhsDetail> PritavikTtxPhsDetails
        {
            get
            {
                return this.Get(this._pritavikTtxPhsDetails);
            }
        }
        [ReverseAssociation("TtxPhs")]
        private readonly EntityCollection<PritavikTtxPhsDetail> _pritavikTtxPhsDetails = new EntityCollection<PritavikTtxPhsDetail>();
        [DebuggerNonUserCode]
        public PritavikAlertCause AlertCause
        {
            get
            {
                return this.Get(this._alertCause);
            }
            set
            {
                this.Set(this._alertCause, value);
            }
        }
        [ReverseAssociation("PritavikTtxPhs")]
        private readonly EntityHolder<PritavikAlertCause> _alertCause = new EntityHolder<PritavikAlertCause>();
        [DebuggerNonUserCode]
        public PritavikPhsToxidrome Toxidrome
        {
            get
            {
                return this.Get(this._toxidrome);
            }
            set
            {
                this.Set(this._toxidrome, value);
            }
        }
        [ReverseAssociation("PritavikTtxPhs")]
        private readonly EntityHolder<PritavikPhsToxidrome> _toxidrome = new EntityHolder<PritavikPhsToxidrome>();
        [DebuggerNonUserCode]
        public PritavikTtx Ttx
        {
            get
            {
                return this.Get(this._ttx);
            }
            set
            {
                this.Set(this._ttx, value);
            }
        }
        [ReverseAssociation("PritavikTtxPhs")]
        private readonly EntityHolder<PritavikTtx> _ttx = new EntityHolder<PritavikTtx>();

        #endregion
        #region Properties

        [Column("IS_REAL")]
        private System.Nullable<System.Boolean> _isReal;
        [DebuggerNonUserCode]
        public System.Nullable<System.Boolean> IsReal
        {
            get
            {
                return this.Get(ref this._isReal, IsRealField);
            }
            set
            {
                this.Set(ref this._isReal, value, IsRealField);
            }
        }
        [Column("IS_VALID")]
        private System.Nullable<System.Boolean> _isValid;
        [DebuggerNonUserCode]
        public System.Nullable<System.Boolean> IsValid
        {
            get
            {
                return this.Get(ref this._isValid, IsValidField);
            }
            set
            {
                this.Set(ref this._isValid, value, IsValidField);
            }
        }
        [Column("ALERT_CAUSE_OTHER")]
        [ValidateLength(0, 1000)]
        private System.String _alertCauseOther;
        [DebuggerNonUserCode]
        public System.String AlertCauseOther
        {
            get
            {
                return this.Get(ref this._alertCauseOther, AlertCauseOtherField);
            }
            set
            {
                this.Set(ref this._alertCauseOther, value, AlertCauseOtherField);
            }
        }
        [ValidateLength(0, 100)]
        private System.String _contaminant;
        [DebuggerNonUserCode]
        public System.String Contaminant
        {
            get
            {
                return this.Get(ref this._contaminant, ContaminantField);
            }
            set
            {
                this.Set(ref this._contaminant, value, ContaminantField);
            }
        }
        [ValidateLength(0, 100)]
        private System.String _concentration;
        [DebuggerNonUserCode]
        public System.String Concentration
        {
            get
            {
                return this.Get(ref this._concentration, ConcentrationField);
            }
            set
            {
                this.Set(ref this._concentration, value, ConcentrationField);
            }
        }
        [Column("ALERT_CAUSE_ID")]
        private System.Nullable<System.Int32> _alertCauseId;
        [DebuggerNonUserCode]
        public System.Nullable<System.Int32> AlertCauseId
        {
            get
            {
                return this.Get(ref this._alertCauseId, AlertCauseIdField);
            }
            set
            {
                this.Set(ref this._alertCauseId, value, AlertCauseIdField);
            }
        }
        [Column("TOXIDROME_ID")]
        private System.Nullable<System.Int32> _toxidromeId;
        [DebuggerNonUserCode]
        public System.Nullable<System.Int32> ToxidromeId
        {
            get
            {
                return this.Get(ref this._toxidromeId, ToxidromeIdField);
            }
            set
            {
                this.Set(ref this._toxidromeId, value, ToxidromeIdField);
            }
        }
        [Column("TTX_ID")]
        private System.Int32 _ttxId;
        [DebuggerNonUserCode]
        public System.Int32 TtxId
        {
            get
            {
                return this.Get(ref this._ttxId, TtxIdField);
            }
            set
            {
                this.Set(ref this._ttxId, value, TtxIdField);
            }
        }

        #endregion
        #region Query Helpers

        /// <summary>
        /// Use for constructing query predicates with the IsReal property
        /// </summary>
        public const string IsRealField = "IsReal";
        /// <summary>
        /// Use for constructing query predicates with the IsValid property
        /// </summary>
        public const string IsValidField = "IsValid";
        /// <summary>
        /// Use for constructing query predicates with the AlertCauseOther property
        /// </summary>
        public const string AlertCauseOtherField = "AlertCauseOther";
        /// <summary>
        /// Use for constructing query predicates with the Contaminant property
        /// </summary>
        public const string ContaminantField = "Contaminant";
        /// <summary>
        /// Use for constructing query predicates with the Concentration property
        /// </summary>
        public const string ConcentrationField = "Concentration";
        /// <summary>
        /// Use for constructing query predicates with the AlertCauseId property
        /// </summary>
        public const string AlertCauseIdField = "AlertCauseId";
        /// <summary>
        /// Use for constructing query predicates with the ToxidromeId property
        /// </summary>
        public const string ToxidromeIdField = "ToxidromeId";
        /// <summary>
        /// Use for constructing query predicates with the TtxId property
        /// </summary>
        public const string TtxIdField = "TtxId";
        
        #endregion
    }
}
