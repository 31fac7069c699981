namespace FenteVo.Source.Models
{
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Validation;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <summary>
    /// There are no comments for PritavikSwSpeaker in the schema.
    /// </summary>
    [Table("PRITAVIK_SW_SPEAKER", IdColumnName="SW_SPEAKER_ID")]
    [Serializable()]
    [DataObject()]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    public class PritavikSwSpeaker : Entity<int>
    {
        public const string FirstNameField = "FirstName";
        public const string LastNameField = "LastName";
        public const string SwIdField = "SwId";
        
        [ValidateLength(0, 100)]
        [Column("FIRST_NAME")]
        private string _firstName;
        
        [ValidateLength(0, 100)]
        [Column("LAST_NAME")]
        private string _lastName;
        
        [Column("SW_ID")]
        private int _swId;
        
        [ReverseAssociation("PritavikSwSpeakers")]
        private readonly EntityHolder<PritavikSw> _sw = new EntityHolder<PritavikSw>();
        
        /// <summary>
        /// There are no comments for Sw in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public PritavikSw Sw
        {
            get
            {
                return this.Get<PritavikSw>(this._sw);
            }
            set
            {
                this.Set<PritavikSw>(this._sw, value);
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
        /// There are no comments for SwId in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public int SwId
        {
            get
            {
                return this.Get(ref this._swId, "SwId");
            }
            set
            {
                this.Set(ref this._swId, value, "SwId");
            }
        }
    }
}
