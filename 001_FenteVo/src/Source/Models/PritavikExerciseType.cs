namespace FenteVo.Source.Models
{
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Validation;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <summary>
    /// There are no comments for PritavikExerciseType in the schema.
    /// </summary>
    [Table("PRITAVIK_EXERCISE_TYPE", IdColumnName="EXERCISE_TYPE_ID")]
    [Serializable()]
    [DataObject()]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    public class PritavikExerciseType : Entity<int>
    {
        public const string IsCheckedField = "IsChecked";
        public const string NameField = "Name";
        public const string ExerciseIdField = "ExerciseId";
        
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
        [Column("NAME")]
        private string _name;
        
        [Column("EXERCISE_ID")]
        private int _exerciseId;
        
        [ReverseAssociation("ExerciseType")]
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
        
        [ReverseAssociation("ExerciseType")]
        private readonly EntityCollection<PritavikAlertCause> _pritavikAlertCauses = new EntityCollection<PritavikAlertCause>();
        
        /// <summary>
        /// There are no comments for PritavikAlertCauses in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikAlertCause> PritavikAlertCauses
        {
            get
            {
                return this.Get<PritavikAlertCause>(this._pritavikAlertCauses);
            }
        }
        
        [ReverseAssociation("ExerciseType")]
        private readonly EntityCollection<PritavikContaminant> _pritavikContaminants = new EntityCollection<PritavikContaminant>();
        
        /// <summary>
        /// There are no comments for PritavikContaminants in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikContaminant> PritavikContaminants
        {
            get
            {
                return this.Get<PritavikContaminant>(this._pritavikContaminants);
            }
        }
        
        [ReverseAssociation("ExerciseType")]
        private readonly EntityCollection<PritavikDrill> _pritavikDrills = new EntityCollection<PritavikDrill>();
        
        /// <summary>
        /// There are no comments for PritavikDrills in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikDrill> PritavikDrills
        {
            get
            {
                return this.Get<PritavikDrill>(this._pritavikDrills);
            }
        }
        
        [ReverseAssociation("ExerciseType")]
        private readonly EntityCollection<PritavikFfs> _pritavikFfs = new EntityCollection<PritavikFfs>();
        
        /// <summary>
        /// There are no comments for PritavikFfs in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikFfs> PritavikFfs
        {
            get
            {
                return this.Get<PritavikFfs>(this._pritavikFfs);
            }
        }
        
        [ReverseAssociation("ExerciseType")]
        private readonly EntityCollection<PritavikIntroductionMethod> _pritavikIntroductionMethods = new EntityCollection<PritavikIntroductionMethod>();
        
        /// <summary>
        /// There are no comments for PritavikIntroductionMethods in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikIntroductionMethod> PritavikIntroductionMethods
        {
            get
            {
                return this.Get<PritavikIntroductionMethod>(this._pritavikIntroductionMethods);
            }
        }
        
        [ReverseAssociation("ExerciseType")]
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
        
        [ReverseAssociation("ExerciseType")]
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
        
        [ReverseAssociation("ExerciseType")]
        private readonly EntityCollection<PritavikTtx> _pritavikTtxes = new EntityCollection<PritavikTtx>();
        
        /// <summary>
        /// There are no comments for PritavikTtxes in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikTtx> PritavikTtxes
        {
            get
            {
                return this.Get<PritavikTtx>(this._pritavikTtxes);
            }
        }
        
        [ReverseAssociation("PritavikExerciseTypes")]
        private readonly EntityHolder<PritavikExercise> _exercise = new EntityHolder<PritavikExercise>();
        
        /// <summary>
        /// There are no comments for Exercise in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public PritavikExercise Exercise
        {
            get
            {
                return this.Get<PritavikExercise>(this._exercise);
            }
            set
            {
                this.Set<PritavikExercise>(this._exercise, value);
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
        /// There are no comments for ExerciseId in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public int ExerciseId
        {
            get
            {
                return this.Get(ref this._exerciseId, "ExerciseId");
            }
            set
            {
                this.Set(ref this._exerciseId, value, "ExerciseId");
            }
        }
    }
}
