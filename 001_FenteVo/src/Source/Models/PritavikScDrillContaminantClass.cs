namespace FenteVo.Source.Models
{
    using System;
    
    /// <summary>
    /// Models a drill contaminant class
    /// </summary>
    [Mindscape.LightSpeed.TableAttribute("PRITAVIK_SC_DRILL_CONTAMINANT_CLASS", IdColumnName="SC_DRILL_CONTAMINANT_CLASS_ID")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
    [Serializable()]
    [System.ComponentModel.DataObjectAttribute()]
    public class PritavikScDrillContaminantClass : Mindscape.LightSpeed.Entity<int>
    {
        
        #region Parents

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikScDrillContaminantClasses")]
        private readonly Mindscape.LightSpeed.EntityHolder<PritavikContaminant> _contaminant = new Mindscape.LightSpeed.EntityHolder<PritavikContaminant>();
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public PritavikContaminant Contaminant
        {
            get
            {
                return this.Get(this._contaminant);
            }
            set
            {
                this.Set(this._contaminant, value);
            }
        }

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikScDrillContaminantClasses")]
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
        #endregion
        
        #region Properties

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ColumnAttribute("CONTAMINANT_ID")]
        private int _contaminantId;
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        public int ContaminantId
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this.Get(ref this._contaminantId, ContaminantIdField);
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                this.Set(ref this._contaminantId, value, ContaminantIdField);
            }
        }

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
        #endregion
        
        #region Available Fields

        /// <summary>
        /// Identifies the ContaminantId field.
        /// </summary>
        public const string ContaminantIdField = "ContaminantId";

        /// <summary>
        /// Identifies the DrillId field.
        /// </summary>
        public const string DrillIdField = "DrillId";
        #endregion
    }
}
