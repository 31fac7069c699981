namespace FenteVo.Source.Models
{
    [System.CodeDom.Compiler.GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    [System.Serializable()]
    [Mindscape.LightSpeed.Table("PRITAVIK_TTX_PHS_EVENT_DETECTION_SYSTEM", IdColumnName="TTX_PHS_EVENT_DETECTION_SYSTEM_ID")]
    [System.ComponentModel.DataObjectAttribute(true)]
    public class PritavikTtxPhsEventDetectionSystem : Mindscape.LightSpeed.Entity<int>
    {
        
        #region Private fields
        
        [Mindscape.LightSpeed.Column("PHS_TTX_EVENT_DETECTION_SYSTEM_ID")]
        private int _phsTtxEventDetectionSystemId;
        public const string PhsTtxEventDetectionSystemIdField = "PhsTtxEventDetectionSystemId";
        [Mindscape.LightSpeed.Column("TTX_ID")]
        private int _ttxId;
        public const string TtxIdField = "TtxId";

		#endregion

		#region Public Properties
		
		[Mindscape.LightSpeed.ReverseAssociation("PritavikTtxPhsEventDetectionSystems")]
        private readonly Mindscape.LightSpeed.EntityHolder<PritavikPhsTtxEventDetectionSystem> _phsTtxEventDetectionSystem = new Mindscape.LightSpeed.EntityHolder<PritavikPhsTtxEventDetectionSystem>();
        [System.Diagnostics.DebuggerNonUserCode()]
        public PritavikPhsTtxEventDetectionSystem PhsTtxEventDetectionSystem
        {
            get
            {
                return base.Get<PritavikPhsTtxEventDetectionSystem>(this._phsTtxEventDetectionSystem);
            }
            set
            {
                base.Set<PritavikPhsTtxEventDetectionSystem>(this._phsTtxEventDetectionSystem, value);
            }
        }
        
        [Mindscape.LightSpeed.ReverseAssociation("PritavikTtxPhsEventDetectionSystems")]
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
        public int PhsTtxEventDetectionSystemId
        {
            get
            {
                return base.Get(ref this._phsTtxEventDetectionSystemId, PhsTtxEventDetectionSystemIdField);
            }
            set
            {
                base.Set(ref this._phsTtxEventDetectionSystemId, value, PhsTtxEventDetectionSystemIdField);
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
        public PritavikTtxPhsEventDetectionSystem()
        {
        }
        #endregion
    }
}
