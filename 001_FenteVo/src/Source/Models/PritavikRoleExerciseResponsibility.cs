namespace FenteVo.Source.Models
{
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Validation;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <summary>
    /// There are no comments for PritavikRoleExerciseResponsibility in the schema.
    /// </summary>
    [Table("PRITAVIK_ROLE_EXERCISE_RESPONSIBILITY", IdColumnName="ROLE_EXERCISE_RESPONSIBILITY_ID")]
    [Serializable()]
    [DataObject()]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    public class PritavikRoleExerciseResponsibility : Entity<int>
    {
        public const string RoleIdField = "RoleId";
        public const string ExerciseTypeIdField = "ExerciseTypeId";
        public const string ResponsibilityField = "Responsibility";
        
        [Column("ROLE_ID")]
        private int _roleId;
        
        [Column("EXERCISE_TYPE_ID")]
        private int _exerciseTypeId;
        
        [ValidateLength(0, 4000)]
        [Column("RESPONSIBILITY")]
        private string _responsibility;
        
        [ReverseAssociation("PritavikRoleExerciseResponsibilities")]
        private readonly EntityHolder<PritavikRole> _role = new EntityHolder<PritavikRole>();
        
        /// <summary>
        /// There are no comments for Role in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public PritavikRole Role
        {
            get
            {
                return this.Get<PritavikRole>(this._role);
            }
            set
            {
                this.Set<PritavikRole>(this._role, value);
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
        /// There are no comments for ExerciseTypeId in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public int ExerciseTypeId
        {
            get
            {
                return this.Get(ref this._exerciseTypeId, "ExerciseTypeId");
            }
            set
            {
                this.Set(ref this._exerciseTypeId, value, "ExerciseTypeId");
            }
        }
        
        /// <summary>
        /// There are no comments for Responsibility in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string Responsibility
        {
            get
            {
                return this.Get(ref this._responsibility, "Responsibility");
            }
            set
            {
                this.Set(ref this._responsibility, value, "Responsibility");
            }
        }
    }
}
