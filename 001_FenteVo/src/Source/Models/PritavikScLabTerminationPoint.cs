namespace FenteVo.Source.Models
{
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Validation;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <summary>
    /// There are no comments for PritavikScLabTerminationPoint in the schema.
    /// </summary>
    [Table("PRITAVIK_SC_LAB_TERMINATION_POINT", IdColumnName="SC_LAB_TERMINATION_POINT_ID")]
    [Serializable()]
    [DataObject()]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    public class PritavikScLabTerminationPoint : Entity<int>
    {
        public const string NameField = "Name";
        
        [ValidateLength(0, 100)]
        [ValidatePresence()]
        [Column("NAME")]
        private string _name;
        
        [ReverseAssociation("ScLabTerminationPoint")]
        private readonly EntityCollection<PritavikScDrillDetail> _pritavikScDrillDetails = new EntityCollection<PritavikScDrillDetail>();
        
        /// <summary>
        /// There are no comments for PritavikScDrillDetails in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikScDrillDetail> PritavikScDrillDetails
        {
            get
            {
                return this.Get<PritavikScDrillDetail>(this._pritavikScDrillDetails);
            }
        }
        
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
