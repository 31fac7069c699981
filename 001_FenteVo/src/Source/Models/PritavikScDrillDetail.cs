namespace FenteVo.Source.Models
{
    using System;
    
    /// <summary>
    /// Models a drill's detail information
    /// </summary>
    [Mindscape.LightSpeed.TableAttribute("PRITAVIK_SC_DRILL_DETAIL", IdColumnName="SC_DRILL_DETAIL_ID")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
    [Serializable()]
    [System.ComponentModel.DataObjectAttribute()]
    public class PritavikScDrillDetail : Mindscape.LightSpeed.Entity<int>
    {
        
        #region Parents

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikScDrillDetails")]
        private readonly Mindscape.LightSpeed.EntityHolder<PritavikAlarmType> _alarmType = new Mindscape.LightSpeed.EntityHolder<PritavikAlarmType>();
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public PritavikAlarmType AlarmType
        {
            get
            {
                return this.Get(this._alarmType);
            }
            set
            {
                this.Set(this._alarmType, value);
            }
        }

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikScDrillDetails")]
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
        [Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikScDrillDetails")]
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

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikScDrillDetails")]
        private readonly Mindscape.LightSpeed.EntityHolder<PritavikHazardCondition> _hazardCondition = new Mindscape.LightSpeed.EntityHolder<PritavikHazardCondition>();
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public PritavikHazardCondition HazardCondition
        {
            get
            {
                return this.Get(this._hazardCondition);
            }
            set
            {
                this.Set(this._hazardCondition, value);
            }
        }

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikScDrillDetails")]
        private readonly Mindscape.LightSpeed.EntityHolder<PritavikSamplingPoint> _samplingPoint = new Mindscape.LightSpeed.EntityHolder<PritavikSamplingPoint>();
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public PritavikSamplingPoint SamplingPoint
        {
            get
            {
                return this.Get(this._samplingPoint);
            }
            set
            {
                this.Set(this._samplingPoint, value);
            }
        }

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikScDrillDetails")]
        private readonly Mindscape.LightSpeed.EntityHolder<PritavikScLabTerminationPoint> _scLabTerminationPoint = new Mindscape.LightSpeed.EntityHolder<PritavikScLabTerminationPoint>();
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public PritavikScLabTerminationPoint ScLabTerminationPoint
        {
            get
            {
                return this.Get(this._scLabTerminationPoint);
            }
            set
            {
                this.Set(this._scLabTerminationPoint, value);
            }
        }

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikScDrillDetails")]
        private readonly Mindscape.LightSpeed.EntityHolder<PritavikScScope> _scScope = new Mindscape.LightSpeed.EntityHolder<PritavikScScope>();
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public PritavikScScope ScScope
        {
            get
            {
                return this.Get(this._scScope);
            }
            set
            {
                this.Set(this._scScope, value);
            }
        }

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikScDrillDetails")]
        private readonly Mindscape.LightSpeed.EntityHolder<PritavikTerminationPoint> _terminationPoint = new Mindscape.LightSpeed.EntityHolder<PritavikTerminationPoint>();
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public PritavikTerminationPoint TerminationPoint
        {
            get
            {
                return this.Get(this._terminationPoint);
            }
            set
            {
                this.Set(this._terminationPoint, value);
            }
        }
        #endregion
        
        #region Children

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ReverseAssociationAttribute("ScDrillDetail")]
        private readonly Mindscape.LightSpeed.EntityCollection<PritavikDrillScParameter> _pritavikDrillScParameters = new Mindscape.LightSpeed.EntityCollection<PritavikDrillScParameter>();
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public Mindscape.LightSpeed.EntityCollection<PritavikDrillScParameter> PritavikDrillScParameters
        {
            get
            {
                return this.Get(this._pritavikDrillScParameters);
            }
        }
        #endregion
        
        #region Properties

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ColumnAttribute("TERMINATION_POINT_OTHER")]
        [Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
        private string _terminationPointOther;
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        public string TerminationPointOther
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this.Get(ref this._terminationPointOther, TerminationPointOtherField);
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                this.Set(ref this._terminationPointOther, value, TerminationPointOtherField);
            }
        }

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ColumnAttribute("HAZARD_CONDITION_OTHER")]
        [Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
        private string _hazardConditionOther;
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        public string HazardConditionOther
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this.Get(ref this._hazardConditionOther, HazardConditionOtherField);
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                this.Set(ref this._hazardConditionOther, value, HazardConditionOtherField);
            }
        }

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ColumnAttribute("SAMPLING_POINT_LOCATION")]
        [Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
        private string _samplingPointLocation;
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        public string SamplingPointLocation
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this.Get(ref this._samplingPointLocation, SamplingPointLocationField);
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                this.Set(ref this._samplingPointLocation, value, SamplingPointLocationField);
            }
        }

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 1000)]
        private string _contaminant;
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        public string Contaminant
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this.Get(ref this._contaminant, ContaminantField);
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                this.Set(ref this._contaminant, value, ContaminantField);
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
        [Mindscape.LightSpeed.ColumnAttribute("WQM_STATION_NAME")]
        [Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
        private string _wqmStationName;
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        public string WqmStationName
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this.Get(ref this._wqmStationName, WqmStationNameField);
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                this.Set(ref this._wqmStationName, value, WqmStationNameField);
            }
        }

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ColumnAttribute("FACILITY_TYPE_OTHER")]
        [Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
        private string _facilityTypeOther;
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        public string FacilityTypeOther
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this.Get(ref this._facilityTypeOther, FacilityTypeOtherField);
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                this.Set(ref this._facilityTypeOther, value, FacilityTypeOtherField);
            }
        }

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ColumnAttribute("FACILITY_LOCATION")]
        [Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
        private string _facilityLocation;
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        public string FacilityLocation
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this.Get(ref this._facilityLocation, FacilityLocationField);
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                this.Set(ref this._facilityLocation, value, FacilityLocationField);
            }
        }

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ColumnAttribute("SC_LAB_TERMINATION_POINT_OTHER")]
        [Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 250)]
        private string _scLabTerminationPointOther;
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        public string ScLabTerminationPointOther
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this.Get(ref this._scLabTerminationPointOther, ScLabTerminationPointOtherField);
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                this.Set(ref this._scLabTerminationPointOther, value, ScLabTerminationPointOtherField);
            }
        }

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ColumnAttribute("ALARM_TYPE_ID")]
        private System.Nullable<int> _alarmTypeId;
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        public System.Nullable<int> AlarmTypeId
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this.Get(ref this._alarmTypeId, AlarmTypeIdField);
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                this.Set(ref this._alarmTypeId, value, AlarmTypeIdField);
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
        [Mindscape.LightSpeed.ColumnAttribute("FACILITY_TYPE_ID")]
        private System.Nullable<int> _facilityTypeId;
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        public System.Nullable<int> FacilityTypeId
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

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ColumnAttribute("HAZARD_CONDITION_ID")]
        private System.Nullable<int> _hazardConditionId;
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        public System.Nullable<int> HazardConditionId
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this.Get(ref this._hazardConditionId, HazardConditionIdField);
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                this.Set(ref this._hazardConditionId, value, HazardConditionIdField);
            }
        }

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ColumnAttribute("SAMPLING_POINT_ID")]
        private System.Nullable<int> _samplingPointId;
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        public System.Nullable<int> SamplingPointId
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this.Get(ref this._samplingPointId, SamplingPointIdField);
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                this.Set(ref this._samplingPointId, value, SamplingPointIdField);
            }
        }

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ColumnAttribute("SC_LAB_TERMINATION_POINT_ID")]
        private System.Nullable<int> _scLabTerminationPointId;
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        public System.Nullable<int> ScLabTerminationPointId
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this.Get(ref this._scLabTerminationPointId, ScLabTerminationPointIdField);
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                this.Set(ref this._scLabTerminationPointId, value, ScLabTerminationPointIdField);
            }
        }

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ColumnAttribute("SC_SCOPE_ID")]
        private System.Nullable<int> _scScopeId;
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        public System.Nullable<int> ScScopeId
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this.Get(ref this._scScopeId, ScScopeIdField);
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                this.Set(ref this._scScopeId, value, ScScopeIdField);
            }
        }

        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.ColumnAttribute("TERMINATION_POINT_ID")]
        private System.Nullable<int> _terminationPointId;
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        public System.Nullable<int> TerminationPointId
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this.Get(ref this._terminationPointId, TerminationPointIdField);
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                this.Set(ref this._terminationPointId, value, TerminationPointIdField);
            }
        }
        #endregion
        
        #region Available Fields

        /// <summary>
        /// Identifies the TerminationPointOther field.
        /// </summary>
        public const string TerminationPointOtherField = "TerminationPointOther";

        /// <summary>
        /// Identifies the HazardConditionOther field.
        /// </summary>
        public const string HazardConditionOtherField = "HazardConditionOther";

        /// <summary>
        /// Identifies the SamplingPointLocation field.
        /// </summary>
        public const string SamplingPointLocationField = "SamplingPointLocation";

        /// <summary>
        /// Identifies the Contaminant field.
        /// </summary>
        public const string ContaminantField = "Contaminant";

        /// <summary>
        /// Identifies the Location field.
        /// </summary>
        public const string LocationField = "Location";

        /// <summary>
        /// Identifies the WqmStationName field.
        /// </summary>
        public const string WqmStationNameField = "WqmStationName";

        /// <summary>
        /// Identifies the FacilityTypeOther field.
        /// </summary>
        public const string FacilityTypeOtherField = "FacilityTypeOther";

        /// <summary>
        /// Identifies the FacilityLocation field.
        /// </summary>
        public const string FacilityLocationField = "FacilityLocation";

        /// <summary>
        /// Identifies the ScLabTerminationPointOther field.
        /// </summary>
        public const string ScLabTerminationPointOtherField = "ScLabTerminationPointOther";

        /// <summary>
        /// Identifies the AlarmTypeId field.
        /// </summary>
        public const string AlarmTypeIdField = "AlarmTypeId";

        /// <summary>
        /// Identifies the DrillId field.
        /// </summary>
        public const string DrillIdField = "DrillId";

        /// <summary>
        /// Identifies the FacilityTypeId field.
        /// </summary>
        public const string FacilityTypeIdField = "FacilityTypeId";

        /// <summary>
        /// Identifies the HazardConditionId field.
        /// </summary>
        public const string HazardConditionIdField = "HazardConditionId";

        /// <summary>
        /// Identifies the SamplingPointId field.
        /// </summary>
        public const string SamplingPointIdField = "SamplingPointId";

        /// <summary>
        /// Identifies the ScLabTerminationPointId field.
        /// </summary>
        public const string ScLabTerminationPointIdField = "ScLabTerminationPointId";

        /// <summary>
        /// Identifies the ScScopeId field.
        /// </summary>
        public const string ScScopeIdField = "ScScopeId";

        /// <summary>
        /// Identifies the TerminationPointId field.
        /// </summary>
        public const string TerminationPointIdField = "TerminationPointId";
        #endregion
        
        #region Foreign Key fields
        #endregion
        
        #region Extended Properties
        #endregion
    }
}
