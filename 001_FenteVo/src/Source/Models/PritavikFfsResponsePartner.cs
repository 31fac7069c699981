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
  [Table("PRITAVIK_FFS_RESPONSE_PARTNER", IdColumnName="FFS_RESPONSE_PARTNER_ID")]
  public class PritavikFfsResponsePartner : Entity<Int32>
  {
    #region Fields

    [ColumnAttribute( "RESPONSE_PARTNER_OTHER" )]
    [Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
    private String _responsePartnerOther;

    [ColumnAttribute( "FFS_ID" )]
    private Int32 _ffsId;

    [ColumnAttribute( "RESPONSE_PARTNER_ID" )]
    private Int32 _responsePartnerId;

    #endregion

    #region Collections and References



    /// <summary>
    /// Accesses the PritavikFfs associated with this PritavikFfsResponsePartner.
    ///<para>
    /// The reverse association collection can be found in <see cref="PritavikFfs.PritavikFfsResponsePartners"/>. 
    ///</para>
    /// </summary>
    [ReverseAssociation("PritavikFfsResponsePartners")]
    private readonly EntityHolder<PritavikFfs> _ffs = new EntityHolder<PritavikFfs>();

    /// <summary>
    /// Accesses the PritavikResponsePartner associated with this PritavikFfsResponsePartner.
    ///<para>
    /// The reverse association collection can be found in <see cref="PritavikResponsePartner.PritavikFfsResponsePartners"/>. 
    ///</para>
    /// </summary>
    [ReverseAssociation("PritavikFfsResponsePartners")]
    private readonly EntityHolder<PritavikResponsePartner> _responsePartner = new EntityHolder<PritavikResponsePartner>();



    #endregion
    #region Constructor

    public PritavikFfsResponsePartner() : base()
    {
    }

    #endregion
    #region Property Names

    /// <summary>
    /// This field supports the Mindscape LightSpeed infrastructure and is not intended to be used directly from your code.
    /// </summary>
    public const string ResponsePartnerOtherField = "ResponsePartnerOther";

    /// <summary>
    /// This field supports the Mindscape LightSpeed infrastructure and is not intended to be used directly from your code.
    /// </summary>
    public const string FfsIdField = "FfsId";

    /// <summary>
    /// This field supports the Mindscape LightSpeed infrastructure and is not intended to be used directly from your code.
    /// </summary>
    public const string ResponsePartnerIdField = "ResponsePartnerId";

    #endregion
    #region Public Properties

    /// <summary>
    /// The foreign key reference to PritavikFfs instance.
    /// <para>
    /// The reverse association collection can be found in <see cref="PritavikFfs.PritavikFfsResponsePartners"/>.
    /// </para>
    /// </summary>
    [DebuggerNonUserCode]
    public PritavikFfs Ffs 
    {
      get { return Get(_ffs); }
      set { Set(_ffs, value); }
    } 
        
    /// <summary>
    /// The foreign key reference to PritavikResponsePartner instance.
    /// <para>
    /// The reverse association collection can be found in <see cref="PritavikResponsePartner.PritavikFfsResponsePartners"/>.
    /// </para>
    /// </summary>
    [DebuggerNonUserCode]
    public PritavikResponsePartner ResponsePartner 
    {
      get { return Get(_responsePartner); }
      set { Set(_responsePartner, value); }
    } 
        
    /// <summary>
    /// Provides access to the RESPONSE_PARTNER_OTHER field and is reflected by the <see cref="PritavikFfsResponsePartner.ResponsePartnerOtherField"/> field.
    /// </summary>
    [DebuggerNonUserCode]
    public String ResponsePartnerOther 
    {
      get { return Get(ref _responsePartnerOther, ResponsePartnerOtherField); }
      set { Set(ref _responsePartnerOther, value, ResponsePartnerOtherField); }
    }
            
    /// <summary>
    /// Provides access to the FFS_ID field and is reflected by the <see cref="PritavikFfsResponsePartner.FfsIdField"/> field.
    /// </summary>
    [DebuggerNonUserCode]
    public Int32 FfsId 
    {
      get { return Get(ref _ffsId, FfsIdField); }
      set { Set(ref _ffsId, value, FfsIdField); }
    }
            
    /// <summary>
    /// Provides access to the RESPONSE_PARTNER_ID field and is reflected by the <see cref="PritavikFfsResponsePartner.ResponsePartnerIdField"/> field.
    /// </summary>
    [DebuggerNonUserCode]
    public Int32 ResponsePartnerId 
    {
      get { return Get(ref _responsePartnerId, ResponsePartnerIdField); }
      set { Set(ref _responsePartnerId, value, ResponsePartnerIdField); }
    }
            

    #endregion
  }
}
