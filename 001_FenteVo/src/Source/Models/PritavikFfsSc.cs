using System;
using System.Diagnostics;
using System.Linq;
using Mindscape.LightSpeed;
using System.ComponentModel;

namespace FenteVo.Source.Models
{
  [DataObject]
  [System.CodeDom.Compiler.GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
  [Serializable]
  [Table("PRITAVIK_FFS_SC", IdColumnName="FFS_SC_ID")]
  public class PritavikFfsSc : Entity<Int32>
  {
    #region Fields

    [ColumnAttribute( "SAMPLING_POINT_OTHER" )]
    [Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
    private String _samplingPointOther;

    [Mindscape.LightSpeed.Validation.ValidateLength(0, 250)]
    private String _location;

    [ColumnAttribute( "FACILITY_TYPE" )]
    [Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
    private String _facilityType;

    [Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
    private String _station;

    [ColumnAttribute( "SITE_CHARACTERIZATION_OTHER" )]
    [Mindscape.LightSpeed.Validation.ValidateLength(0, 250)]
    private String _siteCharacterizationOther;

    [ColumnAttribute( "FFS_COMPONENT_ALERT_ID" )]
    private Int32? _ffsComponentAlertId;

    [ColumnAttribute( "SAMPLING_POINT_ID" )]
    private Int32? _samplingPointId;

    #endregion

    #region Collections and References



    /// <summary>
    /// Accesses the PritavikFfsComponentAlert associated with this PritavikFfsSc.
    ///<para>
    /// The reverse association collection can be found in <see cref="PritavikFfsComponentAlert.PritavikFfsScs"/>. 
    ///</para>
    /// </summary>
    [ReverseAssociation("PritavikFfsScs")]
    private readonly EntityHolder<PritavikFfsComponentAlert> _ffsComponentAlert = new EntityHolder<PritavikFfsComponentAlert>();

    /// <summary>
    /// Accesses the PritavikSamplingPoint associated with this PritavikFfsSc.
    ///<para>
    /// The reverse association collection can be found in <see cref="PritavikSamplingPoint.PritavikFfsScs"/>. 
    ///</para>
    /// </summary>
    [ReverseAssociation("PritavikFfsScs")]
    private readonly EntityHolder<PritavikSamplingPoint> _samplingPoint = new EntityHolder<PritavikSamplingPoint>();



    #endregion
    #region Constructor

    public PritavikFfsSc() : base()
    {
    }

    #endregion
    #region Property Names

    /// <summary>
    /// This field supports the Mindscape LightSpeed infrastructure and is not intended to be used directly from your code.
    /// </summary>
    public const string SamplingPointOtherField = "SamplingPointOther";

    /// <summary>
    /// This field supports the Mindscape LightSpeed infrastructure and is not intended to be used directly from your code.
    /// </summary>
    public const string LocationField = "Location";

    /// <summary>
    /// This field supports the Mindscape LightSpeed infrastructure and is not intended to be used directly from your code.
    /// </summary>
    public const string FacilityTypeField = "FacilityType";

    /// <summary>
    /// This field supports the Mindscape LightSpeed infrastructure and is not intended to be used directly from your code.
    /// </summary>
    public const string StationField = "Station";

    /// <summary>
    /// This field supports the Mindscape LightSpeed infrastructure and is not intended to be used directly from your code.
    /// </summary>
    public const string SiteCharacterizationOtherField = "SiteCharacterizationOther";

    /// <summary>
    /// This field supports the Mindscape LightSpeed infrastructure and is not intended to be used directly from your code.
    /// </summary>
    public const string FfsComponentAlertIdField = "FfsComponentAlertId";

    /// <summary>
    /// This field supports the Mindscape LightSpeed infrastructure and is not intended to be used directly from your code.
    /// </summary>
    public const string SamplingPointIdField = "SamplingPointId";

    #endregion
    #region Public Properties

    /// <summary>
    /// The foreign key reference to PritavikFfsComponentAlert instance.
    /// <para>
    /// The reverse association collection can be found in <see cref="PritavikFfsComponentAlert.PritavikFfsScs"/>.
    /// </para>
    /// </summary>
    [DebuggerNonUserCode]
    public PritavikFfsComponentAlert FfsComponentAlert 
    {
      get { return Get(_ffsComponentAlert); }
      set { Set(_ffsComponentAlert, value); }
    } 
        
    /// <summary>
    /// The foreign key reference to PritavikSamplingPoint instance.
    /// <para>
    /// The reverse association collection can be found in <see cref="PritavikSamplingPoint.PritavikFfsScs"/>.
    /// </para>
    /// </summary>
    [DebuggerNonUserCode]
    public PritavikSamplingPoint SamplingPoint 
    {
      get { return Get(_samplingPoint); }
      set { Set(_samplingPoint, value); }
    } 
        
    /// <summary>
    /// Provides access to the SAMPLING_POINT_OTHER field and is reflected by the <see cref="PritavikFfsSc.SamplingPointOtherField"/> field.
    /// </summary>
    [DebuggerNonUserCode]
    public String SamplingPointOther 
    {
      get { return Get(ref _samplingPointOther, SamplingPointOtherField); }
      set { Set(ref _samplingPointOther, value, SamplingPointOtherField); }
    }
            
    /// <summary>
    /// Provides access to the LOCATION field and is reflected by the <see cref="PritavikFfsSc.LocationField"/> field.
    /// </summary>
    [DebuggerNonUserCode]
    public String Location 
    {
      get { return Get(ref _location, LocationField); }
      set { Set(ref _location, value, LocationField); }
    }
            
    /// <summary>
    /// Provides access to the FACILITY_TYPE field and is reflected by the <see cref="PritavikFfsSc.FacilityTypeField"/> field.
    /// </summary>
    [DebuggerNonUserCode]
    public String FacilityType 
    {
      get { return Get(ref _facilityType, FacilityTypeField); }
      set { Set(ref _facilityType, value, FacilityTypeField); }
    }
            
    /// <summary>
    /// Provides access to the STATION field and is reflected by the <see cref="PritavikFfsSc.StationField"/> field.
    /// </summary>
    [DebuggerNonUserCode]
    public String Station 
    {
      get { return Get(ref _station, StationField); }
      set { Set(ref _station, value, StationField); }
    }
            
    /// <summary>
    /// Provides access to the SITE_CHARACTERIZATION_OTHER field and is reflected by the <see cref="PritavikFfsSc.SiteCharacterizationOtherField"/> field.
    /// </summary>
    [DebuggerNonUserCode]
    public String SiteCharacterizationOther 
    {
      get { return Get(ref _siteCharacterizationOther, SiteCharacterizationOtherField); }
      set { Set(ref _siteCharacterizationOther, value, SiteCharacterizationOtherField); }
    }
            
    /// <summary>
    /// Provides access to the FFS_COMPONENT_ALERT_ID field and is reflected by the <see cref="PritavikFfsSc.FfsComponentAlertIdField"/> field.
    /// </summary>
    [DebuggerNonUserCode]
    public Int32? FfsComponentAlertId 
    {
      get { return Get(ref _ffsComponentAlertId, FfsComponentAlertIdField); }
      set { Set(ref _ffsComponentAlertId, value, FfsComponentAlertIdField); }
    }
            
    /// <summary>
    /// Provides access to the SAMPLING_POINT_ID field and is reflected by the <see cref="PritavikFfsSc.SamplingPointIdField"/> field.
    /// </summary>
    [DebuggerNonUserCode]
    public Int32? SamplingPointId 
    {
      get { return Get(ref _samplingPointId, SamplingPointIdField); }
      set { Set(ref _samplingPointId, value, SamplingPointIdField); }
    }
            

    #endregion
  }
}
