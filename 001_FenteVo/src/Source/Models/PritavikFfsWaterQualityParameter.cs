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
  [Table("PRITAVIK_FFS_WATER_QUALITY_PARAMETER", IdColumnName="FFS_WATER_QUALITY_PARAMETER_ID")]
  public class PritavikFfsWaterQualityParameter : Entity<Int32>
  {
    #region Fields

    [ColumnAttribute( "WATER_QUALITY_PARAMETER_OTHER" )]
    [Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
    private String _waterQualityParameterOther;

    [ColumnAttribute( "WQM_WATER_QUALITY_PARAMETER_ID" )]
    private Int32 _wqmWaterQualityParameterId;

    [ColumnAttribute( "FFS_WQM_DETAIL_ID" )]
    private Int32 _ffsWqmDetailId;

    #endregion

    #region Collections and References



    /// <summary>
    /// Accesses the PritavikWqmWaterQualityParameter associated with this PritavikFfsWaterQualityParameter.
    ///<para>
    /// The reverse association collection can be found in <see cref="PritavikWqmWaterQualityParameter.PritavikFfsWaterQualityParameters"/>. 
    ///</para>
    /// </summary>
    [ReverseAssociation("PritavikFfsWaterQualityParameters")]
    private readonly EntityHolder<PritavikWqmWaterQualityParameter> _wqmWaterQualityParameter = new EntityHolder<PritavikWqmWaterQualityParameter>();

    /// <summary>
    /// Accesses the PritavikFfsWqmDetail associated with this PritavikFfsWaterQualityParameter.
    ///<para>
    /// The reverse association collection can be found in <see cref="PritavikFfsWqmDetail.PritavikFfsWaterQualityParameters"/>. 
    ///</para>
    /// </summary>
    [ReverseAssociation("PritavikFfsWaterQualityParameters")]
    private readonly EntityHolder<PritavikFfsWqmDetail> _ffsWqmDetail = new EntityHolder<PritavikFfsWqmDetail>();



    #endregion
    #region Constructor

    public PritavikFfsWaterQualityParameter() : base()
    {
    }

    #endregion
    #region Property Names

    /// <summary>
    /// This field supports the Mindscape LightSpeed infrastructure and is not intended to be used directly from your code.
    /// </summary>
    public const string WaterQualityParameterOtherField = "WaterQualityParameterOther";

    /// <summary>
    /// This field supports the Mindscape LightSpeed infrastructure and is not intended to be used directly from your code.
    /// </summary>
    public const string WqmWaterQualityParameterIdField = "WqmWaterQualityParameterId";

    /// <summary>
    /// This field supports the Mindscape LightSpeed infrastructure and is not intended to be used directly from your code.
    /// </summary>
    public const string FfsWqmDetailIdField = "FfsWqmDetailId";

    #endregion
    #region Public Properties

    /// <summary>
    /// The foreign key reference to PritavikWqmWaterQualityParameter instance.
    /// <para>
    /// The reverse association collection can be found in <see cref="PritavikWqmWaterQualityParameter.PritavikFfsWaterQualityParameters"/>.
    /// </para>
    /// </summary>
    [DebuggerNonUserCode]
    public PritavikWqmWaterQualityParameter WqmWaterQualityParameter 
    {
      get { return Get(_wqmWaterQualityParameter); }
      set { Set(_wqmWaterQualityParameter, value); }
    } 
        
    /// <summary>
    /// The foreign key reference to PritavikFfsWqmDetail instance.
    /// <para>
    /// The reverse association collection can be found in <see cref="PritavikFfsWqmDetail.PritavikFfsWaterQualityParameters"/>.
    /// </para>
    /// </summary>
    [DebuggerNonUserCode]
    public PritavikFfsWqmDetail FfsWqmDetail 
    {
      get { return Get(_ffsWqmDetail); }
      set { Set(_ffsWqmDetail, value); }
    } 
        
    /// <summary>
    /// Provides access to the WATER_QUALITY_PARAMETER_OTHER field and is reflected by the <see cref="PritavikFfsWaterQualityParameter.WaterQualityParameterOtherField"/> field.
    /// </summary>
    [DebuggerNonUserCode]
    public String WaterQualityParameterOther 
    {
      get { return Get(ref _waterQualityParameterOther, WaterQualityParameterOtherField); }
      set { Set(ref _waterQualityParameterOther, value, WaterQualityParameterOtherField); }
    }
            
    /// <summary>
    /// Provides access to the WQM_WATER_QUALITY_PARAMETER_ID field and is reflected by the <see cref="PritavikFfsWaterQualityParameter.WqmWaterQualityParameterIdField"/> field.
    /// </summary>
    [DebuggerNonUserCode]
    public Int32 WqmWaterQualityParameterId 
    {
      get { return Get(ref _wqmWaterQualityParameterId, WqmWaterQualityParameterIdField); }
      set { Set(ref _wqmWaterQualityParameterId, value, WqmWaterQualityParameterIdField); }
    }
            
    /// <summary>
    /// Provides access to the FFS_WQM_DETAIL_ID field and is reflected by the <see cref="PritavikFfsWaterQualityParameter.FfsWqmDetailIdField"/> field.
    /// </summary>
    [DebuggerNonUserCode]
    public Int32 FfsWqmDetailId 
    {
      get { return Get(ref _ffsWqmDetailId, FfsWqmDetailIdField); }
      set { Set(ref _ffsWqmDetailId, value, FfsWqmDetailIdField); }
    }
            

    #endregion
  }
}
