using System;
using System.Linq;
using Mindscape.LightSpeed;
using System.ComponentModel;

namespace FenteVo.Source.Models
{
  [DataObject]
  [System.CodeDom.Compiler.GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
  [Serializable]
  [Table("PRITAVIK_INCIDENT_TYPE", IdColumnName="INCIDENT_TYPE_ID")]
  public class PritavikIncidentType : Entity<Int32>
  {
    #region Fields

    [Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
    [Mindscape.LightSpeed.Validation.ValidatePresence]
    private String _code;

    [Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
    [Mindscape.LightSpeed.Validation.ValidatePresence]
    private String _name;

    #endregion

    #region Collections and References


    /// <summary>
    /// Accesses the collection of PritavikFfs instances related to this PritavikIncidentType.
    /// <para>
    /// The associated foreign key property can be found in <see cref="PritavikFfs.IncidentType"/>. 
    /// </para>
    /// </summary>
    [ReverseAssociation("IncidentType")]
    private readonly EntityCollection<PritavikFfs> _pritavikFfs = new EntityCollection<PritavikFfs>();

    /// <summary>
    /// Accesses the collection of PritavikTtxCm instances related to this PritavikIncidentType.
    /// <para>
    /// The associated foreign key property can be found in <see cref="PritavikTtxCm.IncidentType"/>. 
    /// </para>
    /// </summary>
    [ReverseAssociation("IncidentType")]
    private readonly EntityCollection<PritavikTtxCm> _pritavikTtxCms = new EntityCollection<PritavikTtxCm>();

    #endregion
    #region Constructor

    public PritavikIncidentType() : base()
    {
    }

    #endregion
    #region Property Names

    /// <summary>
    /// This field supports the Mindscape LightSpeed infrastructure and is not intended to be used directly from your code.
    /// </summary>
    public const string CodeField = "Code";

    /// <summary>
    /// This field supports the Mindscape LightSpeed infrastructure and is not intended to be used directly from your code.
    /// </summary>
    public const string NameField = "Name";

    #endregion
    #region Public Properties

    /// <summary>
    /// Accesses the collection of PritavikFfs instances related to this PritavikIncidentType.
    /// <para>
    /// The associated foreign key property can be found in <see cref="PritavikFfs.IncidentType"/>. 
    /// </para>
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    public EntityCollection<PritavikFfs> PritavikFfs 
    {
      get { return Get(_pritavikFfs); }
    }

    /// <summary>
    /// Accesses the collection of PritavikTtxCm instances related to this PritavikIncidentType.
    /// <para>
    /// The associated foreign key property can be found in <see cref="PritavikTtxCm.IncidentType"/>. 
    /// </para>
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    public EntityCollection<PritavikTtxCm> PritavikTtxCms 
    {
      get { return Get(_pritavikTtxCms); }
    }

    /// <summary>
    /// Provides access to the CODE field and is reflected by the <see cref="PritavikIncidentType.CodeField"/> field.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    public String Code 
    {
      get { return Get(ref _code, CodeField); }
      set { Set(ref _code, value, CodeField); }
    }
    
    /// <summary>
    /// Provides access to the NAME field and is reflected by the <see cref="PritavikIncidentType.NameField"/> field.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    public String Name 
    {
      get { return Get(ref _name, NameField); }
      set { Set(ref _name, value, NameField); }
    }

    #endregion
  }
}
