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
  [Table("PRITAVIK_INTRODUCTION_METHOD", IdColumnName="INTRODUCTION_METHOD_ID")]
  public class PritavikIntroductionMethod : Entity<Int32>
  {
    #region Fields

    [Mindscape.LightSpeed.Validation.ValidateLength(0, 250)]
    [Mindscape.LightSpeed.Validation.ValidatePresence]
    private String _name;

    [ColumnAttribute( "EXERCISE_TYPE_ID" )]
    private Int32 _exerciseTypeId;

    [Transient]
    private bool isChecked = default(bool);

    #endregion

    #region Collections and References


    /// <summary>
    /// Accesses the collection of PritavikCcsDrillDetail instances related to this PritavikIntroductionMethod.
    /// <para>
    /// The associated foreign key property can be found in <see cref="PritavikCcsDrillDetail.IntroductionMethod"/>. 
    /// </para>
    /// </summary>
    [ReverseAssociation("IntroductionMethod")]
    private readonly EntityCollection<PritavikCcsDrillDetail> _pritavikCcsDrillDetails = new EntityCollection<PritavikCcsDrillDetail>();

    /// <summary>
    /// Accesses the collection of PritavikEsmDrill instances related to this PritavikIntroductionMethod.
    /// <para>
    /// The associated foreign key property can be found in <see cref="PritavikEsmDrill.IntroductionMethod"/>. 
    /// </para>
    /// </summary>
    [ReverseAssociation("IntroductionMethod")]
    private readonly EntityCollection<PritavikEsmDrill> _pritavikEsmDrills = new EntityCollection<PritavikEsmDrill>();

    /// <summary>
    /// Accesses the collection of PritavikFfsCcsDetail instances related to this PritavikIntroductionMethod.
    /// <para>
    /// The associated foreign key property can be found in <see cref="PritavikFfsCcsDetail.IntroductionMethod"/>. 
    /// </para>
    /// </summary>
    [ReverseAssociation("IntroductionMethod")]
    private readonly EntityCollection<PritavikFfsCcsDetail> _pritavikFfsCcsDetails = new EntityCollection<PritavikFfsCcsDetail>();

    /// <summary>
    /// Accesses the collection of PritavikFfsEsmDetail instances related to this PritavikIntroductionMethod.
    /// <para>
    /// The associated foreign key property can be found in <see cref="PritavikFfsEsmDetail.IntroductionMethod"/>. 
    /// </para>
    /// </summary>
    [ReverseAssociation("IntroductionMethod")]
    private readonly EntityCollection<PritavikFfsEsmDetail> _pritavikFfsEsmDetails = new EntityCollection<PritavikFfsEsmDetail>();

    /// <summary>
    /// Accesses the collection of PritavikFfsPhs instances related to this PritavikIntroductionMethod.
    /// <para>
    /// The associated foreign key property can be found in <see cref="PritavikFfsPhs.IntroductionMethod"/>. 
    /// </para>
    /// </summary>
    [ReverseAssociation("IntroductionMethod")]
    private readonly EntityCollection<PritavikFfsPhs> _pritavikFfsPhs = new EntityCollection<PritavikFfsPhs>();

    /// <summary>
    /// Accesses the collection of PritavikFfsWqmDetail instances related to this PritavikIntroductionMethod.
    /// <para>
    /// The associated foreign key property can be found in <see cref="PritavikFfsWqmDetail.IntroductionMethod"/>. 
    /// </para>
    /// </summary>
    [ReverseAssociation("IntroductionMethod")]
    private readonly EntityCollection<PritavikFfsWqmDetail> _pritavikFfsWqmDetails = new EntityCollection<PritavikFfsWqmDetail>();

    /// <summary>
    /// Accesses the collection of PritavikPhsDrillDetail instances related to this PritavikIntroductionMethod.
    /// <para>
    /// The associated foreign key property can be found in <see cref="PritavikPhsDrillDetail.IntroductionMethod"/>. 
    /// </para>
    /// </summary>
    [ReverseAssociation("IntroductionMethod")]
    private readonly EntityCollection<PritavikPhsDrillDetail> _pritavikPhsDrillDetails = new EntityCollection<PritavikPhsDrillDetail>();

    /// <summary>
    /// Accesses the collection of PritavikWqmDrillDetail instances related to this PritavikIntroductionMethod.
    /// <para>
    /// The associated foreign key property can be found in <see cref="PritavikWqmDrillDetail.IntroductionMethod"/>. 
    /// </para>
    /// </summary>
    [ReverseAssociation("IntroductionMethod")]
    private readonly EntityCollection<PritavikWqmDrillDetail> _pritavikWqmDrillDetails = new EntityCollection<PritavikWqmDrillDetail>();

    /// <summary>
    /// Accesses the PritavikExerciseType associated with this PritavikIntroductionMethod.
    ///<para>
    /// The reverse association collection can be found in <see cref="PritavikExerciseType.PritavikIntroductionMethods"/>. 
    ///</para>
    /// </summary>
    [ReverseAssociation("PritavikIntroductionMethods")]
    private readonly EntityHolder<PritavikExerciseType> _exerciseType = new EntityHolder<PritavikExerciseType>();



    #endregion
    #region Constructor

    public PritavikIntroductionMethod() : base()
    {
    }

    #endregion
    #region Property Names

    /// <summary>
    /// This field supports the Mindscape LightSpeed infrastructure and is not intended to be used directly from your code.
    /// </summary>
    public const string NameField = "Name";

    /// <summary>
    /// This field supports the Mindscape LightSpeed infrastructure and is not intended to be used directly from your code.
    /// </summary>
    public const string ExerciseTypeIdField = "ExerciseTypeId";

    /// <summary>
    /// This field supports the Mindscape LightSpeed infrastructure and is not intended to be used directly from your code.
    /// </summary>
    public const string IsCheckedField = "IsChecked";

    #endregion
    #region Public Properties

    /// <summary>
    /// Accesses the collection of PritavikCcsDrillDetail instances related to this PritavikIntroductionMethod.
    /// <para>
    /// The associated foreign key property can be found in <see cref="PritavikCcsDrillDetail.IntroductionMethod"/>. 
    /// </para>
    /// </summary>
    [DebuggerNonUserCode]
    public EntityCollection<PritavikCcsDrillDetail> PritavikCcsDrillDetails 
    {
      get { return Get(_pritavikCcsDrillDetails); }
    }

    /// <summary>
    /// Accesses the collection of PritavikEsmDrill instances related to this PritavikIntroductionMethod.
    /// <para>
    /// The associated foreign key property can be found in <see cref="PritavikEsmDrill.IntroductionMethod"/>. 
    /// </para>
    /// </summary>
    [DebuggerNonUserCode]
    public EntityCollection<PritavikEsmDrill> PritavikEsmDrills 
    {
      get { return Get(_pritavikEsmDrills); }
    }

    /// <summary>
    /// Accesses the collection of PritavikFfsCcsDetail instances related to this PritavikIntroductionMethod.
    /// <para>
    /// The associated foreign key property can be found in <see cref="PritavikFfsCcsDetail.IntroductionMethod"/>. 
    /// </para>
    /// </summary>
    [DebuggerNonUserCode]
    public EntityCollection<PritavikFfsCcsDetail> PritavikFfsCcsDetails 
    {
      get { return Get(_pritavikFfsCcsDetails); }
    }

    /// <summary>
    /// Accesses the collection of PritavikFfsEsmDetail instances related to this PritavikIntroductionMethod.
    /// <para>
    /// The associated foreign key property can be found in <see cref="PritavikFfsEsmDetail.IntroductionMethod"/>. 
    /// </para>
    /// </summary>
    [DebuggerNonUserCode]
    public EntityCollection<PritavikFfsEsmDetail> PritavikFfsEsmDetails 
    {
      get { return Get(_pritavikFfsEsmDetails); }
    }

    /// <summary>
    /// Accesses the collection of PritavikFfsPhs instances related to this PritavikIntroductionMethod.
    /// <para>
    /// The associated foreign key property can be found in <see cref="PritavikFfsPhs.IntroductionMethod"/>. 
    /// </para>
    /// </summary>
    [DebuggerNonUserCode]
    public EntityCollection<PritavikFfsPhs> PritavikFfsPhs 
    {
      get { return Get(_pritavikFfsPhs); }
    }

    /// <summary>
    /// Accesses the collection of PritavikFfsWqmDetail instances related to this PritavikIntroductionMethod.
    /// <para>
    /// The associated foreign key property can be found in <see cref="PritavikFfsWqmDetail.IntroductionMethod"/>. 
    /// </para>
    /// </summary>
    [DebuggerNonUserCode]
    public EntityCollection<PritavikFfsWqmDetail> PritavikFfsWqmDetails 
    {
      get { return Get(_pritavikFfsWqmDetails); }
    }

    /// <summary>
    /// Accesses the collection of PritavikPhsDrillDetail instances related to this PritavikIntroductionMethod.
    /// <para>
    /// The associated foreign key property can be found in <see cref="PritavikPhsDrillDetail.IntroductionMethod"/>. 
    /// </para>
    /// </summary>
    [DebuggerNonUserCode]
    public EntityCollection<PritavikPhsDrillDetail> PritavikPhsDrillDetails 
    {
      get { return Get(_pritavikPhsDrillDetails); }
    }

    /// <summary>
    /// Accesses the collection of PritavikWqmDrillDetail instances related to this PritavikIntroductionMethod.
    /// <para>
    /// The associated foreign key property can be found in <see cref="PritavikWqmDrillDetail.IntroductionMethod"/>. 
    /// </para>
    /// </summary>
    [DebuggerNonUserCode]
    public EntityCollection<PritavikWqmDrillDetail> PritavikWqmDrillDetails 
    {
      get { return Get(_pritavikWqmDrillDetails); }
    }

    /// <summary>
    /// The foreign key reference to PritavikExerciseType instance.
    /// <para>
    /// The reverse association collection can be found in <see cref="PritavikExerciseType.PritavikIntroductionMethods"/>.
    /// </para>
    /// </summary>
    [DebuggerNonUserCode]
    public PritavikExerciseType ExerciseType 
    {
      get { return Get(_exerciseType); }
      set { Set(_exerciseType, value); }
    } 
        
    /// <summary>
    /// Provides access to the NAME field and is reflected by the <see cref="PritavikIntroductionMethod.NameField"/> field.
    /// </summary>
    [DebuggerNonUserCode]
    public String Name 
    {
      get { return Get(ref _name, NameField); }
      set { Set(ref _name, value, NameField); }
    }
            
    /// <summary>
    /// Provides access to the EXERCISE_TYPE_ID field and is reflected by the <see cref="PritavikIntroductionMethod.ExerciseTypeIdField"/> field.
    /// </summary>
    [DebuggerNonUserCode]
    public Int32 ExerciseTypeId 
    {
      get { return Get(ref _exerciseTypeId, ExerciseTypeIdField); }
      set { Set(ref _exerciseTypeId, value, ExerciseTypeIdField); }
    }

    public bool IsChecked
    {
        get { return this.isChecked; }
        set
        {
            this.isChecked = value;
            this.OnPropertyChanged(IsCheckedField);
        }
    }

    #endregion
  }
}
