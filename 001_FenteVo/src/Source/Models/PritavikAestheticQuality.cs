namespace FenteVo.Source.Models
{
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Querying;
    using Mindscape.LightSpeed.Validation;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <summary>
    /// There are no comments for PritavikAestheticQuality in the schema.
    /// </summary>
    [Table("PRITAVIK_AESTHETIC_QUALITY", IdColumnName="AESTHETIC_QUALITY_ID")]
    [Serializable()]
    [DataObject()]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    public class PritavikAestheticQuality : Entity<int>
    {
        public const string IsCheckedField = "IsChecked";
        public const string NameField = "Name";
        
        [Transient()]
        private bool isChecked;
        
        /// <summary>
        /// There are no comments for IsChecked in the schema.
        /// </summary>
        public bool IsChecked
        {
            get
            {
                return this.isChecked;
            }
            set
            {
                this.isChecked = value;
                this.OnPropertyChanged("IsChecked");
            }
        }
        
        [ValidatePresence()]
        [ValidateLength(0, 100)]
        private string _name;
        
        [ReverseAssociation("AestheticQuality")]
        private readonly EntityCollection<PritavikCcsAestheticQuality> _pritavikCcsAestheticQualities = new EntityCollection<PritavikCcsAestheticQuality>();
        
        /// <summary>
        /// There are no comments for PritavikCcsAestheticQualities in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikCcsAestheticQuality> PritavikCcsAestheticQualities
        {
            get
            {
                return this.Get<PritavikCcsAestheticQuality>(this._pritavikCcsAestheticQualities);
            }
        }
        
        [ReverseAssociation("AestheticQuality")]
        private readonly EntityCollection<PritavikTtxCcsAestheticQuality> _pritavikTtxCcsAestheticQualities = new EntityCollection<PritavikTtxCcsAestheticQuality>();
        
        /// <summary>
        /// There are no comments for PritavikTtxCcsAestheticQualities in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikTtxCcsAestheticQuality> PritavikTtxCcsAestheticQualities
        {
            get
            {
                return this.Get<PritavikTtxCcsAestheticQuality>(this._pritavikTtxCcsAestheticQualities);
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
