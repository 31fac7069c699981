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
    /// There are no comments for PritavikAlarmType in the schema.
    /// </summary>
    [Table("PRITAVIK_ALARM_TYPE", IdColumnName="ALARM_TYPE_ID")]
    [Serializable()]
    [DataObject()]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    public class PritavikAlarmType : Entity<int>
    {
        public const string IsCheckedField = "IsChecked";
        public const string NameField = "Name";
        public const string DescriptionField = "Description";
        public const string ParentIdField = "ParentId";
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
        
        [ValidateLength(0, 100)]
        [ValidatePresence()]
        private string _name;
        
        [ValidateLength(0, 1000)]
        private string _description;
        
        [Column("PARENT_ID")]
        private System.Nullable<int> _parentId;
        
        [Column("EXERCISE_TYPE_ID")]
        private int _exerciseTypeId;
        
        [ReverseAssociation("Parent")]
        private readonly EntityCollection<PritavikAlarmType> _pritavikAlarmTypes = new EntityCollection<PritavikAlarmType>();
        
        /// <summary>
        /// There are no comments for PritavikAlarmTypes in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikAlarmType> PritavikAlarmTypes
        {
            get
            {
                return this.Get<PritavikAlarmType>(this._pritavikAlarmTypes);
            }
        }
        
        [ReverseAssociation("AlarmType")]
        private readonly EntityCollection<PritavikCcsDrill> _pritavikCcsDrills = new EntityCollection<PritavikCcsDrill>();
        
        /// <summary>
        /// There are no comments for PritavikCcsDrills in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikCcsDrill> PritavikCcsDrills
        {
            get
            {
                return this.Get<PritavikCcsDrill>(this._pritavikCcsDrills);
            }
        }
        
        [ReverseAssociation("AlarmType")]
        private readonly EntityCollection<PritavikDrillScParameter> _pritavikDrillScParameters = new EntityCollection<PritavikDrillScParameter>();
        
        /// <summary>
        /// There are no comments for PritavikDrillScParameters in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikDrillScParameter> PritavikDrillScParameters
        {
            get
            {
                return this.Get<PritavikDrillScParameter>(this._pritavikDrillScParameters);
            }
        }
        
        [ReverseAssociation("AlarmType")]
        private readonly EntityCollection<PritavikEsmDrill> _pritavikEsmDrillsByAlarmType = new EntityCollection<PritavikEsmDrill>();
        
        /// <summary>
        /// There are no comments for PritavikEsmDrillsByAlarmType in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikEsmDrill> PritavikEsmDrillsByAlarmType
        {
            get
            {
                return this.Get<PritavikEsmDrill>(this._pritavikEsmDrillsByAlarmType);
            }
        }
        
        [ReverseAssociation("AlarmTypeNoVideo")]
        private readonly EntityCollection<PritavikEsmDrill> _pritavikEsmDrillsByAlarmTypeNoVideo = new EntityCollection<PritavikEsmDrill>();
        
        /// <summary>
        /// There are no comments for PritavikEsmDrillsByAlarmTypeNoVideo in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikEsmDrill> PritavikEsmDrillsByAlarmTypeNoVideo
        {
            get
            {
                return this.Get<PritavikEsmDrill>(this._pritavikEsmDrillsByAlarmTypeNoVideo);
            }
        }
        
        [ReverseAssociation("AlarmType")]
        private readonly EntityCollection<PritavikFfsCcsDetail> _pritavikFfsCcsDetails = new EntityCollection<PritavikFfsCcsDetail>();
        
        /// <summary>
        /// There are no comments for PritavikFfsCcsDetails in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikFfsCcsDetail> PritavikFfsCcsDetails
        {
            get
            {
                return this.Get<PritavikFfsCcsDetail>(this._pritavikFfsCcsDetails);
            }
        }
        
        [ReverseAssociation("AlarmType")]
        private readonly EntityCollection<PritavikFfsEsmDetail> _pritavikFfsEsmDetailsByAlarmType = new EntityCollection<PritavikFfsEsmDetail>();
        
        /// <summary>
        /// There are no comments for PritavikFfsEsmDetailsByAlarmType in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikFfsEsmDetail> PritavikFfsEsmDetailsByAlarmType
        {
            get
            {
                return this.Get<PritavikFfsEsmDetail>(this._pritavikFfsEsmDetailsByAlarmType);
            }
        }
        
        [ReverseAssociation("AlarmTypeNoVideo")]
        private readonly EntityCollection<PritavikFfsEsmDetail> _pritavikFfsEsmDetailsByAlarmTypeNoVideo = new EntityCollection<PritavikFfsEsmDetail>();
        
        /// <summary>
        /// There are no comments for PritavikFfsEsmDetailsByAlarmTypeNoVideo in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikFfsEsmDetail> PritavikFfsEsmDetailsByAlarmTypeNoVideo
        {
            get
            {
                return this.Get<PritavikFfsEsmDetail>(this._pritavikFfsEsmDetailsByAlarmTypeNoVideo);
            }
        }
        
        [ReverseAssociation("AlarmType")]
        private readonly EntityCollection<PritavikFfsPhsDetail> _pritavikFfsPhsDetails = new EntityCollection<PritavikFfsPhsDetail>();
        
        /// <summary>
        /// There are no comments for PritavikFfsPhsDetails in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikFfsPhsDetail> PritavikFfsPhsDetails
        {
            get
            {
                return this.Get<PritavikFfsPhsDetail>(this._pritavikFfsPhsDetails);
            }
        }
        
        [ReverseAssociation("AlarmType")]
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
        
        [ReverseAssociation("AlarmType")]
        private readonly EntityCollection<PritavikTtxCcs> _pritavikTtxCcs = new EntityCollection<PritavikTtxCcs>();
        
        /// <summary>
        /// There are no comments for PritavikTtxCcs in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikTtxCcs> PritavikTtxCcs
        {
            get
            {
                return this.Get<PritavikTtxCcs>(this._pritavikTtxCcs);
            }
        }
        
        [ReverseAssociation("AlarmType")]
        private readonly EntityCollection<PritavikTtxCmCcsDetail> _pritavikTtxCmCcsDetails = new EntityCollection<PritavikTtxCmCcsDetail>();
        
        /// <summary>
        /// There are no comments for PritavikTtxCmCcsDetails in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikTtxCmCcsDetail> PritavikTtxCmCcsDetails
        {
            get
            {
                return this.Get<PritavikTtxCmCcsDetail>(this._pritavikTtxCmCcsDetails);
            }
        }
        
        [ReverseAssociation("AlarmType")]
        private readonly EntityCollection<PritavikTtxCmEsmDetail> _pritavikTtxCmEsmDetailsByAlarmType = new EntityCollection<PritavikTtxCmEsmDetail>();
        
        /// <summary>
        /// There are no comments for PritavikTtxCmEsmDetailsByAlarmType in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikTtxCmEsmDetail> PritavikTtxCmEsmDetailsByAlarmType
        {
            get
            {
                return this.Get<PritavikTtxCmEsmDetail>(this._pritavikTtxCmEsmDetailsByAlarmType);
            }
        }
        
        [ReverseAssociation("AlarmTypeNoVideo")]
        private readonly EntityCollection<PritavikTtxCmEsmDetail> _pritavikTtxCmEsmDetailsByAlarmTypeNoVideo = new EntityCollection<PritavikTtxCmEsmDetail>();
        
        /// <summary>
        /// There are no comments for PritavikTtxCmEsmDetailsByAlarmTypeNoVideo in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikTtxCmEsmDetail> PritavikTtxCmEsmDetailsByAlarmTypeNoVideo
        {
            get
            {
                return this.Get<PritavikTtxCmEsmDetail>(this._pritavikTtxCmEsmDetailsByAlarmTypeNoVideo);
            }
        }
        
        [ReverseAssociation("AlarmType")]
        private readonly EntityCollection<PritavikTtxCmPhsDetail> _pritavikTtxCmPhsDetails = new EntityCollection<PritavikTtxCmPhsDetail>();
        
        /// <summary>
        /// There are no comments for PritavikTtxCmPhsDetails in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikTtxCmPhsDetail> PritavikTtxCmPhsDetails
        {
            get
            {
                return this.Get<PritavikTtxCmPhsDetail>(this._pritavikTtxCmPhsDetails);
            }
        }
        
        [ReverseAssociation("AlarmType")]
        private readonly EntityCollection<PritavikTtxEsm> _pritavikTtxEsmsByAlarmType = new EntityCollection<PritavikTtxEsm>();
        
        /// <summary>
        /// There are no comments for PritavikTtxEsmsByAlarmType in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikTtxEsm> PritavikTtxEsmsByAlarmType
        {
            get
            {
                return this.Get<PritavikTtxEsm>(this._pritavikTtxEsmsByAlarmType);
            }
        }
        
        [ReverseAssociation("AlarmTypeNoVideo")]
        private readonly EntityCollection<PritavikTtxEsm> _pritavikTtxEsmsByAlarmTypeNoVideo = new EntityCollection<PritavikTtxEsm>();
        
        /// <summary>
        /// There are no comments for PritavikTtxEsmsByAlarmTypeNoVideo in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikTtxEsm> PritavikTtxEsmsByAlarmTypeNoVideo
        {
            get
            {
                return this.Get<PritavikTtxEsm>(this._pritavikTtxEsmsByAlarmTypeNoVideo);
            }
        }
        
        [ReverseAssociation("AlarmType")]
        private readonly EntityCollection<PritavikTtxSc> _pritavikTtxScs = new EntityCollection<PritavikTtxSc>();
        
        /// <summary>
        /// There are no comments for PritavikTtxScs in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikTtxSc> PritavikTtxScs
        {
            get
            {
                return this.Get<PritavikTtxSc>(this._pritavikTtxScs);
            }
        }
        
        [ReverseAssociation("AlarmType")]
        private readonly EntityCollection<PritavikTtxScParameter> _pritavikTtxScParameters = new EntityCollection<PritavikTtxScParameter>();
        
        /// <summary>
        /// There are no comments for PritavikTtxScParameters in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikTtxScParameter> PritavikTtxScParameters
        {
            get
            {
                return this.Get<PritavikTtxScParameter>(this._pritavikTtxScParameters);
            }
        }
        
        [ReverseAssociation("PritavikAlarmTypes")]
        private readonly EntityHolder<PritavikAlarmType> _parent = new EntityHolder<PritavikAlarmType>();
        
        /// <summary>
        /// There are no comments for Parent in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public PritavikAlarmType Parent
        {
            get
            {
                return this.Get<PritavikAlarmType>(this._parent);
            }
            set
            {
                this.Set<PritavikAlarmType>(this._parent, value);
            }
        }
        
        [ReverseAssociation("PritavikAlarmTypes")]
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
    }
}
