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
  [Table("PRITAVIK_FFS_SCE_DETAIL", IdColumnName="FFS_SCE_DETAIL_ID")]
  public class PritavikFfsSceDetail : Entity<Int32>
  {
    #region Fields

    [ColumnAttribute( "ALERT_NUMBER" )]
    private Int16? _alertNumber;

    [ColumnAttribute( "ALERT_TIME" )]
    private DateTime? _alertTime;

    [ColumnAttribute( "SC_EVIDENCE_OTHER" )]
    [Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
    private String _scEvidenceOther;

    [ColumnAttribute( "SC_EVIDENCE_TYPE" )]
    [Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
    private String _scEvidenceType;

    [ColumnAttribute( "SC_ANOMALY_DETECTED" )]
    [Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
    private String _scAnomalyDetected;

    [ColumnAttribute( "FFS_ID" )]
    private Int32 _ffsId;

    [ColumnAttribute( "FFS_SC_EVIDENCE_ID" )]
    private Int32? _ffsScEvidenceId;

    #endregion

    #region Collections and References



    /// <summary>
    /// Accesses the PritavikFfs associated with this PritavikFfsSceDetail.
    ///<para>
    /// The reverse association collection can be found in <see cref="PritavikFfs.PritavikFfsSceDetails"/>. 
    ///</para>
    /// </summary>
    [ReverseAssociation("PritavikFfsSceDetails")]
    private readonly EntityHolder<PritavikFfs> _ffs = new EntityHolder<PritavikFfs>();

    /// <summary>
    /// Accesses the PritavikFfsScEvidence associated with this PritavikFfsSceDetail.
    ///<para>
    /// The reverse association collection can be found in <see cref="PritavikFfsScEvidence.PritavikFfsSceDetails"/>. 
    ///</para>
    /// </summary>
    [ReverseAssociation("PritavikFfsSceDetails")]
    private readonly EntityHolder<PritavikFfsScEvidence> _ffsScEvidence = new EntityHolder<PritavikFfsScEvidence>();



    #endregion
    #region Constructor

    public PritavikFfsSceDetail() : base()
    {
    }

    #endregion
    #region Property Names

    /// <summary>
    /// This field supports the Mindscape LightSpeed infrastructure and is not intended to be used directly from your code.
    /// </summary>
    public const string AlertNumberField = "AlertNumber";

    /// <summary>
    /// This field supports the Mindscape LightSpeed infrastructure and is not intended to be used directly from your code.
    /// </summary>
    public const string AlertTimeField = "AlertTime";

    /// <summary>
    /// This field supports the Mindscape LightSpeed infrastructure and is not intended to be used directly from your code.
    /// </summary>
    public const string ScEvidenceOtherField = "ScEvidenceOther";

    /// <summary>
    /// This field supports the Mindscape LightSpeed infrastructure and is not intended to be used directly from your code.
    /// </summary>
    public const string ScEvidenceTypeField = "ScEvidenceType";

    /// <summary>
    /// This field supports the Mindscape LightSpeed infrastructure and is not intended to be used directly from your code.
    /// </summary>
    public const string ScAnomalyDetectedField = "ScAnomalyDetected";

    /// <summary>
    /// This field supports the Mindscape LightSpeed infrastructure and is not intended to be used directly from your code.
    /// </summary>
    public const string FfsIdField = "FfsId";

    /// <summary>
    /// This field supports the Mindscape LightSpeed infrastructure and is not intended to be used directly from your code.
    /// </summary>
    public const string FfsScEvidenceIdField = "FfsScEvidenceId";

    #endregion
    #region Public Properties

    /// <summary>
    /// The foreign key reference to PritavikFfs instance.
    /// <para>
    /// The reverse association collection can be found in <see cref="PritavikFfs.PritavikFfsSceDetails"/>.
    /// </para>
    /// </summary>
    [DebuggerNonUserCode]
    public PritavikFfs Ffs 
    {
      get { return Get(_ffs); }
      set { Set(_ffs, value); }
    } 
        
    /// <summary>
    /// The foreign key reference to PritavikFfsScEvidence instance.
    /// <para>
    /// The reverse association collection can be found in <see cref="PritavikFfsScEvidence.PritavikFfsSceDetails"/>.
    /// </para>
    /// </summary>
    [DebuggerNonUserCode]
    public PritavikFfsScEvidence FfsScEvidence 
    {
      get { return Get(_ffsScEvidence); }
      set { Set(_ffsScEvidence, value); }
    } 
        
    /// <summary>
    /// Provides access to the ALERT_NUMBER field and is reflected by the <see cref="PritavikFfsSceDetail.AlertNumberField"/> field.
    /// </summary>
    [DebuggerNonUserCode]
    public Int16? AlertNumber 
    {
      get { return Get(ref _alertNumber, AlertNumberField); }
      set { Set(ref _alertNumber, value, AlertNumberField); }
    }
            
    /// <summary>
    /// Provides access to the ALERT_TIME field and is reflected by the <see cref="PritavikFfsSceDetail.AlertTimeField"/> field.
    /// </summary>
    [DebuggerNonUserCode]
    public DateTime? AlertTime 
    {
      get { return Get(ref _alertTime, AlertTimeField); }
      set { Set(ref _alertTime, value, AlertTimeField); }
    }
            
    /// <summary>
    /// Provides access to the SC_EVIDENCE_OTHER field and is reflected by the <see cref="PritavikFfsSceDetail.ScEvidenceOtherField"/> field.
    /// </summary>
    [DebuggerNonUserCode]
    public String ScEvidenceOther 
    {
      get { return Get(ref _scEvidenceOther, ScEvidenceOtherField); }
      set { Set(ref _scEvidenceOther, value, ScEvidenceOtherField); }
    }
            
    /// <summary>
    /// Provides access to the SC_EVIDENCE_TYPE field and is reflected by the <see cref="PritavikFfsSceDetail.ScEvidenceTypeField"/> field.
    /// </summary>
    [DebuggerNonUserCode]
    public String ScEvidenceType 
    {
      get { return Get(ref _scEvidenceType, ScEvidenceTypeField); }
      set { Set(ref _scEvidenceType, value, ScEvidenceTypeField); }
    }
            
    /// <summary>
    /// Provides access to the SC_ANOMALY_DETECTED field and is reflected by the <see cref="PritavikFfsSceDetail.ScAnomalyDetectedField"/> field.
    /// </summary>
    [DebuggerNonUserCode]
    public String ScAnomalyDetected 
    {
      get { return Get(ref _scAnomalyDetected, ScAnomalyDetectedField); }
      set { Set(ref _scAnomalyDetected, value, ScAnomalyDetectedField); }
    }
            
    /// <summary>
    /// Provides access to the FFS_ID field and is reflected by the <see cref="PritavikFfsSceDetail.FfsIdField"/> field.
    /// </summary>
    [DebuggerNonUserCode]
    public Int32 FfsId 
    {
      get { return Get(ref _ffsId, FfsIdField); }
      set { Set(ref _ffsId, value, FfsIdField); }
    }
            
    /// <summary>
    /// Provides access to the FFS_SC_EVIDENCE_ID field and is reflected by the <see cref="PritavikFfsSceDetail.FfsScEvidenceIdField"/> field.
    /// </summary>
    [DebuggerNonUserCode]
    public Int32? FfsScEvidenceId 
    {
      get { return Get(ref _ffsScEvidenceId, FfsScEvidenceIdField); }
      set { Set(ref _ffsScEvidenceId, value, FfsScEvidenceIdField); }
    }
            

    #endregion
  }
}
