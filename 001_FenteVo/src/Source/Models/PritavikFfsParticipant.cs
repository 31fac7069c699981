/*
 * Maps one row of PRITAVIK_FFS_PARTICIPANT onto a LightSpeed entity with an int identity. Three
 * int keys, for the parent PritavikFfs, the PritavikRole and the PritavikUtilityParticipant, each
 * pair by name with an EntityHolder. Each link can therefore be set by key or by assigning the
 * related entity. The keys are plain ints with no empty state, and all access goes through the
 * base class's Get and Set for change tracking.
 */
namespace FenteVo.Source.Models
{
    using System;
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Linq;
    
    /// <summary>
    /// Entity stored in PRITAVIK_FFS_PARTICIPANT. It records one participant in an exercise together
    /// with their role. All three keys are required.
    /// </summary>
    [global::System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    [global::System.ComponentModel.DataObject()]
    [global::Mindscape.LightSpeed.Table("PRITAVIK_FFS_PARTICIPANT", IdColumnName="FFS_PARTICIPANT_ID")]
    public class PritavikFfsParticipant : global::Mindscape.LightSpeed.Entity<int>
    {
        
        /// <summary>
        /// Parent key. It is 0 until FfsId is set or Ffs is assigned.
        /// </summary>
        [global::Mindscape.LightSpeed.Column("FFS_ID")]
        private int _ffsId;
        public const string FfsIdField = "FfsId";
        /// <summary>
        /// Non-nullable role key, so a row cannot leave the role empty; it can only sit at 0 before
        /// being set. Nothing here limits how often a role repeats within one parent.
        /// </summary>
        [global::Mindscape.LightSpeed.Column("ROLE_ID")]
        private int _roleId;
        public const string RoleIdField = "RoleId";
        /// <summary>
        /// This refers to PritavikUtilityParticipant, not to a person record stored here. If it is never
        /// assigned it stays at 0.
        /// </summary>
        [global::Mindscape.LightSpeed.Column("UTILITY_PARTICIPANT_ID")]
        private int _utilityParticipantId;
        public const string UtilityParticipantIdField = "UtilityParticipantId";
        /// <summary>
        /// All three holders in this class use the same reverse name. Each one refers to a
        /// collection on a different target type, so the names do not clash.
        /// </summary>
        [ReverseAssociation("PritavikFfsParticipants")]
        private readonly global::Mindscape.LightSpeed.EntityHolder<PritavikFfs> _ffs = new global::Mindscape.LightSpeed.EntityHolder<PritavikFfs>();
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public PritavikFfs Ffs
        {
            get
            {
                return this.Get(this._ffs);
            }
            set
            {
                this.Set(this._ffs, value);
            }
        }
        
        /// <summary>
        /// The reverse collection PritavikFfsParticipants must exist on PritavikRole under this exact name.
        /// </summary>
        [ReverseAssociation("PritavikFfsParticipants")]
        private readonly global::Mindscape.LightSpeed.EntityHolder<PritavikRole> _role = new global::Mindscape.LightSpeed.EntityHolder<PritavikRole>();
        
        /// <summary>
        /// Reading loads the role on demand. Assigning one writes its ID into _roleId.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public PritavikRole Role
        {
            get
            {
                return this.Get(this._role);
            }
            set
            {
                this.Set(this._role, value);
            }
        }
        
        /// <summary>
        /// The reverse collection PritavikFfsParticipants must exist on PritavikUtilityParticipant under this
        /// exact name.
        /// </summary>
        [ReverseAssociation("PritavikFfsParticipants")]
        private readonly global::Mindscape.LightSpeed.EntityHolder<PritavikUtilityParticipant> _utilityParticipant = new global::Mindscape.LightSpeed.EntityHolder<PritavikUtilityParticipant>();
        
        /// <summary>
        /// Same pattern for the utility participant, paired with _utilityParticipantId, so
        /// assigning an entity here updates that key.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public PritavikUtilityParticipant UtilityParticipant
        {
            get
            {
                return this.Get(this._utilityParticipant);
            }
            set
            {
                this.Set(this._utilityParticipant, value);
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
                this.Set(ref this._ffsId, value, "FfsId");
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public int RoleId
        {
            get
            {
                return this.Get(ref this._roleId, "RoleId");
            }
            set
            {
                this.Set(ref this._roleId, value, "RoleId");
            }
        }
        
        /// <summary>
        /// Setting the key directly swaps the participant without loading it. The
        /// UtilityParticipant property resolves the new ID on its next read.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public int UtilityParticipantId
        {
            get
            {
                return this.Get(ref this._utilityParticipantId, "UtilityParticipantId");
            }
            set
            {
                this.Set(ref this._utilityParticipantId, value, "UtilityParticipantId");
            }
        }
    }
}
