namespace FenteVo.Source.Models
{
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Validation;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <summary>
    /// There are no comments for PritavikScLabObjective in the schema.
    /// </summary>
    [Table("PRITAVIK_SC_LAB_OBJECTIVE", IdColumnName="SC_LAB_OBJECTIVE_ID")]
    [Serializable()]
    [DataObject()]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    public class PritavikScLabObjective : Entity<int>
    {
        public const string IsCheckedField = "IsChecked";
        public const string TitleField = "Title";
        public const string DescriptionField = "Description";
        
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
        
        [ValidateLength(0, 100)]
        [ValidatePresence()]
        [Column("TITLE")]
        private string _title;
        
        [ValidateLength(0, 1000)]
        [Column("DESCRIPTION")]
        private string _description;
        
        [ReverseAssociation("ScLabObjective")]
        private readonly EntityCollection<PritavikScDrillLabObjective> _pritavikScDrillLabObjectives = new EntityCollection<PritavikScDrillLabObjective>();
        
        /// <summary>
        /// There are no comments for PritavikScDrillLabObjectives in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikScDrillLabObjective> PritavikScDrillLabObjectives
        {
            get
            {
                return this.Get<PritavikScDrillLabObjective>(this._pritavikScDrillLabObjectives);
            }
        }
        
        /// <summary>
        /// There are no comments for Title in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string Title
        {
            get
            {
                return this.Get(ref this._title, "Title");
            }
            set
            {
                this.Set(ref this._title, value, "Title");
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
