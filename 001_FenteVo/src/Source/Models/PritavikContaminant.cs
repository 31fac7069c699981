using System;
using System.CodeDom.Compiler;
using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Querying;
using Mindscape.LightSpeed.Rules;
using FenteVo.Source.Models;

namespace FenteVo.Source.Models
{
  /// <summary>
  /// Entity class representing the model object <c>PritavikContaminant</c>.
  /// </summary>
  [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
  [System.Serializable]
  [Mindscape.LightSpeed.Table("PRITAVIK_CONTAMINANT", IdColumnName="CONTAMINANT_ID")]
  [System.ComponentModel.DataObject]
  public class PritavikContaminant : Entity<int>
  {
    #region Field name constants
    
    public const string NameField = "Name";
    public const string ExerciseTypeIdField = "ExerciseTypeId";
    
    #endregion
    
    #region Private fields for properties mapped onto the actual database row
    
    [Mindscape.LightSpeed.Validation.ValidatePresence]
    [Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
    private string _name;
    [Mindscape.LightSpeed.Column("EXERCISE_TYPE_ID")]
    private Int32 _exerciseTypeId;
    
    #endregion
    
    #region Backing fields for association properties
    
    [Mindscape.LightSpeed.ReverseAssociation("Contaminant")]
    private readonly EntityCollection<PritavikFfsContaminantClass> _pritavikFfsContaminantClasses = new EntityCollection<PritavikFfsContaminantClass>();
    [Mindscape.LightSpeed.ReverseAssociation("Contaminant")]
    private readonly EntityCollection<PritavikPhsToxidromeContaminantClass> _pritavikPhsToxidromeContaminantClasses = new EntityCollection<PritavikPhsToxidromeContaminantClass>();
    [Mindscape.LightSpeed.ReverseAssociation("Contaminant")]
    private readonly EntityCollection<PritavikScDrillContaminantClass> _pritavikScDrillContaminantClasses = new EntityCollection<PritavikScDrillContaminantClass>();
    [Mindscape.LightSpeed.ReverseAssociation("Contaminant")]
    private readonly EntityCollection<PritavikTtxContaminantClass> _pritavikTtxContaminantClasses = new EntityCollection<PritavikTtxContaminantClass>();
    [Mindscape.LightSpeed.ReverseAssociation("PritavikContaminants")]
    private readonly EntityHolder<PritavikExerciseType> _exerciseType = new EntityHolder<PritavikExerciseType>();
    
    #endregion
    
    #region Association properties
    
    public PritavikExerciseType ExerciseType
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(_exerciseType);
      }
      [System.Diagnostics.DebuggerNonUserCode]
      set
      {
        Set(_exerciseType, value);
      }
    }
    #endregion
    
    #region Collections
    
    public EntityCollection<PritavikFfsContaminantClass> PritavikFfsContaminantClasses
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(_pritavikFfsContaminantClasses);
      }
    }
    
    public EntityCollection<PritavikPhsToxidromeContaminantClass> PritavikPhsToxidromeContaminantClasses
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(_pritavikPhsToxidromeContaminantClasses);
      }
    }
    
    public EntityCollection<PritavikScDrillContaminantClass> PritavikScDrillContaminantClasses
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(_pritavikScDrillContaminantClasses);
      }
    }
    
    public EntityCollection<PritavikTtxContaminantClass> PritavikTtxContaminantClasses
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(_pritavikTtxContaminantClasses);
      }
    }
    
    private ThroughAssociation<PritavikFfsContaminantClass, PritavikFfs> _pritavikFfs;
    public ThroughAssociation<PritavikFfsContaminantClass, PritavikFfs> PritavikFfs
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        if (_pritavikFfs == null)
        {
          _pritavikFfs = new ThroughAssociation<PritavikFfsContaminantClass, PritavikFfs>(_pritavikFfsContaminantClasses);
        }
        return Get(_pritavikFfs);
      }
    }
    
    private ThroughAssociation<PritavikPhsToxidromeContaminantClass, PritavikPhsToxidrome> _pritavikPhsToxidromes;
    public ThroughAssociation<PritavikPhsToxidromeContaminantClass, PritavikPhsToxidrome> PritavikPhsToxidromes
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        if (_pritavikPhsToxidromes == null)
        {
          _pritavikPhsToxidromes = new ThroughAssociation<PritavikPhsToxidromeContaminantClass, PritavikPhsToxidrome>(_pritavikPhsToxidromeContaminantClasses);
        }
        return Get(_pritavikPhsToxidromes);
      }
    }
    
    private ThroughAssociation<PritavikScDrillContaminantClass, PritavikDrill> _pritavikDrills;
    public ThroughAssociation<PritavikScDrillContaminantClass, PritavikDrill> PritavikDrills
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        if (_pritavikDrills == null)
        {
          _pritavikDrills = new ThroughAssociation<PritavikScDrillContaminantClass, PritavikDrill>(_pritavikScDrillContaminantClasses);
        }
        return Get(_pritavikDrills);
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
    
    public Int32 ExerciseTypeId
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(ref _exerciseTypeId, ExerciseTypeIdField);
      }
      [System.Diagnostics.DebuggerNonUserCode]
      set
      {
        Set(ref _exerciseTypeId, value, ExerciseTypeIdField);
      }
    }
    #endregion
  }
}
