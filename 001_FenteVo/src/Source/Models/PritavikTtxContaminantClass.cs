namespace FenteVo.Source.Models
{
    [System.CodeDom.Compiler.GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    [System.Serializable()]
    [Mindscape.LightSpeed.Table("PRITAVIK_TTX_CONTAMINANT_CLASS", IdColumnName="TTX_CONTAMINANT_CLASS_ID")]
    [System.ComponentModel.DataObjectAttribute(true)]
    public class PritavikTtxContaminantClass : Mindscape.LightSpeed.Entity<int>
    {
        
        #region Private fields
        
        [Mindscape.LightSpeed.Column("CONTAMINANT_OTHER")]
        [Mindscape.LightSpeed.Validation.ValidateLength(0, 500)]
        private string _contaminantOther;
        public const string ContaminantOtherField = "ContaminantOther";
        [Mindscape.LightSpeed.Column("CONTAMINANT_ID")]
        private int _contaminantId;
        public const string ContaminantIdField = "ContaminantId";
        [Mindscape.LightSpeed.Column("TTX_ID")]
        private int _ttxId;
        public const string TtxIdField = "TtxId";

		#endregion

		#region Public Properties
		
		[Mindscape.LightSpeed.ReverseAssociation("PritavikTtxContaminantClasses")]
        private readonly Mindscape.LightSpeed.EntityHolder<PritavikContaminant> _contaminant = new Mindscape.LightSpeed.EntityHolder<PritavikContaminant>();
        [System.Diagnostics.DebuggerNonUserCode()]
        public PritavikContaminant Contaminant
        {
            get
            {
                return base.Get<PritavikContaminant>(this._contaminant);
            }
            set
            {
                base.Set<PritavikContaminant>(this._contaminant, value);
            }
        }
        
        [Mindscape.LightSpeed.ReverseAssociation("PritavikTtxContaminantClasses")]
        private readonly Mindscape.LightSpeed.EntityHolder<PritavikTtx> _ttx = new Mindscape.LightSpeed.EntityHolder<PritavikTtx>();
        [System.Diagnostics.DebuggerNonUserCode()]
        public PritavikTtx Ttx
        {
            get
            {
                return base.Get<PritavikTtx>(this._ttx);
            }
            set
            {
                base.Set<PritavikTtx>(this._ttx, value);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public string ContaminantOther
        {
            get
            {
                return base.Get(ref this._contaminantOther, ContaminantOtherField);
            }
            set
            {
                base.Set(ref this._contaminantOther, value, ContaminantOtherField);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public int ContaminantId
        {
            get
            {
                return base.Get(ref this._contaminantId, ContaminantIdField);
            }
            set
            {
                base.Set(ref this._contaminantId, value, ContaminantIdField);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public int TtxId
        {
            get
            {
                return base.Get(ref this._ttxId, TtxIdField);
            }
            set
            {
                base.Set(ref this._ttxId, value, TtxIdField);
            }
        }
		#endregion
        
        #region Constructors
        public PritavikTtxContaminantClass()
        {
        }
        #endregion
    }
}
