namespace FenteVo.Source.Models
{
    [System.CodeDom.Compiler.GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    [System.Serializable()]
    [Mindscape.LightSpeed.Table("PRITAVIK_TTX_PARTICIPANT", IdColumnName="TTX_PARTICIPANT_ID")]
    [System.ComponentModel.DataObjectAttribute(true)]
    public class PritavikTtxParticipant : Mindscape.LightSpeed.Entity<int>
    {
        
        #region Private fields
        
        [Mindscape.LightSpeed.Column("ROLE_ID")]
        private int _roleId;
        public const string RoleIdField = "RoleId";
        [Mindscape.LightSpeed.Column("TTX_ID")]
        private int _ttxId;
        public const string TtxIdField = "TtxId";
        [Mindscape.LightSpeed.Column("UTILITY_PARTICIPANT_ID")]
        private int _utilityParticipantId;
        public const string UtilityParticipantIdField = "UtilityParticipantId";

		#endregion

		#region Public Properties
		
		[Mindscape.LightSpeed.ReverseAssociation("PritavikTtxParticipants")]
        private readonly Mindscape.LightSpeed.EntityHolder<PritavikRole> _role = new Mindscape.LightSpeed.EntityHolder<PritavikRole>();
        [System.Diagnostics.DebuggerNonUserCode()]
        public PritavikRole Role
        {
            get
            {
                return base.Get<PritavikRole>(this._role);
            }
            set
            {
                base.Set<PritavikRole>(this._role, value);
            }
        }
        
        [Mindscape.LightSpeed.ReverseAssociation("PritavikTtxParticipants")]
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
        
        [Mindscape.LightSpeed.ReverseAssociation("PritavikTtxParticipants")]
        private readonly Mindscape.LightSpeed.EntityHolder<PritavikUtilityParticipant> _utilityParticipant = new Mindscape.LightSpeed.EntityHolder<PritavikUtilityParticipant>();
        [System.Diagnostics.DebuggerNonUserCode()]
        public PritavikUtilityParticipant UtilityParticipant
        {
            get
            {
                return base.Get<PritavikUtilityParticipant>(this._utilityParticipant);
            }
            set
            {
                base.Set<PritavikUtilityParticipant>(this._utilityParticipant, value);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public int RoleId
        {
            get
            {
                return base.Get(ref this._roleId, RoleIdField);
            }
            set
            {
                base.Set(ref this._roleId, value, RoleIdField);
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
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public int UtilityParticipantId
        {
            get
            {
                return base.Get(ref this._utilityParticipantId, UtilityParticipantIdField);
            }
            set
            {
                base.Set(ref this._utilityParticipantId, value, UtilityParticipantIdField);
            }
        }
		#endregion
        
        #region Constructors
        public PritavikTtxParticipant()
        {
        }
        #endregion
    }
}
