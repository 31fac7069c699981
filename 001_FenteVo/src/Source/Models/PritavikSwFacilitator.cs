namespace FenteVo.Source.Models
{
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Validation;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <summary>
    /// There are no comments for PritavikSwFacilitator in the schema.
    /// </summary>
    [Table("PRITAVIK_SW_FACILITATOR", IdColumnName="SW_FACILITATOR_ID")]
    [Serializable()]
    [DataObject()]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    public class PritavikSwFacilitator : Entity<int>
    {
        public const string FirstNameField = "FirstName";
        public const string LastNameField = "LastName";
        public const string IsLeaderField = "IsLeader";
        public const string SwIdField = "SwId";
        
        [ValidateLength(0, 100)]
        [Column("FIRST_NAME")]
        private string _firstName;
        
        [ValidateLength(0, 100)]
        [Column("LAST_NAME")]
        private string _lastName;
        
        [Column("IS_LEADER")]
        private bool _isLeader;
        
        [Column("SW_ID")]
        private int _swId;
        
        [ReverseAssociation("PritavikSwFacilitators")]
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
        /// There are no comments for IsLeader in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public bool IsLeader
        {
            get
            {
                return this.Get(ref this._isLeader, "IsLeader");
            }
            set
            {
                this.Set(ref this._isLeader, value, "IsLeader");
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
