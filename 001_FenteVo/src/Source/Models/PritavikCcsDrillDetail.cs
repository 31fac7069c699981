using System;
using System.CodeDom.Compiler;
using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Querying;
using Mindscape.LightSpeed.Rules;
using FenteVo.Source.Models;

namespace FenteVo.Source.Models
{
  /// <summary>
  /// Entity class representing the model object <c>PritavikCcsDrillDetail</c>.
  /// </summary>
  [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
  [System.Serializable]
  [Mindscape.LightSpeed.Table("PRITAVIK_CCS_DRILL_DETAIL", IdColumnName="CSS_DRILL_DETAIL_ID")]
  [System.ComponentModel.DataObject]
  public class PritavikCcsDrillDetail : Entity<int>
  {
    #region Field name constants
    
    public const string NumberOfAlarmsField = "NumberOfAlarms";
    public const string IntroductionMethodOtherField = "IntroductionMethodOther";
    public const string TerminationPointOtherField = "TerminationPointOther";
    
    public const string AlarmTriggerIdField = "AlarmTriggerId";
    public const string DrillIdField = "DrillId";
    public const string IntroductionMethodIdField = "IntroductionMethodId";
    public const string TerminationPointIdField = "TerminationPointId";
    
    #endregion
    
    #region Private fields for properties mapped onto the actual database row
    
    [Mindscape.LightSpeed.Column("NUMBER_OF_ALARMS")]
    private Nullable<short> _numberOfAlarms;
    [Mindscape.LightSpeed.Column("INTRODUCTION_METHOD_OTHER")]
    [Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
    private string _introductionMethodOther;
    [Mindscape.LightSpeed.Column("TERMINATION_POINT_OTHER")]
    [Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
    private string _terminationPointOther;
    [Mindscape.LightSpeed.Column("ALARM_TRIGGER_ID")]
    private Nullable<Int32> _alarmTriggerId;
    [Mindscape.LightSpeed.Column("DRILL_ID")]
    private Int32 _drillId;
    [Mindscape.LightSpeed.Column("INTRODUCTION_METHOD_ID")]
    private Nullable<Int32> _introductionMethodId;
    [Mindscape.LightSpeed.Column("TERMINATION_POINT_ID")]
    private Nullable<Int32> _terminationPointId;
    
    #endregion
    
    #region Backing fields for association properties
    
    [Mindscape.LightSpeed.ReverseAssociation("PritavikCcsDrillDetails")]
    private readonly EntityHolder<PritavikAlarmTrigger> _alarmTrigger = new EntityHolder<PritavikAlarmTrigger>();
    [Mindscape.LightSpeed.ReverseAssociation("PritavikCcsDrillDetails")]
    private readonly EntityHolder<PritavikDrill> _drill = new EntityHolder<PritavikDrill>();
    [Mindscape.LightSpeed.ReverseAssociation("PritavikCcsDrillDetails")]
    private readonly EntityHolder<PritavikIntroductionMethod> _introductionMethod = new EntityHolder<PritavikIntroductionMethod>();
    [Mindscape.LightSpeed.ReverseAssociation("PritavikCcsDrillDetails")]
    private readonly EntityHolder<PritavikTerminationPoint> _terminationPoint = new EntityHolder<PritavikTerminationPoint>();
    
    #endregion
    
    #region Association properties
    
    public PritavikAlarmTrigger AlarmTrigger
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(_alarmTrigger);
      }
      [System.Diagnostics.DebuggerNonUserCode]
      set
      {
        Set(_alarmTrigger, value);
      }
    }
    
    public PritavikDrill Drill
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(_drill);
      }
      [System.Diagnostics.DebuggerNonUserCode]
      set
      {
        Set(_drill, value);
      }
    }
    
    public PritavikIntroductionMethod IntroductionMethod
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(_introductionMethod);
      }
      [System.Diagnostics.DebuggerNonUserCode]
      set
      {
        Set(_introductionMethod, value);
      }
    }
    
    public PritavikTerminationPoint TerminationPoint
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(_terminationPoint);
      }
      [System.Diagnostics.DebuggerNonUserCode]
      set
      {
        Set(_terminationPoint, value);
      }
    }
    #endregion
    
    #region Collections
    
    
    #endregion
    
    #region Public properties, mapped onto actual database columns/tables
    
    public Nullable<short> NumberOfAlarms
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(ref _numberOfAlarms, NumberOfAlarmsField);
      }
      [System.Diagnostics.DebuggerNonUserCode]
      set
      {
        Set(ref _numberOfAlarms, value, NumberOfAlarmsField);
      }
    }
    
    public string IntroductionMethodOther
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(ref _introductionMethodOther, IntroductionMethodOtherField);
      }
      [System.Diagnostics.DebuggerNonUserCode]
      set
      {
        Set(ref _introductionMethodOther, value, IntroductionMethodOtherField);
      }
    }
    
    public string TerminationPointOther
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(ref _terminationPointOther, TerminationPointOtherField);
      }
      [System.Diagnostics.DebuggerNonUserCode]
      set
      {
        Set(ref _terminationPointOther, value, TerminationPointOtherField);
      }
    }
    
    public Nullable<Int32> AlarmTriggerId
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(ref _alarmTriggerId, AlarmTriggerIdField);
      }
      [System.Diagnostics.DebuggerNonUserCode]
      set
      {
        Set(ref _alarmTriggerId, value, AlarmTriggerIdField);
      }
    }
    
    public Int32 DrillId
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(ref _drillId, DrillIdField);
      }
      [System.Diagnostics.DebuggerNonUserCode]
      set
      {
        Set(ref _drillId, value, DrillIdField);
      }
    }
    
    public Nullable<Int32> IntroductionMethodId
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(ref _introductionMethodId, IntroductionMethodIdField);
      }
      [System.Diagnostics.DebuggerNonUserCode]
      set
      {
        Set(ref _introductionMethodId, value, IntroductionMethodIdField);
      }
    }
    
    public Nullable<Int32> TerminationPointId
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return Get(ref _terminationPointId, TerminationPointIdField);
      }
      [System.Diagnostics.DebuggerNonUserCode]
      set
      {
        Set(ref _terminationPointId, value, TerminationPointIdField);
      }
    }
    #endregion
  }
}
