using System;
using System.CodeDom.Compiler;
using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Querying;
using Mindscape.LightSpeed.Rules;
using FenteVo.Source.Models;

namespace FenteVo.Source.Models
{
  /// <summary>
  /// Entity class representing the model object <c>PritavikComponentAlert</c>.
  /// </summary>
  [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
  [System.Serializable]
  [Mindscape.LightSpeed.Table("PRITAVIK_COMPONENT_ALERT", IdColumnName="COMPONENT_ALERT_ID")]
  [System.ComponentModel.DataObject]
  public class PritavikComponentAlert : Entity<int>
  {
    #region Field name constants
    
    public const string CodeField = "Code";
    public const string NameField = "Name";
    
    #endregion
    
    #region Private fields for properties mapped onto the actual database row
    
    [Mindscape.LightSpeed.Validation.ValidatePresence]
    [Mindscape.LightSpeed.Validation.ValidateLength(0, 250)]
    private string _code;
    [Mindscape.LightSpeed.Validation.ValidatePresence]
    [Mindscape.LightSpeed.Validation.ValidateLength(0, 250)]
    private string _name;
    
    #endregion
    
    #region Backing fields for association properties
    
    [Mindscape.LightSpeed.ReverseAssociation("ComponentAlert")]
    private readonly EntityCollection<PritavikFfsComponentAlert> _pritavikFfsComponentAlerts = new EntityCollection<PritavikFfsComponentAlert>();
    [Mindscape.LightSpeed.ReverseAssociation("ComponentAlert")]
    private readonly EntityCollection<PritavikTtxCmComponentAlert> _pritavikTtxCmComponentAlerts = new EntityCollection<PritavikTtxCmComponentAlert>();
    
    #endregion
    
    #region Association properties
    
    #endregion
    
    #region Collections
    
    public EntityCollection<PritavikFfsComponentAlert> PritavikFfsComponentAlerts
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(_pritavikFfsComponentAlerts);
      }
    }
    
    public EntityCollection<PritavikTtxCmComponentAlert> PritavikTtxCmComponentAlerts
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(_pritavikTtxCmComponentAlerts);
      }
    }
    #endregion
    
    #region Public properties, mapped onto actual database columns/tables
    
    public string Code
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(ref _code, CodeField);
      }
      [System.Diagnostics.DebuggerNonUserCode]
      set
      {
        Set(ref _code, value, CodeField);
      }
    }
    
    public string Name
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(ref _name, NameField);
      }
      [System.Diagnostics.DebuggerNonUserCode]
      set
      {
        Set(ref _name, value, NameField);
      }
    }
    #endregion
  }
}
