/*
 * Maps one row of PRITAVIK_FFS_EVENT_DETECTION_SYSTEM onto a LightSpeed entity with an int
 * identity. Its two int keys each pair by name with an EntityHolder. A link can therefore be made
 * either by assigning FfsId and EventDetectionSystemId or by assigning the Ffs and
 * EventDetectionSystem entities. Both keys are plain ints that start at 0 until set.
 */
namespace FenteVo.Source.Models
{
    using System;
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Linq;
    
    /// <summary>
    /// Entity stored in PRITAVIK_FFS_EVENT_DETECTION_SYSTEM. It is a link row joining one PritavikFfs to one
    /// event detection system. Both keys are required, and nothing in this class stops the same
    /// pair from being stored twice.
    /// </summary>
    [global::System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    [global::System.ComponentModel.DataObject()]
    [global::Mindscape.LightSpeed.Table("PRITAVIK_FFS_EVENT_DETECTION_SYSTEM", IdColumnName="FFS_EVENT_DETECTION_SYSTEM_ID")]
    public class PritavikFfsEventDetectionSystem : global::Mindscape.LightSpeed.Entity<int>
    {
        
        /// <summary>
        /// Non-nullable parent key. It is 0 until assigned, since int fields start at zero.
        /// </summary>
        [global::Mindscape.LightSpeed.Column("FFS_ID")]
        private int _ffsId;
        public const string FfsIdField = "FfsId";
        /// <summary>
        /// Key into the PritavikPhsEventDetectionSystem list. It is paired with the
        /// _eventDetectionSystem holder because the names differ only by the Id suffix.
        /// </summary>
        [global::Mindscape.LightSpeed.Column("EVENT_DETECTION_SYSTEM_ID")]
        private int _eventDetectionSystemId;
        public const string EventDetectionSystemIdField = "EventDetectionSystemId";
        /// <summary>
        /// The holder name _ffs matches _ffsId, which is how LightSpeed ties this association to
        /// that key field.
        /// </summary>
        [ReverseAssociation("PritavikFfsEventDetectionSystems")]
        private readonly global::Mindscape.LightSpeed.EntityHolder<PritavikFfs> _ffs = new global::Mindscape.LightSpeed.EntityHolder<PritavikFfs>();
        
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
        
        /// <summary>
        /// The target type is PritavikPhsEventDetectionSystem, so this record reuses that lookup list.
        /// The reverse collection PritavikFfsEventDetectionSystems must exist on that type.
        /// </summary>
        [ReverseAssociation("PritavikFfsEventDetectionSystems")]
        private readonly global::Mindscape.LightSpeed.EntityHolder<PritavikPhsEventDetectionSystem> _eventDetectionSystem = new global::Mindscape.LightSpeed.EntityHolder<PritavikPhsEventDetectionSystem>();
        
        /// <summary>
        /// Reading loads the linked system on demand through the unit of work. Assigning one also
        /// writes its ID into _eventDetectionSystemId.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public PritavikPhsEventDetectionSystem EventDetectionSystem
        {
            get
            {
                return this.Get(this._eventDetectionSystem);
            }
            set
            {
                this.Set(this._eventDetectionSystem, value);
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
                this.Set(ref this._ffsId, value, "FfsId");
            }
        }
        
        /// <summary>
        /// Setting the key directly changes the link without loading the target. The
        /// EventDetectionSystem property resolves the new ID on its next read.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public int EventDetectionSystemId
        {
            get
            {
                return this.Get(ref this._eventDetectionSystemId, "EventDetectionSystemId");
            }
            set
            {
                this.Set(ref this._eventDetectionSystemId, value, "EventDetectionSystemId");
            }
        }
    }
}
