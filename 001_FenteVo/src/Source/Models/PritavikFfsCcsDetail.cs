/*
 * Maps one row of PRITAVIK_FFS_CCS_DETAIL to a LightSpeed entity whose persisted fields are read
 * and written only through the base class Get and Set helpers. Each to-one link pairs an
 * EntityHolder with a raw id field: AlarmType with AlarmTypeId, Ffs with FfsId, and
 * IntroductionMethod with IntroductionMethodId. The child complaints sit in an EntityCollection.
 * Validation attributes on the fields cap string lengths. OnValidating hands straight to the base
 * class, so those attribute checks are the only rules applied before a save.
 */
namespace FenteVo.Source.Models
{
    using System;
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Linq;
    
    
    /// <summary>
    /// Persisted alert detail for a PritavikFfs record, stored in PRITAVIK_FFS_CCS_DETAIL with
    /// FFS_CCS_DETAIL_ID as its int key. It belongs to exactly one PritavikFfs through FfsId. An alarm
    /// type and an introduction method are both optional, and it owns a list of
    /// PritavikFfsCcsDetailComplain children.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
    [global::Mindscape.LightSpeed.TableAttribute("PRITAVIK_FFS_CCS_DETAIL", IdColumnName="FFS_CCS_DETAIL_ID")]
    [Serializable()]
    [global::System.ComponentModel.DataObjectAttribute()]
    public class PritavikFfsCcsDetail : global::Mindscape.LightSpeed.Entity<int>
    {
        
        /// <summary>
        /// Each ...Field constant holds the exact property name that the matching property passes
        /// to Get and Set below. Callers can use it wherever a property name is taken as a string.
        /// Renaming a property without its constant breaks that match.
        /// </summary>
        public const string AlertNumberField = "AlertNumber";
        
        public const string AlarmTypeOtherField = "AlarmTypeOther";
        
        public const string AlertLocationField = "AlertLocation";
        
        public const string AlertTimeField = "AlertTime";
        
        public const string AlertRecipientField = "AlertRecipient";
        
        public const string NumberOfComplaintsField = "NumberOfComplaints";
        
        public const string ComplaintDetailField = "ComplaintDetail";
        
        public const string OtherField = "Other";
        
        public const string IntroductionMethodOtherField = "IntroductionMethodOther";
        
        public const string AlarmTypeIdField = "AlarmTypeId";
        
        public const string FfsIdField = "FfsId";
        
        public const string IntroductionMethodIdField = "IntroductionMethodId";
        
        /// <summary>
        /// To-many side of the link. Each PritavikFfsCcsDetailComplain points back here through its
        /// FfsCcsDetail property, which is the name this attribute gives.
        /// </summary>
        [global::Mindscape.LightSpeed.ReverseAssociationAttribute("FfsCcsDetail")]
        private readonly EntityCollection<PritavikFfsCcsDetailComplain> _pritavikFfsCcsDetailComplains = new EntityCollection<PritavikFfsCcsDetailComplain>();
        
        /// <summary>
        /// Nullable short, so the column may hold no value at all. A set value must fit the short
        /// range, -32768 to 32767.
        /// </summary>
        [global::Mindscape.LightSpeed.ColumnAttribute("ALERT_NUMBER")]
        private System.Nullable<short> _alertNumber;
        
