/*
 * Maps one row of PRITAVIK_FFS_OBJECTIVE onto a LightSpeed entity with an int identity. Its two
 * int keys, FfsId and ObjectiveId, each pair by name with an EntityHolder, so the link can be set
 * by key or by assigning the related entities. All reads and writes go through the base class's
 * Get and Set for change tracking.
 */
namespace FenteVo.Source.Models
{
    using System;
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Linq;
    
    /// <summary>
    /// Entity stored in PRITAVIK_FFS_OBJECTIVE. It is a link row joining one PritavikFfs to one PritavikObjective.
    /// Both keys are required, and nothing here prevents duplicate pairs.
    /// </summary>
    [global::System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    [global::System.ComponentModel.DataObject()]
    [global::Mindscape.LightSpeed.Table("PRITAVIK_FFS_OBJECTIVE", IdColumnName="FFS_OBJECTIVE_ID")]
    public class PritavikFfsObjective : global::Mindscape.LightSpeed.Entity<int>
    {
        
        /// <summary>
        /// Parent key. As a plain int it is 0 until assigned.
        /// </summary>
        [global::Mindscape.LightSpeed.Column("FFS_ID")]
        private int _ffsId;
        public const string FfsIdField = "FfsId";
        [global::Mindscape.LightSpeed.Column("OBJECTIVE_ID")]
        private int _objectiveId;
        public const string ObjectiveIdField = "ObjectiveId";
        /// <summary>
        /// The holder _ffs pairs with _ffsId by name. Renaming one without the other would separate
        /// the association from its key.
        /// </summary>
        [ReverseAssociation("PritavikFfsObjectives")]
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
        /// The reverse collection PritavikFfsObjectives on PritavikObjective must keep this exact name.
        /// </summary>
        [ReverseAssociation("PritavikFfsObjectives")]
        private readonly global::Mindscape.LightSpeed.EntityHolder<PritavikObjective> _objective = new global::Mindscape.LightSpeed.EntityHolder<PritavikObjective>();
        
        /// <summary>
        /// Assigning an objective writes its ID into _objectiveId. Reading loads the objective on
        /// demand through the unit of work.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public PritavikObjective Objective
        {
            get
            {
                return this.Get(this._objective);
            }
            set
            {
                this.Set(this._objective, value);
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
        /// Setting ObjectiveId directly points this row at another objective without loading it.
        /// The Objective property resolves the new ID when it is next read.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public int ObjectiveId
        {
            get
            {
                return this.Get(ref this._objectiveId, "ObjectiveId");
            }
            set
            {
                this.Set(ref this._objectiveId, value, "ObjectiveId");
            }
        }
    }
}
