namespace FenteVo.Source.Models
{
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Validation;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <summary>
    /// There are no comments for PritavikUtilityParticipant in the schema.
    /// </summary>
    [Table("PRITAVIK_UTILITY_PARTICIPANT", IdColumnName="UTILITY_PARTICIPANT_ID")]
    [Serializable()]
    [DataObject()]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    public class PritavikUtilityParticipant : Entity<int>
    {
        public const string UtilityIdField = "UtilityId";
        public const string ParticipantIdField = "ParticipantId";
        
        [Column("UTILITY_ID")]
        private int _utilityId;
        
        [Column("PARTICIPANT_ID")]
        private int _participantId;
        
        [ReverseAssociation("UtilityParticipant")]
        private readonly EntityCollection<PritavikDrillParticipant> _pritavikDrillParticipants = new EntityCollection<PritavikDrillParticipant>();
        
        /// <summary>
        /// There are no comments for PritavikDrillParticipants in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikDrillParticipant> PritavikDrillParticipants
        {
            get
            {
                return this.Get<PritavikDrillParticipant>(this._pritavikDrillParticipants);
            }
        }
        
        [ReverseAssociation("UtilityParticipant")]
        private readonly EntityCollection<PritavikFfsParticipant> _pritavikFfsParticipants = new EntityCollection<PritavikFfsParticipant>();
        
        /// <summary>
        /// There are no comments for PritavikFfsParticipants in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikFfsParticipant> PritavikFfsParticipants
        {
            get
            {
                return this.Get<PritavikFfsParticipant>(this._pritavikFfsParticipants);
            }
        }
        
        [ReverseAssociation("UtilityParticipant")]
        private readonly EntityCollection<PritavikTtxParticipant> _pritavikTtxParticipants = new EntityCollection<PritavikTtxParticipant>();
        
        /// <summary>
        /// There are no comments for PritavikTtxParticipants in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikTtxParticipant> PritavikTtxParticipants
        {
            get
            {
                return this.Get<PritavikTtxParticipant>(this._pritavikTtxParticipants);
            }
        }
        
        [ReverseAssociation("PritavikUtilityParticipants")]
        private readonly EntityHolder<PritavikParticipant> _participant = new EntityHolder<PritavikParticipant>();
        
        /// <summary>
        /// There are no comments for Participant in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public PritavikParticipant Participant
        {
            get
            {
                return this.Get<PritavikParticipant>(this._participant);
            }
            set
            {
                this.Set<PritavikParticipant>(this._participant, value);
            }
        }
        
        /// <summary>
        /// There are no comments for UtilityId in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public int UtilityId
        {
            get
            {
                return this.Get(ref this._utilityId, "UtilityId");
            }
            set
            {
                this.Set(ref this._utilityId, value, "UtilityId");
            }
        }
        
        /// <summary>
        /// There are no comments for ParticipantId in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public int ParticipantId
        {
            get
            {
                return this.Get(ref this._participantId, "ParticipantId");
            }
            set
            {
                this.Set(ref this._participantId, value, "ParticipantId");
            }
        }
    }
}
