namespace FenteVo.Source.Models
{
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Validation;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <summary>
    /// There are no comments for PritavikLaboratory in the schema.
    /// </summary>
    [Table("PRITAVIK_LABORATORY", IdColumnName="LABORATORY_ID")]
    [Serializable()]
    [DataObject()]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    public class PritavikLaboratory : Entity<int>
    {
        public const string NameField = "Name";
        
        [ValidateLength(0, 100)]
        [ValidatePresence()]
        [Column("NAME")]
        private string _name;
        
        [ReverseAssociation("Laboratory")]
        private readonly EntityCollection<PritavikFfsLaboratory> _pritavikFfsLaboratories = new EntityCollection<PritavikFfsLaboratory>();
        
        /// <summary>
        /// There are no comments for PritavikFfsLaboratories in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikFfsLaboratory> PritavikFfsLaboratories
        {
            get
            {
                return this.Get<PritavikFfsLaboratory>(this._pritavikFfsLaboratories);
            }
        }
        
        [ReverseAssociation("Laboratory")]
        private readonly EntityCollection<PritavikScDrillLaboratory> _pritavikScDrillLaboratories = new EntityCollection<PritavikScDrillLaboratory>();
        
        /// <summary>
        /// There are no comments for PritavikScDrillLaboratories in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikScDrillLaboratory> PritavikScDrillLaboratories
        {
            get
            {
                return this.Get<PritavikScDrillLaboratory>(this._pritavikScDrillLaboratories);
            }
        }
        
        [ReverseAssociation("Laboratory")]
        private readonly EntityCollection<PritavikTtxLaboratory> _pritavikTtxLaboratories = new EntityCollection<PritavikTtxLaboratory>();
        
        /// <summary>
        /// There are no comments for PritavikTtxLaboratories in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikTtxLaboratory> PritavikTtxLaboratories
        {
            get
            {
                return this.Get<PritavikTtxLaboratory>(this._pritavikTtxLaboratories);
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
