using System;
using System.CodeDom.Compiler;
using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Querying;
using Mindscape.LightSpeed.Rules;
using FenteVo.Source.Models;

namespace FenteVo.Source.Models
{
  /// <summary>
  /// Entity class representing the model object <c>PritavikComponentType</c>.
  /// </summary>
  [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
  [System.Serializable]
  [Mindscape.LightSpeed.Table("PRITAVIK_COMPONENT_TYPE", IdColumnName="COMPONENT_TYPE_ID")]
  [System.ComponentModel.DataObject]
  public class PritavikComponentType : Entity<int>
  {
    #region Field name constants
    
    public const string NameField = "Name";
    
    #endregion
    
    #region Private fields for properties mapped onto the actual database row
    
    [Mindscape.LightSpeed.Validation.ValidatePresence]
    [Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
    private string _name;
    
    #endregion
    
    #region Backing fields for association properties
    
    [Mindscape.LightSpeed.ReverseAssociation("ComponentType")]
    private readonly EntityCollection<PritavikFfs> _pritavikFfs = new EntityCollection<PritavikFfs>();
    [Mindscape.LightSpeed.ReverseAssociation("ComponentType")]
    private readonly EntityCollection<PritavikPhsDrillDetail> _pritavikPhsDrillDetails = new EntityCollection<PritavikPhsDrillDetail>();
    [Mindscape.LightSpeed.ReverseAssociation("ComponentType")]
    private readonly EntityCollection<PritavikTtxCm> _pritavikTtxCms = new EntityCollection<PritavikTtxCm>();
    [Mindscape.LightSpeed.ReverseAssociation("ComponentType")]
    private readonly EntityCollection<PritavikWqmDrillDetail> _pritavikWqmDrillDetails = new EntityCollection<PritavikWqmDrillDetail>();
    
    #endregion
    
    #region Association properties
    
    #endregion
    
    #region Collections
    
    public EntityCollection<PritavikFfs> PritavikFfs
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(_pritavikFfs);
      }
    }
    
    public EntityCollection<PritavikPhsDrillDetail> PritavikPhsDrillDetails
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(_pritavikPhsDrillDetails);
      }
    }
    
    public EntityCollection<PritavikTtxCm> PritavikTtxCms
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(_pritavikTtxCms);
      }
    }
    
    public EntityCollection<PritavikWqmDrillDetail> PritavikWqmDrillDetails
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(_pritavikWqmDrillDetails);
      }
    }
    #endregion
    
    #region Public properties, mapped onto actual database columns/tables
    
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
