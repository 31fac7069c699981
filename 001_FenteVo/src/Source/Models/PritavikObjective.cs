namespace FenteVo.Source.Models
{
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Validation;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <summary>
    /// There are no comments for PritavikObjective in the schema.
    /// </summary>
    [Table("PRITAVIK_OBJECTIVE", IdColumnName="OBJECTIVE_ID")]
    [Serializable()]
    [DataObject()]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    public class PritavikObjective : Entity<int>
    {
        public const string IsCheckedField = "IsChecked";
        public const string IsCollapsedField = "IsCollapsed";
        public const string AreChildrenCollapsedField = "AreChildrenCollapsed";
        public const string IsParentField = "IsParent";
        public const string IsChildField = "IsChild";
        public const string LevelField = "Level";
        public const string TitleField = "Title";
        public const string DescriptionField = "Description";
        public const string ParentIdField = "ParentId";
        public const string ExerciseTypeIdField = "ExerciseTypeId";
        public const string IsSysField = "IsSys";
        public const string OrderIdField = "OrderId";
        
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
        
        [Transient()]
        private bool isCollapsed;
        
        /// <summary>
        /// There are no comments for IsCollapsed in the schema.
        /// </summary>
        public bool IsCollapsed
        {
            get
            {
                return this.isCollapsed;
            }
            set
            {
                this.isCollapsed = value;
                this.OnPropertyChanged("IsCollapsed");
            }
        }
        
        [Transient()]
        private bool areChildrenCollapsed;
        
        /// <summary>
        /// There are no comments for AreChildrenCollapsed in the schema.
        /// </summary>
        public bool AreChildrenCollapsed
        {
            get
            {
                return this.areChildrenCollapsed;
            }
            set
            {
                this.areChildrenCollapsed = value;
                this.OnPropertyChanged("AreChildrenCollapsed");
            }
        }
        
        [Transient()]
        private bool isParent;
        
        /// <summary>
        /// There are no comments for IsParent in the schema.
        /// </summary>
        public bool IsParent
        {
            get
            {
                return this.isParent;
            }
            set
            {
                this.isParent = value;
                this.OnPropertyChanged("IsParent");
            }
        }
        
        [Transient()]
        private bool isChild;
        
        /// <summary>
        /// There are no comments for IsChild in the schema.
        /// </summary>
        public bool IsChild
        {
            get
            {
                return this.isChild;
            }
            set
            {
                this.isChild = value;
                this.OnPropertyChanged("IsChild");
            }
        }
        
        [Transient()]
        private uint level;
        
        /// <summary>
        /// There are no comments for Level in the schema.
        /// </summary>
        public uint Level
        {
            get
            {
                return this.level;
            }
            set
            {
                this.level = value;
                this.OnPropertyChanged("Level");
            }
        }
        
        /// <summary>
        /// A main objective is one without a parent objective.
        /// </summary>
        public bool IsMain
        {
            get
            {
                return !this.ParentId.HasValue;
            }
        }
        
        [ValidateLength(0, 100)]
        [ValidatePresence()]
        [Column("TITLE")]
        private string _title;
        
        [ValidateLength(0, 4000)]
        [Column("DESCRIPTION")]
        private string _description;
        
        [Column("PARENT_ID")]
        private System.Nullable<int> _parentId;
        
        [Column("EXERCISE_TYPE_ID")]
        private int _exerciseTypeId;
        
        [Column("IS_SYS")]
        private System.Nullable<bool> _isSys;
        
        [Column("ORDER_ID")]
        private System.Nullable<short> _orderId;
        
        [ReverseAssociation("Parent")]
        private readonly EntityCollection<PritavikObjective> _pritavikObjectives = new EntityCollection<PritavikObjective>();
        
        /// <summary>
        /// There are no comments for PritavikObjectives in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikObjective> PritavikObjectives
        {
            get
            {
                return this.Get<PritavikObjective>(this._pritavikObjectives);
            }
        }
        
        [ReverseAssociation("Objective")]
        private readonly EntityCollection<PritavikDrillObjective> _pritavikDrillObjectives = new EntityCollection<PritavikDrillObjective>();
        
        /// <summary>
        /// There are no comments for PritavikDrillObjectives in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikDrillObjective> PritavikDrillObjectives
        {
            get
            {
                return this.Get<PritavikDrillObjective>(this._pritavikDrillObjectives);
            }
        }
        
        [ReverseAssociation("Objective")]
        private readonly EntityCollection<PritavikFfsObjective> _pritavikFfsObjectives = new EntityCollection<PritavikFfsObjective>();
        
        /// <summary>
        /// There are no comments for PritavikFfsObjectives in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikFfsObjective> PritavikFfsObjectives
        {
            get
            {
                return this.Get<PritavikFfsObjective>(this._pritavikFfsObjectives);
            }
        }
        
        [ReverseAssociation("Objective")]
        private readonly EntityCollection<PritavikSw> _pritavikSws = new EntityCollection<PritavikSw>();
        
        /// <summary>
        /// There are no comments for PritavikSws in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikSw> PritavikSws
        {
            get
            {
                return this.Get<PritavikSw>(this._pritavikSws);
            }
        }
        
        [ReverseAssociation("Objective")]
        private readonly EntityCollection<PritavikTtxObjective> _pritavikTtxObjectives = new EntityCollection<PritavikTtxObjective>();
        
        /// <summary>
        /// There are no comments for PritavikTtxObjectives in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikTtxObjective> PritavikTtxObjectives
        {
            get
            {
                return this.Get<PritavikTtxObjective>(this._pritavikTtxObjectives);
            }
        }
        
        [ReverseAssociation("PritavikObjectives")]
        private readonly EntityHolder<PritavikObjective> _parent = new EntityHolder<PritavikObjective>();
        
        /// <summary>
        /// There are no comments for Parent in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public PritavikObjective Parent
        {
            get
            {
                return this.Get<PritavikObjective>(this._parent);
            }
            set
            {
                this.Set<PritavikObjective>(this._parent, value);
            }
        }
        
        [ReverseAssociation("PritavikObjectives")]
        private readonly EntityHolder<PritavikExerciseType> _exerciseType = new EntityHolder<PritavikExerciseType>();
        
        /// <summary>
        /// There are no comments for ExerciseType in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public PritavikExerciseType ExerciseType
        {
            get
            {
                return this.Get<PritavikExerciseType>(this._exerciseType);
            }
            set
            {
                this.Set<PritavikExerciseType>(this._exerciseType, value);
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
        
        /// <summary>
        /// There are no comments for ParentId in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public System.Nullable<int> ParentId
        {
            get
            {
                return this.Get(ref this._parentId, "ParentId");
            }
            set
            {
                this.Set(ref this._parentId, value, "ParentId");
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
        /// There are no comments for IsSys in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public System.Nullable<bool> IsSys
        {
            get
            {
                return this.Get(ref this._isSys, "IsSys");
            }
            set
            {
                this.Set(ref this._isSys, value, "IsSys");
            }
        }
        
        /// <summary>
        /// There are no comments for OrderId in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public System.Nullable<short> OrderId
        {
            get
            {
                return this.Get(ref this._orderId, "OrderId");
            }
            set
            {
                this.Set(ref this._orderId, value, "OrderId");
            }
        }
    }
}
