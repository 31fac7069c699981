namespace FenteVo.Source.Models
{
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Validation;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <summary>
    /// There are no comments for PritavikScScope in the schema.
    /// </summary>
    [Table("PRITAVIK_SC_SCOPE", IdColumnName="SC_SCOPE_ID")]
    [Serializable()]
    [DataObject()]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    public class PritavikScScope : Entity<int>
    {
        public const string DescriptionField = "Description";
        
        [ValidateLength(0, 1000)]
        [ValidatePresence()]
        [Column("DESCRIPTION")]
        private string _description;
        
        [ReverseAssociation("ScScope")]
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
        /// There are no comments for Description in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string Description
        {
            get
            {
                return this.Get(ref this._description, "Description");
            }
            set
            {
                this.Set(ref this._description, value, "Description");
            }
        }
    }
}
