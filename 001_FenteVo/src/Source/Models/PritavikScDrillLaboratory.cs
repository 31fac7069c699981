namespace FenteVo.Source.Models
{
    using System;
    
    /// <summary>
    /// Models a drill laboratory
    /// </summary>
    [Mindscape.LightSpeed.TableAttribute("PRITAVIK_SC_DRILL_LABORATORY", IdColumnName="SC_DRILL_LABORATORY_ID")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
    [Serializable()]
    [System.ComponentModel.DataObjectAttribute()]
    public class PritavikScDrillLaboratory : Mindscape.LightSpeed.Entity<int>
    {
        
        #region Parents

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikScDrillLaboratories")]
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
        [Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikScDrillLaboratories")]
        private readonly Mindscape.LightSpeed.EntityHolder<PritavikLaboratory> _laboratory = new Mindscape.LightSpeed.EntityHolder<PritavikLaboratory>();
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public PritavikLaboratory Laboratory
        {
            get
            {
                return this.Get(this._laboratory);
            }
            set
            {
                this.Set(this._laboratory, value);
            }
        }
        #endregion
        
        #region Properties

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ColumnAttribute("LABORATORY_OTHER")]
        [Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
        private string _laboratoryOther;
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        public string LaboratoryOther
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this.Get(ref this._laboratoryOther, LaboratoryOtherField);
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                this.Set(ref this._laboratoryOther, value, LaboratoryOtherField);
            }
        }

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
        private string _location;
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        public string Location
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this.Get(ref this._location, LocationField);
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                this.Set(ref this._location, value, LocationField);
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

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ColumnAttribute("LABORATORY_ID")]
        private int _laboratoryId;
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        public int LaboratoryId
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this.Get(ref this._laboratoryId, LaboratoryIdField);
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                this.Set(ref this._laboratoryId, value, LaboratoryIdField);
            }
        }
        #endregion
        
        #region Available Fields

        /// <summary>
        /// Identifies the LaboratoryOther field.
        /// </summary>
        public const string LaboratoryOtherField = "LaboratoryOther";

        /// <summary>
        /// Identifies the Location field.
        /// </summary>
        public const string LocationField = "Location";

        /// <summary>
        /// Identifies the DrillId field.
        /// </summary>
        public const string DrillIdField = "DrillId";

        /// <summary>
        /// Identifies the LaboratoryId field.
        /// </summary>
        public const string LaboratoryIdField = "LaboratoryId";
        #endregion
    }
}
