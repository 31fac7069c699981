using System;
using System.Linq;
using Mindscape.LightSpeed;
using System.ComponentModel;

namespace FenteVo.Source.Models
{
  [DataObject]
  [System.CodeDom.Compiler.GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
  [Serializable]
  [Table("PRITAVIK_HAZARD_CONDITION", IdColumnName="HAZARD_CONDITION_ID")]
  public class PritavikHazardCondition : Entity<Int32>
  {
    #region Fields

    [Mindscape.LightSpeed.Validation.ValidateLength(0, 250)]
    [Mindscape.LightSpeed.Validation.ValidatePresence]
    private String _name;

    [Transient]
    private bool isChecked = default(bool);

    #endregion

    #region Collections and References


    /// <summary>
    /// Accesses the collection of PritavikScDrillDetail instances related to this PritavikHazardCondition.
    /// <para>
    /// The associated foreign key property can be found in <see cref="PritavikScDrillDetail.HazardCondition"/>. 
    /// </para>
    /// </summary>
    [ReverseAssociation("HazardCondition")]
    private readonly EntityCollection<PritavikScDrillDetail> _pritavikScDrillDetails = new EntityCollection<PritavikScDrillDetail>();

    /// <summary>
    /// Accesses the collection of PritavikTtxSc instances related to this PritavikHazardCondition.
    /// <para>
    /// The associated foreign key property can be found in <see cref="PritavikTtxSc.HazardCondition"/>. 
    /// </para>
    /// </summary>
    [ReverseAssociation("HazardCondition")]
    private readonly EntityCollection<PritavikTtxSc> _pritavikTtxScs = new EntityCollection<PritavikTtxSc>();

    #endregion
    #region Constructor

    public PritavikHazardCondition() : base()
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
    public const string IsCheckedField = "IsChecked";

    #endregion
    #region Public Properties

    /// <summary>
    /// Accesses the collection of PritavikScDrillDetail instances related to this PritavikHazardCondition.
    /// <para>
    /// The associated foreign key property can be found in <see cref="PritavikScDrillDetail.HazardCondition"/>. 
    /// </para>
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    public EntityCollection<PritavikScDrillDetail> PritavikScDrillDetails 
    {
      get { return Get(_pritavikScDrillDetails); }
    }

    /// <summary>
    /// Accesses the collection of PritavikTtxSc instances related to this PritavikHazardCondition.
    /// <para>
    /// The associated foreign key property can be found in <see cref="PritavikTtxSc.HazardCondition"/>. 
    /// </para>
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    public EntityCollection<PritavikTtxSc> PritavikTtxScs 
    {
      get { return Get(_pritavikTtxScs); }
    }

    /// <summary>
    /// Provides access to the NAME field and is reflected by the <see cref="PritavikHazardCondition.NameField"/> field.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    public String Name 
    {
      get { return Get(ref _name, NameField); }
      set { Set(ref _name, value, NameField); }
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
