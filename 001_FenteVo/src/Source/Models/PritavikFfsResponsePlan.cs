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
  [Table("PRITAVIK_FFS_RESPONSE_PLAN", IdColumnName="FFS_RESPONSE_PLAN_TYPE_ID")]
  public class PritavikFfsResponsePlan : Entity<Int32>
  {
    #region Fields

    [ColumnAttribute( "FFS_ID" )]
    private Int32 _ffsId;

    [ColumnAttribute( "RESPONSE_PLAN_ID" )]
    private Int32 _responsePlanId;

    #endregion

    #region Collections and References



    /// <summary>
    /// Accesses the PritavikFfs associated with this PritavikFfsResponsePlan.
    ///<para>
    /// The reverse association collection can be found in <see cref="PritavikFfs.PritavikFfsResponsePlans"/>. 
    ///</para>
    /// </summary>
    [ReverseAssociation("PritavikFfsResponsePlans")]
    private readonly EntityHolder<PritavikFfs> _ffs = new EntityHolder<PritavikFfs>();

    /// <summary>
    /// Accesses the PritavikResponsePlan associated with this PritavikFfsResponsePlan.
    ///<para>
    /// The reverse association collection can be found in <see cref="PritavikResponsePlan.PritavikFfsResponsePlans"/>. 
    ///</para>
    /// </summary>
    [ReverseAssociation("PritavikFfsResponsePlans")]
    private readonly EntityHolder<PritavikResponsePlan> _responsePlan = new EntityHolder<PritavikResponsePlan>();



    #endregion
    #region Constructor

    public PritavikFfsResponsePlan() : base()
    {
    }

    #endregion
    #region Property Names

    /// <summary>
    /// This field supports the Mindscape LightSpeed infrastructure and is not intended to be used directly from your code.
    /// </summary>
    public const string FfsIdField = "FfsId";

    /// <summary>
    /// This field supports the Mindscape LightSpeed infrastructure and is not intended to be used directly from your code.
    /// </summary>
    public const string ResponsePlanIdField = "ResponsePlanId";

    #endregion
    #region Public Properties

    /// <summary>
    /// The foreign key reference to PritavikFfs instance.
    /// <para>
    /// The reverse association collection can be found in <see cref="PritavikFfs.PritavikFfsResponsePlans"/>.
    /// </para>
    /// </summary>
    [DebuggerNonUserCode]
    public PritavikFfs Ffs 
    {
      get { return Get(_ffs); }
      set { Set(_ffs, value); }
    } 
        
    /// <summary>
    /// The foreign key reference to PritavikResponsePlan instance.
    /// <para>
    /// The reverse association collection can be found in <see cref="PritavikResponsePlan.PritavikFfsResponsePlans"/>.
    /// </para>
    /// </summary>
    [DebuggerNonUserCode]
    public PritavikResponsePlan ResponsePlan 
    {
      get { return Get(_responsePlan); }
      set { Set(_responsePlan, value); }
    } 
        
    /// <summary>
    /// Provides access to the FFS_ID field and is reflected by the <see cref="PritavikFfsResponsePlan.FfsIdField"/> field.
    /// </summary>
    [DebuggerNonUserCode]
    public Int32 FfsId 
    {
      get { return Get(ref _ffsId, FfsIdField); }
      set { Set(ref _ffsId, value, FfsIdField); }
    }
            
    /// <summary>
    /// Provides access to the RESPONSE_PLAN_ID field and is reflected by the <see cref="PritavikFfsResponsePlan.ResponsePlanIdField"/> field.
    /// </summary>
    [DebuggerNonUserCode]
    public Int32 ResponsePlanId 
    {
      get { return Get(ref _responsePlanId, ResponsePlanIdField); }
      set { Set(ref _responsePlanId, value, ResponsePlanIdField); }
    }
            

    #endregion
  }
}
