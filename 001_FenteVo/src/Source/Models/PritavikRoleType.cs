namespace FenteVo.Source.Models
{
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Validation;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <summary>
    /// There are no comments for PritavikRoleType in the schema.
    /// </summary>
    [Table("PRITAVIK_ROLE_TYPE", IdColumnName="ROLE_TYPE_ID")]
    [Serializable()]
    [DataObject()]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    public class PritavikRoleType : Entity<int>
    {
        public const string NameField = "Name";
        
        [ValidateLength(0, 100)]
        [ValidatePresence()]
        [Column("NAME")]
        private string _name;
        
        /// <summary>
        /// There are no comments for Name in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string Name
        {
            get
            {
                return this.Get(ref this._name, "Name");
            }
            set
            {
                this.Set(ref this._name, value, "Name");
            }
        }
    }
}
