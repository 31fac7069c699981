namespace FenteVo.Source.Models
{
    [System.CodeDom.Compiler.GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    [System.Serializable()]
    [Mindscape.LightSpeed.Table("PRITAVIK_TTX_LABORATORY", IdColumnName="TTX_SC_LABORATORY_ID")]
    [System.ComponentModel.DataObjectAttribute(true)]
    public class PritavikTtxLaboratory : Mindscape.LightSpeed.Entity<int>
    {
        
        #region Private fields
        
        [Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
        [Mindscape.LightSpeed.Column("LABORATORY_OTHER")]
        private string _laboratoryOther;
        public const string LaboratoryOtherField = "LaboratoryOther";
        [Mindscape.LightSpeed.Validation.ValidateLength(0, 500)]
        private string _location;
        public const string LocationField = "Location";
        [Mindscape.LightSpeed.Column("LABORATORY_ID")]
        private int _laboratoryId;
        public const string LaboratoryIdField = "LaboratoryId";
        [Mindscape.LightSpeed.Column("TTX_ID")]
        private int _ttxId;
        public const string TtxIdField = "TtxId";

		#endregion

		#region Public Properties
		
		[Mindscape.LightSpeed.ReverseAssociation("PritavikTtxLaboratories")]
        private readonly Mindscape.LightSpeed.EntityHolder<PritavikLaboratory> _laboratory = new Mindscape.LightSpeed.EntityHolder<PritavikLaboratory>();
        [System.Diagnostics.DebuggerNonUserCode()]
        public PritavikLaboratory Laboratory
        {
            get
            {
                return base.Get<PritavikLaboratory>(this._laboratory);
            }
            set
            {
                base.Set<PritavikLaboratory>(this._laboratory, value);
            }
        }
        
        [Mindscape.LightSpeed.ReverseAssociation("PritavikTtxLaboratories")]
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
        public string LaboratoryOther
        {
            get
            {
                return base.Get(ref this._laboratoryOther, LaboratoryOtherField);
            }
            set
            {
                base.Set(ref this._laboratoryOther, value, LaboratoryOtherField);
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
        public int LaboratoryId
        {
            get
            {
                return base.Get(ref this._laboratoryId, LaboratoryIdField);
            }
            set
            {
                base.Set(ref this._laboratoryId, value, LaboratoryIdField);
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
        public PritavikTtxLaboratory()
        {
        }
        #endregion
    }
}
