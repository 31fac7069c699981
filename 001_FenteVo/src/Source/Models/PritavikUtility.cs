namespace FenteVo.Source.Models
{
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Validation;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <summary>
    /// There are no comments for PritavikUtility in the schema.
    /// </summary>
    [Table("PRITAVIK_UTILITY", IdColumnName="UTILITY_ID")]
    [Serializable()]
    [DataObject()]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    public class PritavikUtility : Entity<int>
    {
        public const string IsCheckedField = "IsChecked";
        public const string UtilityNameField = "UtilityName";
        public const string UtilityTitleField = "UtilityTitle";
        public const string UtilityPointOfContactField = "UtilityPointOfContact";
        public const string PwsIdField = "PwsId";
        public const string Address1Field = "Address1";
        public const string Address2Field = "Address2";
        public const string CityField = "City";
        public const string StateIdField = "StateId";
        public const string ZipCodeField = "ZipCode";
        public const string PhoneField = "Phone";
        public const string FaxField = "Fax";
        public const string EmailField = "Email";
        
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
        [Column("UTILITY_NAME")]
        private string _utilityName;
        
        [ValidateLength(0, 100)]
        [Column("UTILITY_TITLE")]
        private string _utilityTitle;
        
        [ValidateLength(0, 100)]
        [Column("UTILITY_POINT_OF_CONTACT")]
        private string _utilityPointOfContact;
        
        [ValidateLength(0, 50)]
        [Column("PWS_ID")]
        private string _pwsId;
        
        [ValidateLength(0, 100)]
        [Column("ADDRESS1")]
        private string _address1;
        
        [ValidateLength(0, 100)]
        [Column("ADDRESS2")]
        private string _address2;
        
        [ValidateLength(0, 100)]
        [Column("CITY")]
        private string _city;
        
        [Column("STATE_ID")]
        private System.Nullable<int> _stateId;
        
        [ValidateLength(0, 10)]
        [Column("ZIP_CODE")]
        private string _zipCode;
        
        [ValidateLength(0, 50)]
        [Column("PHONE")]
        private string _phone;
        
        [ValidateLength(0, 50)]
        [Column("FAX")]
        private string _fax;
        
        [ValidateLength(0, 100)]
        [Column("EMAIL")]
        private string _email;
        
        [ReverseAssociation("Utility")]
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
        
        [ReverseAssociation("Utility")]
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
        
        [ReverseAssociation("Utility")]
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
        
        [ReverseAssociation("Utility")]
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
        
        [ReverseAssociation("Utility")]
        private readonly EntityCollection<PritavikUtilityResponsePlan> _pritavikUtilityResponsePlans = new EntityCollection<PritavikUtilityResponsePlan>();
        
        /// <summary>
        /// There are no comments for PritavikUtilityResponsePlans in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikUtilityResponsePlan> PritavikUtilityResponsePlans
        {
            get
            {
                return this.Get<PritavikUtilityResponsePlan>(this._pritavikUtilityResponsePlans);
            }
        }
        
        /// <summary>
        /// There are no comments for UtilityName in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string UtilityName
        {
            get
            {
                return this.Get(ref this._utilityName, "UtilityName");
            }
            set
            {
                this.Set(ref this._utilityName, value, "UtilityName");
            }
        }
        
        /// <summary>
        /// There are no comments for UtilityTitle in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string UtilityTitle
        {
            get
            {
                return this.Get(ref this._utilityTitle, "UtilityTitle");
            }
            set
            {
                this.Set(ref this._utilityTitle, value, "UtilityTitle");
            }
        }
        
        /// <summary>
        /// There are no comments for UtilityPointOfContact in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string UtilityPointOfContact
        {
            get
            {
                return this.Get(ref this._utilityPointOfContact, "UtilityPointOfContact");
            }
            set
            {
                this.Set(ref this._utilityPointOfContact, value, "UtilityPointOfContact");
            }
        }
        
        /// <summary>
        /// There are no comments for PwsId in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string PwsId
        {
            get
            {
                return this.Get(ref this._pwsId, "PwsId");
            }
            set
            {
                this.Set(ref this._pwsId, value, "PwsId");
            }
        }
        
        /// <summary>
        /// There are no comments for Address1 in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string Address1
        {
            get
            {
                return this.Get(ref this._address1, "Address1");
            }
            set
            {
                this.Set(ref this._address1, value, "Address1");
            }
        }
        
        /// <summary>
        /// There are no comments for Address2 in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string Address2
        {
            get
            {
                return this.Get(ref this._address2, "Address2");
            }
            set
            {
                this.Set(ref this._address2, value, "Address2");
            }
        }
        
        /// <summary>
        /// There are no comments for City in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string City
        {
            get
            {
                return this.Get(ref this._city, "City");
            }
            set
            {
                this.Set(ref this._city, value, "City");
            }
        }
        
        /// <summary>
        /// There are no comments for StateId in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public System.Nullable<int> StateId
        {
            get
            {
                return this.Get(ref this._stateId, "StateId");
            }
            set
            {
                this.Set(ref this._stateId, value, "StateId");
            }
        }
        
        /// <summary>
        /// There are no comments for ZipCode in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string ZipCode
        {
            get
            {
                return this.Get(ref this._zipCode, "ZipCode");
            }
            set
            {
                this.Set(ref this._zipCode, value, "ZipCode");
            }
        }
        
        /// <summary>
        /// There are no comments for Phone in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string Phone
        {
            get
            {
                return this.Get(ref this._phone, "Phone");
            }
            set
            {
                this.Set(ref this._phone, value, "Phone");
            }
        }
        
        /// <summary>
        /// There are no comments for Fax in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string Fax
        {
            get
            {
                return this.Get(ref this._fax, "Fax");
            }
            set
            {
                this.Set(ref this._fax, value, "Fax");
            }
        }
        
        /// <summary>
        /// There are no comments for Email in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string Email
        {
            get
            {
                return this.Get(ref this._email, "Email");
            }
            set
            {
                this.Set(ref this._email, value, "Email");
            }
        }
    }
}
