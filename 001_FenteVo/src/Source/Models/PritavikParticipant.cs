namespace FenteVo.Source.Models
{
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Validation;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <summary>
    /// There are no comments for PritavikParticipant in the schema.
    /// </summary>
    [Table("PRITAVIK_PARTICIPANT", IdColumnName="PARTICIPANT_ID")]
    [Serializable()]
    [DataObject()]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    public class PritavikParticipant : Entity<int>
    {
        public const string FirstNameField = "FirstName";
        public const string LastNameField = "LastName";
        public const string TitleField = "Title";
        public const string AgencyNameField = "AgencyName";
        public const string Address1Field = "Address1";
        public const string Address2Field = "Address2";
        public const string CityField = "City";
        public const string StateField = "State";
        public const string ZipField = "Zip";
        public const string UtilityDivisionField = "UtilityDivision";
        public const string OfficePhoneField = "OfficePhone";
        public const string CellPhoneField = "CellPhone";
        public const string FaxField = "Fax";
        public const string EmailField = "Email";
        public const string IsAlternateField = "IsAlternate";
        
        [ValidateLength(0, 100)]
        [Column("FIRST_NAME")]
        private string _firstName;
        
        [ValidateLength(0, 100)]
        [Column("LAST_NAME")]
        private string _lastName;
        
        [ValidateLength(0, 100)]
        [Column("TITLE")]
        private string _title;
        
        [ValidateLength(0, 100)]
        [Column("AGENCY_NAME")]
        private string _agencyName;
        
        [ValidateLength(0, 100)]
        [Column("ADDRESS1")]
        private string _address1;
        
        [ValidateLength(0, 100)]
        [Column("ADDRESS2")]
        private string _address2;
        
        [ValidateLength(0, 100)]
        [Column("CITY")]
        private string _city;
        
        [ValidateLength(0, 50)]
        [Column("STATE")]
        private string _state;
        
        [ValidateLength(0, 10)]
        [Column("ZIP")]
        private string _zip;
        
        [ValidateLength(0, 100)]
        [Column("UTILITY_DIVISION")]
        private string _utilityDivision;
        
        [ValidateLength(0, 50)]
        [Column("OFFICE_PHONE")]
        private string _officePhone;
        
        [ValidateLength(0, 50)]
        [Column("CELL_PHONE")]
        private string _cellPhone;
        
        [ValidateLength(0, 50)]
        [Column("FAX")]
        private string _fax;
        
        [ValidateLength(0, 100)]
        [Column("EMAIL")]
        private string _email;
        
        [Column("IS_ALTERNATE")]
        private bool _isAlternate;
        
        [ReverseAssociation("Participant")]
        private readonly EntityCollection<PritavikUtilityParticipant> _pritavikUtilityParticipants = new EntityCollection<PritavikUtilityParticipant>();
        
        /// <summary>
        /// There are no comments for PritavikUtilityParticipants in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikUtilityParticipant> PritavikUtilityParticipants
        {
            get
            {
                return this.Get<PritavikUtilityParticipant>(this._pritavikUtilityParticipants);
            }
        }
        
        /// <summary>
        /// There are no comments for FirstName in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string FirstName
        {
            get
            {
                return this.Get(ref this._firstName, "FirstName");
            }
            set
            {
                this.Set(ref this._firstName, value, "FirstName");
            }
        }
        
        /// <summary>
        /// There are no comments for LastName in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string LastName
        {
            get
            {
                return this.Get(ref this._lastName, "LastName");
            }
            set
            {
                this.Set(ref this._lastName, value, "LastName");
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
        /// There are no comments for AgencyName in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string AgencyName
        {
            get
            {
                return this.Get(ref this._agencyName, "AgencyName");
            }
            set
            {
                this.Set(ref this._agencyName, value, "AgencyName");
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
        /// There are no comments for State in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string State
        {
            get
            {
                return this.Get(ref this._state, "State");
            }
            set
            {
                this.Set(ref this._state, value, "State");
            }
        }
        
        /// <summary>
        /// There are no comments for Zip in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string Zip
        {
            get
            {
                return this.Get(ref this._zip, "Zip");
            }
            set
            {
                this.Set(ref this._zip, value, "Zip");
            }
        }
        
        /// <summary>
        /// There are no comments for UtilityDivision in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string UtilityDivision
        {
            get
            {
                return this.Get(ref this._utilityDivision, "UtilityDivision");
            }
            set
            {
                this.Set(ref this._utilityDivision, value, "UtilityDivision");
            }
        }
        
        /// <summary>
        /// There are no comments for OfficePhone in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string OfficePhone
        {
            get
            {
                return this.Get(ref this._officePhone, "OfficePhone");
            }
            set
            {
                this.Set(ref this._officePhone, value, "OfficePhone");
            }
        }
        
        /// <summary>
        /// There are no comments for CellPhone in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string CellPhone
        {
            get
            {
                return this.Get(ref this._cellPhone, "CellPhone");
            }
            set
            {
                this.Set(ref this._cellPhone, value, "CellPhone");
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
        
        /// <summary>
        /// There are no comments for IsAlternate in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public bool IsAlternate
        {
            get
            {
                return this.Get(ref this._isAlternate, "IsAlternate");
            }
            set
            {
                this.Set(ref this._isAlternate, value, "IsAlternate");
            }
        }
    }
}
