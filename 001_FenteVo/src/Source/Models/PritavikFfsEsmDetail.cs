/*
 * Maps one row of PRITAVIK_FFS_ESM_DETAIL onto a LightSpeed entity keyed by an int identity in
 * FFS_ESM_DETAIL_ID. Each column sits in a private field named by its Column attribute. A property
 * reaches each field by calling the base class's Get and Set with the property name, so LightSpeed
 * can track changes for the next save. Four lookups are nullable foreign keys, each paired with an
 * EntityHolder that loads or assigns the related entity. The parent key FfsId is a plain int and
 * so is never null. Text length limits are checked when LightSpeed validates the entity, not by
 * the setters.
 */
namespace FenteVo.Source.Models
{
    using System;
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Linq;
    
    /// <summary>
    /// Entity stored in PRITAVIK_FFS_ESM_DETAIL. It holds the details of one alert for its parent
    /// PritavikFfs, and most of its lookups are optional. Each lookup is paired with an "Other" text
    /// field for free-text entries.
    /// </summary>
    [global::System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    [global::System.ComponentModel.DataObject()]
    [global::Mindscape.LightSpeed.Table("PRITAVIK_FFS_ESM_DETAIL", IdColumnName="FFS_ESM_DETAIL_ID")]
    public class PritavikFfsEsmDetail : global::Mindscape.LightSpeed.Entity<int>
    {
        
        /// <summary>
        /// Nullable short, so the alert number may be left empty. A set value must fit the short
        /// range of -32768 to 32767, so an int such as 40000 cannot be assigned without an explicit
        /// cast.
        /// </summary>
        [global::Mindscape.LightSpeed.Column("ALERT_NUMBER")]
        private global::System.Nullable<short> _alertNumber;
        /// <summary>
        /// Each Field constant repeats the exact property name passed to Get and Set, so callers
        /// can name the property without a literal. Renaming a property means changing its constant
        /// and both string arguments together.
        /// </summary>
        public const string AlertNumberField = "AlertNumber";
        /// <summary>
        /// ValidateLength(0, 100) lets a string of up to 100 characters pass validation, while a
        /// 101-character entry makes the entity invalid. The setter itself neither trims nor
        /// rejects it.
        /// </summary>
        [global::Mindscape.LightSpeed.Column("ALERT_TYPE_OTHER")]
        [global::Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
        private string _alertTypeOther;
        public const string AlertTypeOtherField = "AlertTypeOther";
        /// <summary>
        /// Nullable bool with three states: null when unanswered, otherwise true or false. Nothing
        /// in this class ties it to AlarmTypeNoVideoId or AlarmTypeNoVideoOther, so any combination
        /// of the three can be stored.
        /// </summary>
        [global::Mindscape.LightSpeed.Column("IS_ALARM_TYPE_NO_VIDEO")]
        private global::System.Nullable<bool> _isAlarmTypeNoVideo;
        public const string IsAlarmTypeNoVideoField = "IsAlarmTypeNoVideo";
        [global::Mindscape.LightSpeed.Column("ALARM_TYPE_NO_VIDEO_OTHER")]
        [global::Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
        private string _alarmTypeNoVideoOther;
        public const string AlarmTypeNoVideoOtherField = "AlarmTypeNoVideoOther";
        [global::Mindscape.LightSpeed.Column("FACILITY_TYPE_OTHER")]
        [global::Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
        private string _facilityTypeOther;
        public const string FacilityTypeOtherField = "FacilityTypeOther";
        /// <summary>
        /// Free text under the same 100-character validation limit as the Other fields, with no
        /// lookup list behind it.
        /// </summary>
        [global::Mindscape.LightSpeed.Column("FACILITY_LOCATION")]
        [global::Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
        private string _facilityLocation;
        public const string FacilityLocationField = "FacilityLocation";
        /// <summary>
        /// Plain text rather than a key to another entity, so the recipient is stored exactly as
        /// entered, up to 100 characters.
        /// </summary>
        [global::Mindscape.LightSpeed.Column("ALERT_RECIPIENT")]
        [global::Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
        private string _alertRecipient;
        public const string AlertRecipientField = "AlertRecipient";
        /// <summary>
        /// Nullable DateTime that is stored as assigned. This class does no time-zone conversion or
        /// range check.
        /// </summary>
        [global::Mindscape.LightSpeed.Column("ALERT_TIME")]
        private global::System.Nullable<System.DateTime> _alertTime;
        public const string AlertTimeField = "AlertTime";
        [global::Mindscape.LightSpeed.Column("INTRODUCTION_METHOD_OTHER")]
        [global::Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
        private string _introductionMethodOther;
        public const string IntroductionMethodOtherField = "IntroductionMethodOther";
        /// <summary>
        /// Both AlarmTypeId and AlarmTypeNoVideoId point at the same PritavikAlarmType lookup list,
        /// which is why the two associations below need different reverse names.
        /// </summary>
        [global::Mindscape.LightSpeed.Column("ALARM_TYPE_ID")]
        private global::System.Nullable<int> _alarmTypeId;
        /// <summary>
        /// The nullable int keys below are the stored side of the lookup associations. Null means
        /// no lookup row is linked.
        /// </summary>
        public const string AlarmTypeIdField = "AlarmTypeId";
        [global::Mindscape.LightSpeed.Column("ALARM_TYPE_NO_VIDEO_ID")]
        private global::System.Nullable<int> _alarmTypeNoVideoId;
        public const string AlarmTypeNoVideoIdField = "AlarmTypeNoVideoId";
        /// <summary>
        /// Paired by name with the _facilityType holder, so assigning FacilityType also updates
        /// this key.
        /// </summary>
        [global::Mindscape.LightSpeed.Column("FACILITY_TYPE_ID")]
        private global::System.Nullable<int> _facilityTypeId;
        public const string FacilityTypeIdField = "FacilityTypeId";
        /// <summary>
        /// Plain int, so the parent key cannot be null. A new entity holds 0 here until FfsId is
        /// set or Ffs is assigned.
        /// </summary>
        [global::Mindscape.LightSpeed.Column("FFS_ID")]
        private int _ffsId;
        public const string FfsIdField = "FfsId";
        /// <summary>
        /// Paired by name with the _introductionMethod holder. It is null when no method from the
        /// lookup list is chosen.
        /// </summary>
        [global::Mindscape.LightSpeed.Column("INTRODUCTION_METHOD_ID")]
        private global::System.Nullable<int> _introductionMethodId;
        public const string IntroductionMethodIdField = "IntroductionMethodId";
        /// <summary>
        /// The reverse collection name includes "ByAlarmType" so that PritavikAlarmType can tell this
        /// link apart from the no-video link. Both strings must match members on PritavikAlarmType.
        /// </summary>
        [ReverseAssociation("PritavikFfsEsmDetailsByAlarmType")]
        private readonly global::Mindscape.LightSpeed.EntityHolder<PritavikAlarmType> _alarmType = new global::Mindscape.LightSpeed.EntityHolder<PritavikAlarmType>();
        
        /// <summary>
        /// Get on the holder returns the linked PritavikAlarmType, loading it through the entity's
        /// unit of work when it is not yet in memory. It yields null when AlarmTypeId is null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public PritavikAlarmType AlarmType
        {
            get
            {
                return this.Get(this._alarmType);
            }
            set
            {
                // Assigning an entity here also updates _alarmTypeId, because LightSpeed pairs
                // this holder with the field of the same name plus Id.
                this.Set(this._alarmType, value);
            }
        }
        
        /// <summary>
        /// This is the second association to PritavikAlarmType, kept in step with AlarmTypeNoVideoId. If
        /// its reverse name were the same as the first one, the two collections would collide.
        /// </summary>
        [ReverseAssociation("PritavikFfsEsmDetailsByAlarmTypeNoVideo")]
        private readonly global::Mindscape.LightSpeed.EntityHolder<PritavikAlarmType> _alarmTypeNoVideo = new global::Mindscape.LightSpeed.EntityHolder<PritavikAlarmType>();
        
        /// <summary>
        /// Same pattern as AlarmType, but paired with _alarmTypeNoVideoId. The two properties can
        /// point at different PritavikAlarmType rows or at the same one.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public PritavikAlarmType AlarmTypeNoVideo
        {
            get
            {
                return this.Get(this._alarmTypeNoVideo);
            }
            set
            {
                this.Set(this._alarmTypeNoVideo, value);
            }
        }
        
        [ReverseAssociation("PritavikFfsEsmDetails")]
        private readonly global::Mindscape.LightSpeed.EntityHolder<PritavikFacilityType> _facilityType = new global::Mindscape.LightSpeed.EntityHolder<PritavikFacilityType>();
        
        /// <summary>
        /// Reads or assigns the related PritavikFacilityType through its holder, kept in step with
        /// FacilityTypeId. It is null when no facility type is linked.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public PritavikFacilityType FacilityType
        {
            get
            {
                return this.Get(this._facilityType);
            }
            set
            {
                this.Set(this._facilityType, value);
            }
        }
        
        [ReverseAssociation("PritavikFfsEsmDetails")]
        private readonly global::Mindscape.LightSpeed.EntityHolder<PritavikFfs> _ffs = new global::Mindscape.LightSpeed.EntityHolder<PritavikFfs>();
        
        /// <summary>
        /// The parent record. The key behind it is a non-nullable int, so unlike the four lookups
        /// this link has no empty state.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public PritavikFfs Ffs
        {
            get
            {
                return this.Get(this._ffs);
            }
            set
            {
                this.Set(this._ffs, value);
            }
        }
        
        [ReverseAssociation("PritavikFfsEsmDetails")]
        private readonly global::Mindscape.LightSpeed.EntityHolder<PritavikIntroductionMethod> _introductionMethod = new global::Mindscape.LightSpeed.EntityHolder<PritavikIntroductionMethod>();
        
        /// <summary>
        /// Optional link kept in step with IntroductionMethodId. Reading it loads the method on
        /// demand.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public PritavikIntroductionMethod IntroductionMethod
        {
            get
            {
                return this.Get(this._introductionMethod);
            }
            set
            {
                this.Set(this._introductionMethod, value);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public global::System.Nullable<short> AlertNumber
        {
            get
            {
                // Get takes the field by reference plus the property name, so LightSpeed reads the
                // stored value under the same name that AlertNumberField holds.
                return this.Get(ref this._alertNumber, "AlertNumber");
            }
            set
            {
                // Set writes through LightSpeed, which records the property as changed so the next
                // save of the unit of work includes it, and raises change notification.
                this.Set(ref this._alertNumber, value, "AlertNumber");
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public string AlertTypeOther
        {
            get
            {
                return this.Get(ref this._alertTypeOther, "AlertTypeOther");
            }
            set
            {
                this.Set(ref this._alertTypeOther, value, "AlertTypeOther");
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public global::System.Nullable<bool> IsAlarmTypeNoVideo
        {
            get
            {
                return this.Get(ref this._isAlarmTypeNoVideo, "IsAlarmTypeNoVideo");
            }
            set
            {
                this.Set(ref this._isAlarmTypeNoVideo, value, "IsAlarmTypeNoVideo");
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public string AlarmTypeNoVideoOther
        {
            get
            {
                return this.Get(ref this._alarmTypeNoVideoOther, "AlarmTypeNoVideoOther");
            }
            set
            {
                this.Set(ref this._alarmTypeNoVideoOther, value, "AlarmTypeNoVideoOther");
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public string FacilityTypeOther
        {
            get
            {
                return this.Get(ref this._facilityTypeOther, "FacilityTypeOther");
            }
            set
            {
                this.Set(ref this._facilityTypeOther, value, "FacilityTypeOther");
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public string FacilityLocation
        {
            get
            {
                return this.Get(ref this._facilityLocation, "FacilityLocation");
            }
            set
            {
                this.Set(ref this._facilityLocation, value, "FacilityLocation");
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public string AlertRecipient
        {
            get
            {
                return this.Get(ref this._alertRecipient, "AlertRecipient");
            }
            set
            {
                this.Set(ref this._alertRecipient, value, "AlertRecipient");
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public global::System.Nullable<System.DateTime> AlertTime
        {
            get
            {
                return this.Get(ref this._alertTime, "AlertTime");
            }
            set
            {
                this.Set(ref this._alertTime, value, "AlertTime");
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public string IntroductionMethodOther
        {
            get
            {
                return this.Get(ref this._introductionMethodOther, "IntroductionMethodOther");
            }
            set
            {
                this.Set(ref this._introductionMethodOther, value, "IntroductionMethodOther");
            }
        }
        
        /// <summary>
        /// Setting the raw key links a lookup by ID without loading it. The AlarmType property
        /// resolves that ID when it is next read.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public global::System.Nullable<int> AlarmTypeId
        {
            get
            {
                return this.Get(ref this._alarmTypeId, "AlarmTypeId");
            }
            set
            {
                this.Set(ref this._alarmTypeId, value, "AlarmTypeId");
            }
        }
        
        /// <summary>
        /// Independent of AlarmTypeId: setting one never changes the other, even when both name the
        /// same lookup row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public global::System.Nullable<int> AlarmTypeNoVideoId
        {
            get
            {
                return this.Get(ref this._alarmTypeNoVideoId, "AlarmTypeNoVideoId");
            }
            set
            {
                this.Set(ref this._alarmTypeNoVideoId, value, "AlarmTypeNoVideoId");
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public global::System.Nullable<int> FacilityTypeId
        {
            get
            {
                return this.Get(ref this._facilityTypeId, "FacilityTypeId");
            }
            set
            {
                this.Set(ref this._facilityTypeId, value, "FacilityTypeId");
            }
        }
        
        /// <summary>
        /// Assigning FfsId moves this detail to another parent by key. The Ffs property then
        /// reflects the new key.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public int FfsId
        {
            get
            {
                return this.Get(ref this._ffsId, "FfsId");
            }
            set
            {
                this.Set(ref this._ffsId, value, "FfsId");
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public global::System.Nullable<int> IntroductionMethodId
        {
            get
            {
                // Null leaves the introduction method unset. The setter does not check that a
                // non-null ID exists in the lookup table.
                return this.Get(ref this._introductionMethodId, "IntroductionMethodId");
            }
            set
            {
                this.Set(ref this._introductionMethodId, value, "IntroductionMethodId");
            }
        }
    }
}
