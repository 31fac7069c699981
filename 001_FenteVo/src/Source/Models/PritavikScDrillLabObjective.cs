namespace FenteVo.Source.Models
{
    using System;
    
    /// <summary>
    /// Models a drill lab objective
    /// </summary>
    [Mindscape.LightSpeed.TableAttribute("PRITAVIK_SC_DRILL_LAB_OBJECTIVE", IdColumnName="SC_DRILL_LAB_OBJECTIVE_ID")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
    [Serializable()]
    [System.ComponentModel.DataObjectAttribute()]
    public class PritavikScDrillLabObjective : Mindscape.LightSpeed.Entity<int>
    {
        
        #region Parents

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikScDrillLabObjectives")]
        private readonly Mindscape.LightSpeed.EntityHolder<PritavikDrill> _drill = new Mindscape.LightSpeed.EntityHolder<PritavikDrill>();
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public PritavikDrill Drill
        {
            get
            {
                return this.Get(this._drill);
            }
            set
            {
                this.Set(this._drill, value);
            }
        }

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikScDrillLabObjectives")]
        private readonly Mindscape.LightSpeed.EntityHolder<PritavikScLabObjective> _scLabObjective = new Mindscape.LightSpeed.EntityHolder<PritavikScLabObjective>();
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public PritavikScLabObjective ScLabObjective
        {
            get
            {
                return this.Get(this._scLabObjective);
            }
            set
            {
                this.Set(this._scLabObjective, value);
            }
        }
        #endregion
        
        #region Properties

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ColumnAttribute("DRILL_ID")]
        private int _drillId;
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        public int DrillId
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this.Get(ref this._drillId, DrillIdField);
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                this.Set(ref this._drillId, value, DrillIdField);
            }
        }

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ColumnAttribute("SC_LAB_OBJECTIVE_ID")]
        private int _scLabObjectiveId;
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        public int ScLabObjectiveId
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this.Get(ref this._scLabObjectiveId, ScLabObjectiveIdField);
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                this.Set(ref this._scLabObjectiveId, value, ScLabObjectiveIdField);
            }
        }
        #endregion
        
        #region Available Fields

        /// <summary>
        /// Identifies the DrillId field.
        /// </summary>
        public const string DrillIdField = "DrillId";

        /// <summary>
        /// Identifies the ScLabObjectiveId field.
        /// </summary>
        public const string ScLabObjectiveIdField = "ScLabObjectiveId";
        #endregion
    }
}
