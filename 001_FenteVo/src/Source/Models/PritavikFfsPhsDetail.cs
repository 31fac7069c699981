/*
 * Maps one row of PRITAVIK_FFS_PHS_DETAIL to a LightSpeed entity. Its fields are read and written
 * through the base class Get and Set helpers. Two to-one links, AlarmType with AlarmTypeId and Ffs
 * with FfsId, each pair an EntityHolder with a raw id column. Child complaint entities are held in
 * an EntityCollection. Field attributes supply every length rule, because OnValidating only calls
 * the base class.
 */
namespace FenteVo.Source.Models
{
    using System;
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Linq;
    
    
    /// <summary>
    /// Persisted alert detail for a PritavikFfs record, stored in PRITAVIK_FFS_PHS_DETAIL and keyed by
    /// FFS_PHS_DETAIL_ID. It shares its alert fields with PritavikFfsCcsDetail, but holds a case count
    /// instead of a complaint count and has no introduction method.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
    [global::Mindscape.LightSpeed.TableAttribute("PRITAVIK_FFS_PHS_DETAIL", IdColumnName="FFS_PHS_DETAIL_ID")]
    [Serializable()]
    [global::System.ComponentModel.DataObjectAttribute()]
    public class PritavikFfsPhsDetail : global::Mindscape.LightSpeed.Entity<int>
    {
        
        /// <summary>
        /// These constants match the property names given to Get and Set, so a property renamed
        /// without its constant no longer lines up.
        /// </summary>
        public const string AlertNumberField = "AlertNumber";
        
        public const string AlarmTypeOtherField = "AlarmTypeOther";
        
        public const string AlertLocationField = "AlertLocation";
        
        public const string AlertTimeField = "AlertTime";
        
        public const string AlertRecipientField = "AlertRecipient";
        
        public const string NumberOfCasesField = "NumberOfCases";
        
        public const string AlarmTypeIdField = "AlarmTypeId";
        
        public const string FfsIdField = "FfsId";
        
        /// <summary>
        /// Children are PritavikFfsPhsDetailComplain entities whose FfsPhsDetail property points back
        /// here.
        /// </summary>
        [global::Mindscape.LightSpeed.ReverseAssociationAttribute("FfsPhsDetail")]
        private readonly EntityCollection<PritavikFfsPhsDetailComplain> _pritavikFfsPhsDetailComplains = new EntityCollection<PritavikFfsPhsDetailComplain>();
        
        /// <summary>
        /// Nullable short: it may be empty, and a set value must lie between -32768 and 32767.
        /// </summary>
        [global::Mindscape.LightSpeed.ColumnAttribute("ALERT_NUMBER")]
        private System.Nullable<short> _alertNumber;
        
        /// <summary>
        /// Both ALARM_TYPE_OTHER and the other text columns here allow zero length and fail
        /// validation above 100 characters. The check runs at validation, not on assignment.
        /// </summary>
        [global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
        [global::Mindscape.LightSpeed.ColumnAttribute("ALARM_TYPE_OTHER")]
        private string _alarmTypeOther;
        
        [global::Mindscape.LightSpeed.ColumnAttribute("ALERT_LOCATION")]
        [global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
        private string _alertLocation;
        
        /// <summary>
        /// Nullable DateTime keeping both date and time of day.
        /// </summary>
        [global::Mindscape.LightSpeed.ColumnAttribute("ALERT_TIME")]
        private System.Nullable<System.DateTime> _alertTime;
        
        [global::Mindscape.LightSpeed.ColumnAttribute("ALERT_RECIPIENT")]
        [global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
        private string _alertRecipient;
        
        /// <summary>
        /// Case count, stored as a nullable short. This class does not compare it with the number
        /// of child complaints.
        /// </summary>
        [global::Mindscape.LightSpeed.ColumnAttribute("NUMBER_OF_CASES")]
        private System.Nullable<short> _numberOfCases;
        
        /// <summary>
        /// The holder's reverse name is the PritavikFfsPhsDetails collection on PritavikAlarmType.
        /// AlarmTypeId below holds the same link as a raw key.
        /// </summary>
        [global::Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikFfsPhsDetails")]
        private readonly EntityHolder<PritavikAlarmType> _alarmType = new EntityHolder<PritavikAlarmType>();
        
        /// <summary>
        /// Nullable, so an alarm type is optional for this detail.
        /// </summary>
        [global::Mindscape.LightSpeed.ColumnAttribute("ALARM_TYPE_ID")]
        private System.Nullable<int> _alarmTypeId;
        
        [global::Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikFfsPhsDetails")]
        private readonly EntityHolder<PritavikFfs> _ffs = new EntityHolder<PritavikFfs>();
        
        /// <summary>
        /// Non-nullable int: every saved detail must reference a PritavikFfs. A new entity starts
        /// at 0.
        /// </summary>
        [global::Mindscape.LightSpeed.ColumnAttribute("FFS_ID")]
        private int _ffsId;
        
        /// <summary>
        /// Runs when LightSpeed validates the entity and only defers to the base class, so no
        /// cross-field rule is enforced here.
        /// </summary>
        protected override void OnValidating(global::System.ComponentModel.CancelEventArgs e)
        {
            base.OnValidating(e);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public EntityCollection<PritavikFfsPhsDetailComplain> PritavikFfsPhsDetailComplains
        {
            get
            {
                // Read-only collection; callers change its contents rather than swapping the list.
                return this.Get(this._pritavikFfsPhsDetailComplains);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public PritavikAlarmType AlarmType
        {
            get
            {
                return this.Get(this._alarmType);
            }
            set
            {
                // Changes the associated alarm type; AlarmTypeId is the column stored for it.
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
                this.Set(this._ffs, value);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public System.Nullable<short> AlertNumber
        {
            get
            {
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
        public System.Nullable<short> NumberOfCases
        {
            get
            {
                return this.Get(ref this._numberOfCases, "NumberOfCases");
            }
            set
            {
                // Set records the change under "NumberOfCases", which must stay equal to
                // NumberOfCasesField.
                this.Set(ref this._numberOfCases, value, "NumberOfCases");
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
                return this.Get(ref this._ffsId, "FfsId");
            }
            set
            {
                // FfsId is what reaches the FFS_ID column.
                this.Set(ref this._ffsId, value, "FfsId");
            }
        }
    }
}
