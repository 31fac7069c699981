using System;
using System.CodeDom.Compiler;
using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Querying;
using Mindscape.LightSpeed.Rules;
using FenteVo.Source.Models;

namespace FenteVo.Source.Models
{
  /// <summary>
  /// Entity class representing the model object <c>PritavikDefaultResponsePlan</c>.
  /// </summary>
  [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
  [System.Serializable]
  [Mindscape.LightSpeed.Table("PRITAVIK_DEFAULT_RESPONSE_PLAN", IdColumnName="DEFAULT_RESPONSE_PLAN_ID")]
  [System.ComponentModel.DataObject]
  public class PritavikDefaultResponsePlan : Entity<int>
  {
    #region Field name constants
    
    public const string PlanTitleField = "PlanTitle";
    public const string PlanDescriptionField = "PlanDescription";
    public const string OrderIdField = "OrderId";
    public const string ParentResponsePlanIdField = "ParentResponsePlanId";
    public const string ResponsePlanTypeIdField = "ResponsePlanTypeId";
    
    #endregion
    
    #region Private fields for properties mapped onto the actual database row
    
    [Mindscape.LightSpeed.Column("PLAN_TITLE")]
    [Mindscape.LightSpeed.Validation.ValidatePresence]
    [Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
    private string _planTitle;
    [Mindscape.LightSpeed.Column("PLAN_DESCRIPTION")]
    [Mindscape.LightSpeed.Validation.ValidateLength(0, 4000)]
    private string _planDescription;
    [Mindscape.LightSpeed.Column("ORDER_ID")]
    private Nullable<short> _orderId;
    [Mindscape.LightSpeed.Column("PARENT_RESPONSE_PLAN_ID")]
    private Nullable<Int32> _parentResponsePlanId;
    [Mindscape.LightSpeed.Column("RESPONSE_PLAN_TYPE_ID")]
    private Int32 _responsePlanTypeId;
    
    #endregion
    
    #region Backing fields for association properties
    
    [Mindscape.LightSpeed.ReverseAssociation("ParentResponsePlan")]
    private readonly EntityCollection<PritavikDefaultResponsePlan> _pritavikDefaultResponsePlans = new EntityCollection<PritavikDefaultResponsePlan>();
    [Mindscape.LightSpeed.ReverseAssociation("PritavikDefaultResponsePlans")]
    private readonly EntityHolder<PritavikDefaultResponsePlan> _parentResponsePlan = new EntityHolder<PritavikDefaultResponsePlan>();
    [Mindscape.LightSpeed.ReverseAssociation("PritavikDefaultResponsePlans")]
    private readonly EntityHolder<PritavikResponsePlanType> _responsePlanType = new EntityHolder<PritavikResponsePlanType>();
    
    #endregion
    
    #region Association properties
    
    public PritavikDefaultResponsePlan ParentResponsePlan
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(_parentResponsePlan);
      }
      [System.Diagnostics.DebuggerNonUserCode]
      set
      {
        Set(_parentResponsePlan, value);
      }
    }
    
    public PritavikResponsePlanType ResponsePlanType
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(_responsePlanType);
      }
      [System.Diagnostics.DebuggerNonUserCode]
      set
      {
        Set(_responsePlanType, value);
      }
    }
    #endregion
    
    #region Collections
    
    public EntityCollection<PritavikDefaultResponsePlan> PritavikDefaultResponsePlans
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(_pritavikDefaultResponsePlans);
      }
    }
    #endregion
    
    #region Public properties, mapped onto actual database columns/tables
    
    public string PlanTitle
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(ref _planTitle, PlanTitleField);
      }
      [System.Diagnostics.DebuggerNonUserCode]
      set
      {
        Set(ref _planTitle, value, PlanTitleField);
      }
    }
    
    public string PlanDescription
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(ref _planDescription, PlanDescriptionField);
      }
      [System.Diagnostics.DebuggerNonUserCode]
      set
      {
        Set(ref _planDescription, value, PlanDescriptionField);
      }
    }
    
    public Nullable<short> OrderId
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(ref _orderId, OrderIdField);
      }
      [System.Diagnostics.DebuggerNonUserCode]
      set
      {
        Set(ref _orderId, value, OrderIdField);
      }
    }
    
    public Nullable<Int32> ParentResponsePlanId
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(ref _parentResponsePlanId, ParentResponsePlanIdField);
      }
      [System.Diagnostics.DebuggerNonUserCode]
      set
      {
        Set(ref _parentResponsePlanId, value, ParentResponsePlanIdField);
      }
    }
    
    public Int32 ResponsePlanTypeId
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(ref _responsePlanTypeId, ResponsePlanTypeIdField);
      }
      [System.Diagnostics.DebuggerNonUserCode]
      set
      {
        Set(ref _responsePlanTypeId, value, ResponsePlanTypeIdField);
      }
    }
    #endregion
  }
}
