namespace FenteVo.Source.Models
{
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Validation;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <summary>
    /// There are no comments for PritavikState in the schema.
    /// </summary>
    [Table("PRITAVIK_STATE", IdColumnName="STATE_ID")]
    [Serializable()]
    [DataObject()]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    public class PritavikState : Entity<int>
    {
        public const string StateNameField = "StateName";
        
        [ValidateLength(0, 100)]
        [ValidatePresence()]
        [Column("STATE_NAME")]
        private string _stateName;
        
        /// <summary>
        /// There are no comments for StateName in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string StateName
        {
            get
            {
                return this.Get(ref this._stateName, "StateName");
            }
            set
            {
                this.Set(ref this._stateName, value, "StateName");
            }
        }
    }
}
