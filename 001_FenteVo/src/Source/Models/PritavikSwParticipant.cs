namespace FenteVo.Source.Models
{
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Validation;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <summary>
    /// There are no comments for PritavikSwParticipant in the schema.
    /// </summary>
    [Table("PRITAVIK_SW_PARTICIPANT", IdColumnName="SW_PARTICIPANT_ID")]
    [Serializable()]
    [DataObject()]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    public class PritavikSwParticipant : Entity<int>
    {
        public const string SwIdField = "SwId";
        public const string RoleIdField = "RoleId";
        public const string UtilityParticipantIdField = "UtilityParticipantId";
        
        [Column("SW_ID")]
        private int _swId;
        
        [Column("ROLE_ID")]
        private int _roleId;
        
        [Column("UTILITY_PARTICIPANT_ID")]
        private int _utilityParticipantId;
        
        [ReverseAssociation("PritavikSwParticipants")]
        private readonly EntityHolder<PritavikSw> _sw = new EntityHolder<PritavikSw>();
        
        /// <summary>
        /// There are no comments for Sw in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public PritavikSw Sw
        {
            get
            {
                return this.Get<PritavikSw>(this._sw);
            }
            set
            {
                this.Set<PritavikSw>(this._sw, value);
            }
        }
        
        /// <summary>
        /// There are no comments for SwId in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public int SwId
        {
            get
            {
                return this.Get(ref this._swId, "SwId");
            }
            set
            {
                this.Set(ref this._swId, value, "SwId");
            }
        }
        
        /// <summary>
        /// There are no comments for RoleId in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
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
        /// There are no comments for UtilityParticipantId in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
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
