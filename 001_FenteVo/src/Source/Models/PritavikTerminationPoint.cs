namespace FenteVo.Source.Models
{
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Validation;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <summary>
    /// There are no comments for PritavikTerminationPoint in the schema.
    /// </summary>
    [Table("PRITAVIK_TERMINATION_POINT", IdColumnName="TERMINATION_POINT_ID")]
    [Serializable()]
    [DataObject()]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    public class PritavikTerminationPoint : Entity<int>
    {
        public const string IsCheckedField = "IsChecked";
        public const string NameField = "Name";
        public const string ExerciseTypeIdField = "ExerciseTypeId";
        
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
        
        [ValidateLength(0, 250)]
        [ValidatePresence()]
        [Column("NAME")]
        private string _name;
        
        [Column("EXERCISE_TYPE_ID")]
        private int _exerciseTypeId;
        
        [ReverseAssociation("TerminationPoint")]
        private readonly EntityCollection<PritavikCcsDrillDetail> _pritavikCcsDrillDetails = new EntityCollection<PritavikCcsDrillDetail>();
        
        /// <summary>
        /// There are no comments for PritavikCcsDrillDetails in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikCcsDrillDetail> PritavikCcsDrillDetails
        {
            get
            {
                return this.Get<PritavikCcsDrillDetail>(this._pritavikCcsDrillDetails);
            }
        }
        
        [ReverseAssociation("TerminationPoint")]
        private readonly EntityCollection<PritavikEsmDrillDetail> _pritavikEsmDrillDetails = new EntityCollection<PritavikEsmDrillDetail>();
        
        /// <summary>
        /// There are no comments for PritavikEsmDrillDetails in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikEsmDrillDetail> PritavikEsmDrillDetails
        {
            get
            {
                return this.Get<PritavikEsmDrillDetail>(this._pritavikEsmDrillDetails);
            }
        }
        
        [ReverseAssociation("TerminationPoint")]
        private readonly EntityCollection<PritavikFfsEsm> _pritavikFfsEsms = new EntityCollection<PritavikFfsEsm>();
        
        /// <summary>
        /// There are no comments for PritavikFfsEsms in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikFfsEsm> PritavikFfsEsms
        {
            get
            {
                return this.Get<PritavikFfsEsm>(this._pritavikFfsEsms);
            }
        }
        
        [ReverseAssociation("TerminationPoint")]
        private readonly EntityCollection<PritavikPhsDrillDetail> _pritavikPhsDrillDetails = new EntityCollection<PritavikPhsDrillDetail>();
        
        /// <summary>
        /// There are no comments for PritavikPhsDrillDetails in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikPhsDrillDetail> PritavikPhsDrillDetails
        {
            get
            {
                return this.Get<PritavikPhsDrillDetail>(this._pritavikPhsDrillDetails);
            }
        }
        
        [ReverseAssociation("TerminationPoint")]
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
        
        [ReverseAssociation("TerminationPoint")]
        private readonly EntityCollection<PritavikWqmDrillDetail> _pritavikWqmDrillDetails = new EntityCollection<PritavikWqmDrillDetail>();
        
        /// <summary>
        /// There are no comments for PritavikWqmDrillDetails in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikWqmDrillDetail> PritavikWqmDrillDetails
        {
            get
            {
                return this.Get<PritavikWqmDrillDetail>(this._pritavikWqmDrillDetails);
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
    }
}
