namespace FenteVo.Source.Models
{
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Validation;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <summary>
    /// There are no comments for PritavikRole in the schema.
    /// </summary>
    [Table("PRITAVIK_ROLE", IdColumnName="ROLE_ID")]
    [Serializable()]
    [DataObject()]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    public class PritavikRole : Entity<int>
    {
        public const string RoleNameField = "RoleName";
        public const string RoleTypeIdField = "RoleTypeId";
        
        [ValidateLength(0, 100)]
        [ValidatePresence()]
        [Column("ROLE_NAME")]
        private string _roleName;
        
        [Column("ROLE_TYPE_ID")]
        private int _roleTypeId;
        
        [ReverseAssociation("Role")]
        private readonly EntityCollection<PritavikRoleExerciseResponsibility> _pritavikRoleExerciseResponsibilities = new EntityCollection<PritavikRoleExerciseResponsibility>();
        
        /// <summary>
        /// There are no comments for PritavikRoleExerciseResponsibilities in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikRoleExerciseResponsibility> PritavikRoleExerciseResponsibilities
        {
            get
            {
                return this.Get<PritavikRoleExerciseResponsibility>(this._pritavikRoleExerciseResponsibilities);
            }
        }
        
        [ReverseAssociation("Role")]
        private readonly EntityCollection<PritavikDrillParticipant> _pritavikDrillParticipants = new EntityCollection<PritavikDrillParticipant>();
        
        /// <summary>
        /// There are no comments for PritavikDrillParticipants in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikDrillParticipant> PritavikDrillParticipants
        {
            get
            {
                return this.Get<PritavikDrillParticipant>(this._pritavikDrillParticipants);
            }
        }
        
        [ReverseAssociation("Role")]
        private readonly EntityCollection<PritavikFfsParticipant> _pritavikFfsParticipants = new EntityCollection<PritavikFfsParticipant>();
        
        /// <summary>
        /// There are no comments for PritavikFfsParticipants in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikFfsParticipant> PritavikFfsParticipants
        {
            get
            {
                return this.Get<PritavikFfsParticipant>(this._pritavikFfsParticipants);
            }
        }
        
        [ReverseAssociation("Role")]
        private readonly EntityCollection<PritavikTtxParticipant> _pritavikTtxParticipants = new EntityCollection<PritavikTtxParticipant>();
        
        /// <summary>
        /// There are no comments for PritavikTtxParticipants in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikTtxParticipant> PritavikTtxParticipants
        {
            get
            {
                return this.Get<PritavikTtxParticipant>(this._pritavikTtxParticipants);
            }
        }
        
        private readonly EntityHolder<PritavikRoleType> _roleType = new EntityHolder<PritavikRoleType>();
        
        /// <summary>
        /// The role's type (local, state or federal response partner agency, ...), through RoleTypeId.
        /// </summary>
        [DebuggerNonUserCode()]
        public PritavikRoleType RoleType
        {
            get
            {
                return this.Get<PritavikRoleType>(this._roleType);
            }
            set
            {
                this.Set<PritavikRoleType>(this._roleType, value);
            }
        }
        
        /// <summary>
        /// There are no comments for RoleName in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string RoleName
        {
            get
            {
                return this.Get(ref this._roleName, "RoleName");
            }
            set
            {
                this.Set(ref this._roleName, value, "RoleName");
            }
        }
        
        /// <summary>
        /// There are no comments for RoleTypeId in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public int RoleTypeId
        {
            get
            {
                return this.Get(ref this._roleTypeId, "RoleTypeId");
            }
            set
            {
                this.Set(ref this._roleTypeId, value, "RoleTypeId");
            }
        }
    }
}
