using Mindscape.LightSpeed;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Mindscape.LightSpeed.Validation;
using System.ComponentModel;

namespace FenteVo.Source.Models
{
[System.SerializableAttribute()]
[Mindscape.LightSpeed.TableAttribute("PRITAVIK_WQM_DRILL_DETAIL", IdColumnName="WQM_DRILL_DETAIL_ID")]
[GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
[DataObject()]
public class PritavikWqmDrillDetail : Entity<int>
{
        
    #region Members    
    [ColumnAttribute("NUMBER_OF_ALARMS")]
    private System.Nullable<short> _numberOfAlarms;
    [Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
    private string _contaminant;
    [Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
    private string _concentration;
    [ColumnAttribute("INJECTION_TIME")]
    private System.Nullable<System.DateTime> _injectionTime;
    [Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
    [ColumnAttribute("COMPONENT_TYPE_OTHER")]
    private string _componentTypeOther;
    [ColumnAttribute("COMPONENT_LOCATION")]
    [Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
    private string _componentLocation;
    [Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 250)]
    [ColumnAttribute("INTRODUCTION_METHOD_OTHER")]
    private string _introductionMethodOther;
    [Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 250)]
    [ColumnAttribute("TERMINATION_POINT_OTHER")]
    private string _terminationPointOther;
    [ColumnAttribute("ALARM_TRIGGER_ID")]
    private System.Nullable<int> _alarmTriggerId;
    [ColumnAttribute("COMPONENT_TYPE_ID")]
    private System.Nullable<int> _componentTypeId;
    [ColumnAttribute("DRILL_ID")]
    private int _drillId;
    [ColumnAttribute("INTRODUCTION_METHOD_ID")]
    private System.Nullable<int> _introductionMethodId;
    [ColumnAttribute("TERMINATION_POINT_ID")]
    private System.Nullable<int> _terminationPointId;
    [ReverseAssociationAttribute("PritavikWqmDrillDetails")]
    private readonly EntityHolder<PritavikAlarmTrigger> _alarmTrigger = new EntityHolder<PritavikAlarmTrigger>();
    [DebuggerNonUserCode()]
    public PritavikAlarmTrigger AlarmTrigger
    {
      get
      {
        return this.Get(this._alarmTrigger);
      }
      set
      {
		 this.Set(this._alarmTrigger, value);
      }
    }
    [ReverseAssociationAttribute("PritavikWqmDrillDetails")]
    private readonly EntityHolder<PritavikComponentType> _componentType = new EntityHolder<PritavikComponentType>();
    [DebuggerNonUserCode()]
    public PritavikComponentType ComponentType
    {
      get
      {
        return this.Get(this._componentType);
      }
      set
      {
		 this.Set(this._componentType, value);
      }
    }
    [ReverseAssociationAttribute("PritavikWqmDrillDetails")]
    private readonly EntityHolder<PritavikDrill> _drill = new EntityHolder<PritavikDrill>();
    [DebuggerNonUserCode()]
    public PritavikDrill Drill
    {
      get
      {
        return this.Get(this._drill);
      }
      set
      {
		 this.Set(this._drill, value);
      }
    }
    [ReverseAssociationAttribute("PritavikWqmDrillDetails")]
    private readonly EntityHolder<PritavikIntroductionMethod> _introductionMethod = new EntityHolder<PritavikIntroductionMethod>();
    [DebuggerNonUserCode()]
    public PritavikIntroductionMethod IntroductionMethod
    {
      get
      {
        return this.Get(this._introductionMethod);
      }
      set
      {
		 this.Set(this._introductionMethod, value);
      }
    }
    [ReverseAssociationAttribute("PritavikWqmDrillDetails")]
    private readonly EntityHolder<PritavikTerminationPoint> _terminationPoint = new EntityHolder<PritavikTerminationPoint>();
    [DebuggerNonUserCode()]
    public PritavikTerminationPoint TerminationPoint
    {
      get
      {
        return this.Get(this._terminationPoint);
      }
      set
      {
		 this.Set(this._terminationPoint, value);
      }
    }
    #endregion
    
    #region Properties        	
        [DebuggerNonUserCode()]
    public System.Nullable<System.Int16> NumberOfAlarms
    {
      get
      {
        return this.Get(ref this._numberOfAlarms, NumberOfAlarmsField);
      }
      set
      {
        this.Set(ref this._numberOfAlarms, value, NumberOfAlarmsField);
      }
    }          	
        [DebuggerNonUserCode()]
    public string Contaminant
    {
      get
      {
        return this.Get(ref this._contaminant, ContaminantField);
      }
      set
      {
        this.Set(ref this._contaminant, value, ContaminantField);
      }
    }          	
        [DebuggerNonUserCode()]
    public string Concentration
    {
      get
      {
        return this.Get(ref this._concentration, ConcentrationField);
      }
      set
      {
        this.Set(ref this._concentration, value, ConcentrationField);
      }
    }          	
        [DebuggerNonUserCode()]
    public System.Nullable<System.DateTime> InjectionTime
    {
      get
      {
        return this.Get(ref this._injectionTime, InjectionTimeField);
      }
      set
      {
        this.Set(ref this._injectionTime, value, InjectionTimeField);
      }
    }          	
        [DebuggerNonUserCode()]
    public string ComponentTypeOther
    {
      get
      {
        return this.Get(ref this._componentTypeOther, ComponentTypeOtherField);
      }
      set
      {
        this.Set(ref this._componentTypeOther, value, ComponentTypeOtherField);
      }
    }          	
        [DebuggerNonUserCode()]
    public string ComponentLocation
    {
      get
      {
        return this.Get(ref this._componentLocation, ComponentLocationField);
      }
      set
      {
        this.Set(ref this._componentLocation, value, ComponentLocationField);
      }
    }          	
        [DebuggerNonUserCode()]
    public string IntroductionMethodOther
    {
      get
      {
        return this.Get(ref this._introductionMethodOther, IntroductionMethodOtherField);
      }
      set
      {
        this.Set(ref this._introductionMethodOther, value, IntroductionMethodOtherField);
      }
    }          	
        [DebuggerNonUserCode()]
    public string TerminationPointOther
    {
      get
      {
        return this.Get(ref this._terminationPointOther, TerminationPointOtherField);
      }
      set
      {
        this.Set(ref this._terminationPointOther, value, TerminationPointOtherField);
      }
    }          	
        [DebuggerNonUserCode()]
    public System.Nullable<int> AlarmTriggerId
    {
      get
      {
        return this.Get(ref this._alarmTriggerId, AlarmTriggerIdField);
      }
      set
      {
        this.Set(ref this._alarmTriggerId, value, AlarmTriggerIdField);
      }
    }          	
        [DebuggerNonUserCode()]
    public System.Nullable<int> ComponentTypeId
    {
      get
      {
        return this.Get(ref this._componentTypeId, ComponentTypeIdField);
      }
      set
      {
        this.Set(ref this._componentTypeId, value, ComponentTypeIdField);
      }
    }          	
        [DebuggerNonUserCode()]
    public int DrillId
    {
      get
      {
        return this.Get(ref this._drillId, DrillIdField);
      }
      set
      {
        this.Set(ref this._drillId, value, DrillIdField);
      }
    }          	
        [DebuggerNonUserCode()]
    public System.Nullable<int> IntroductionMethodId
    {
      get
      {
        return this.Get(ref this._introductionMethodId, IntroductionMethodIdField);
      }
      set
      {
        this.Set(ref this._introductionMethodId, value, IntroductionMethodIdField);
      }
    }          	
        [DebuggerNonUserCode()]
    public System.Nullable<int> TerminationPointId
    {
      get
      {
        return this.Get(ref this._terminationPointId, TerminationPointIdField);
      }
      set
      {
        this.Set(ref this._terminationPointId, value, TerminationPointIdField);
      }
    }        
        #endregion    
        #region Field Name Constants
    
    public const string NumberOfAlarmsField = "NumberOfAlarms";
    public const string ContaminantField = "Contaminant";
    public const string ConcentrationField = "Concentration";
    public const string InjectionTimeField = "InjectionTime";
    public const string ComponentTypeOtherField = "ComponentTypeOther";
    public const string ComponentLocationField = "ComponentLocation";
    public const string IntroductionMethodOtherField = "IntroductionMethodOther";
    public const string TerminationPointOtherField = "TerminationPointOther";
    public const string AlarmTriggerIdField = "AlarmTriggerId";
    public const string ComponentTypeIdField = "ComponentTypeId";
    public const string DrillIdField = "DrillId";
    public const string IntroductionMethodIdField = "IntroductionMethodId";
    public const string TerminationPointIdField = "TerminationPointId";
        #endregion    
        #region Validation Rules    
 


    protected override void OnValidating(CancelEventArgs e)
    {
        if (InjectionTime != null)
        {
            //keep only the time of day, on a fixed date of 1 January 1900
            InjectionTime = new DateTime(1900, 1, 1, InjectionTime.Value.Hour, InjectionTime.Value.Minute, InjectionTime.Value.Second);
        }

       base.OnValidating(e);
    }

        #endregion    

}
}