        /// <summary>
        /// Free text that goes with AlarmType. ValidateLength(0, 100) allows zero length and fails
        /// above 100 characters. The check runs when the entity is validated, not when the property
        /// is assigned, so an over-long value sits in memory until then.
        /// </summary>
        [global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
        [global::Mindscape.LightSpeed.ColumnAttribute("ALARM_TYPE_OTHER")]
        private string _alarmTypeOther;
        
        [global::Mindscape.LightSpeed.ColumnAttribute("ALERT_LOCATION")]
        [global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
        private string _alertLocation;
        
        /// <summary>
        /// Nullable DateTime, so both the date and the time of day are kept, and the value may be
        /// absent.
        /// </summary>
        [global::Mindscape.LightSpeed.ColumnAttribute("ALERT_TIME")]
        private System.Nullable<System.DateTime> _alertTime;
        
        [global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
        [global::Mindscape.LightSpeed.ColumnAttribute("ALERT_RECIPIENT")]
        private string _alertRecipient;
        
        /// <summary>
        /// Stored count, nullable. Nothing in this class ties it to how many children are in
        /// PritavikFfsCcsDetailComplains, so the two can differ.
        /// </summary>
        [global::Mindscape.LightSpeed.ColumnAttribute("NUMBER_OF_COMPLAINTS")]
        private System.Nullable<short> _numberOfComplaints;
        
        /// <summary>
        /// The only 1000-character cap in this entity; the other text fields stop at 100.
        /// </summary>
        [global::Mindscape.LightSpeed.ColumnAttribute("COMPLAINT_DETAIL")]
        [global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 1000)]
        private string _complaintDetail;
        
        /// <summary>
        /// Unlike its neighbours, this field carries no ColumnAttribute, so its column name is not
        /// fixed here and comes from LightSpeed's default mapping.
        /// </summary>
        [global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
        private string _other;
        
        [global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
        [global::Mindscape.LightSpeed.ColumnAttribute("INTRODUCTION_METHOD_OTHER")]
        private string _introductionMethodOther;
        
        /// <summary>
        /// The ReverseAssociation name is the collection property on PritavikAlarmType that lists
        /// the details of that type. This holder and AlarmTypeId describe the same link.
        /// </summary>
        [global::Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikFfsCcsDetails")]
        private readonly EntityHolder<PritavikAlarmType> _alarmType = new EntityHolder<PritavikAlarmType>();
        
        /// <summary>
        /// Nullable, so a detail can be saved with no alarm type.
        /// </summary>
        [global::Mindscape.LightSpeed.ColumnAttribute("ALARM_TYPE_ID")]
        private System.Nullable<int> _alarmTypeId;
        
        [global::Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikFfsCcsDetails")]
        private readonly EntityHolder<PritavikFfs> _ffs = new EntityHolder<PritavikFfs>();
        
        /// <summary>
        /// Plain int, so the link to the owning PritavikFfs cannot be null. A new entity holds 0
        /// here until it is given a value.
        /// </summary>
        [global::Mindscape.LightSpeed.ColumnAttribute("FFS_ID")]
        private int _ffsId;
        
        [global::Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikFfsCcsDetails")]
        private readonly EntityHolder<PritavikIntroductionMethod> _introductionMethod = new EntityHolder<PritavikIntroductionMethod>();
        
        [global::Mindscape.LightSpeed.ColumnAttribute("INTRODUCTION_METHOD_ID")]
        private System.Nullable<int> _introductionMethodId;
        
        /// <summary>
        /// Hook that runs when LightSpeed validates the entity. It adds no rules of its own. Any
        /// custom check belongs before the base call, as in PritavikPhsDrillComplain.
        /// </summary>
        protected override void OnValidating(global::System.ComponentModel.CancelEventArgs e)
        {
            base.OnValidating(e);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public EntityCollection<PritavikFfsCcsDetailComplain> PritavikFfsCcsDetailComplains
        {
            get
            {
                // Routing the collection through Get lets the entity manage it, including loading
                // children from the store. There is no setter, so callers add or remove items in
                // this collection rather than replacing it.
                return this.Get(this._pritavikFfsCcsDetailComplains);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public PritavikAlarmType AlarmType
        {
            get
            {
                // Get on a holder returns the associated PritavikAlarmType, or null when none is
                // linked.
                return this.Get(this._alarmType);
            }
            set
            {
                // Set on a holder changes the association itself; AlarmTypeId is the stored column
                // for the same link.
                this.Set(this._alarmType, value);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public PritavikFfs Ffs
        {
            get
            {
                return this.Get(this._ffs);
            }
            set
            {
                // Assigning the owning PritavikFfs through its holder; FfsId holds the persisted
                // key for this link.
                this.Set(this._ffs, value);
            }
        }
        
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
        public System.Nullable<short> AlertNumber
        {
            get
            {
                // The string passed to Get and Set must equal the property name, and
                // AlertNumberField above, so notifications and change tracking name the right
                // member.
                return this.Get(ref this._alertNumber, "AlertNumber");
            }
            set
            {
                this.Set(ref this._alertNumber, value, "AlertNumber");
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public string AlarmTypeOther
        {
            get
            {
                return this.Get(ref this._alarmTypeOther, "AlarmTypeOther");
            }
            set
            {
                this.Set(ref this._alarmTypeOther, value, "AlarmTypeOther");
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public string AlertLocation
        {
            get
            {
                return this.Get(ref this._alertLocation, "AlertLocation");
            }
            set
            {
                this.Set(ref this._alertLocation, value, "AlertLocation");
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public System.Nullable<System.DateTime> AlertTime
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
        public System.Nullable<short> NumberOfComplaints
        {
            get
            {
                return this.Get(ref this._numberOfComplaints, "NumberOfComplaints");
            }
            set
            {
                this.Set(ref this._numberOfComplaints, value, "NumberOfComplaints");
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public string ComplaintDetail
        {
            get
            {
                return this.Get(ref this._complaintDetail, "ComplaintDetail");
            }
            set
            {
                this.Set(ref this._complaintDetail, value, "ComplaintDetail");
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public string Other
        {
            get
            {
                return this.Get(ref this._other, "Other");
            }
            set
            {
                this.Set(ref this._other, value, "Other");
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
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public System.Nullable<int> AlarmTypeId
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
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public int FfsId
        {
            get
            {
                // FfsId is the value written to FFS_ID; keep it consistent with Ffs when setting
                // both.
                return this.Get(ref this._ffsId, "FfsId");
            }
            set
            {
                this.Set(ref this._ffsId, value, "FfsId");
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public System.Nullable<int> IntroductionMethodId
        {
            get
            {
                // Nullable, so clearing it removes the introduction method link without affecting
                // the IntroductionMethodOther text.
                return this.Get(ref this._introductionMethodId, "IntroductionMethodId");
            }
            set
            {
                this.Set(ref this._introductionMethodId, value, "IntroductionMethodId");
            }
        }
    }
}
