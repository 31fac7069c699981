namespace FenteVo.Source.Models
{
    using System;
    
    /// <summary>
    /// Models a drill facility type
    /// </summary>
    [Mindscape.LightSpeed.TableAttribute("PRITAVIK_SC_DRILL_FACILITY_TYPE", IdColumnName="SC_DRILL_FACILITY_TYPE_ID")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
    [Serializable()]
    [System.ComponentModel.DataObjectAttribute()]
    public class PritavikScDrillFacilityType : Mindscape.LightSpeed.Entity<int>
    {
        
        #region Parents

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikScDrillFacilityTypes")]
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
        [Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikScDrillFacilityTypes")]
        private readonly Mindscape.LightSpeed.EntityHolder<PritavikFacilityType> _facilityType = new Mindscape.LightSpeed.EntityHolder<PritavikFacilityType>();
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public PritavikFacilityType FacilityType
        {
            get
            {
                return this.Get(this._facilityType);
            }
            set
            {
                this.Set(this._facilityType, value);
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
        [Mindscape.LightSpeed.ColumnAttribute("FACILITY_TYPE_ID")]
        private int _facilityTypeId;
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        public int FacilityTypeId
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this.Get(ref this._facilityTypeId, FacilityTypeIdField);
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                this.Set(ref this._facilityTypeId, value, FacilityTypeIdField);
            }
        }
        #endregion
        
        #region Available Fields

        /// <summary>
        /// Identifies the DrillId field.
        /// </summary>
        public const string DrillIdField = "DrillId";

        /// <summary>
        /// Identifies the FacilityTypeId field.
        /// </summary>
        public const string FacilityTypeIdField = "FacilityTypeId";
        #endregion
    }
}
