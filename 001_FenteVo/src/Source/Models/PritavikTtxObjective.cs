namespace FenteVo.Source.Models
{
    [System.CodeDom.Compiler.GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    [System.Serializable()]
    [Mindscape.LightSpeed.Table("PRITAVIK_TTX_OBJECTIVE", IdColumnName="TTX_OBJECTIVE_ID")]
    [System.ComponentModel.DataObjectAttribute(true)]
    public class PritavikTtxObjective : Mindscape.LightSpeed.Entity<int>
    {
        
        #region Private fields
        
        [Mindscape.LightSpeed.Column("OBJECTIVE_ID")]
        private int _objectiveId;
        public const string ObjectiveIdField = "ObjectiveId";
        [Mindscape.LightSpeed.Column("TTX_ID")]
        private int _ttxId;
        public const string TtxIdField = "TtxId";

		#endregion

		#region Public Properties
		
		[Mindscape.LightSpeed.ReverseAssociation("PritavikTtxObjectives")]
        private readonly Mindscape.LightSpeed.EntityHolder<PritavikObjective> _objective = new Mindscape.LightSpeed.EntityHolder<PritavikObjective>();
        [System.Diagnostics.DebuggerNonUserCode()]
        public PritavikObjective Objective
        {
            get
            {
                return base.Get<PritavikObjective>(this._objective);
            }
            set
            {
                base.Set<PritavikObjective>(this._objective, value);
            }
        }
        
        [Mindscape.LightSpeed.ReverseAssociation("PritavikTtxObjectives")]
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
        public int ObjectiveId
        {
            get
            {
                return base.Get(ref this._objectiveId, ObjectiveIdField);
            }
            set
            {
                base.Set(ref this._objectiveId, value, ObjectiveIdField);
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
        public PritavikTtxObjective()
        {
        }
        #endregion
    }
}
