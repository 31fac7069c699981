// --------------------------------------------------------------------------------------------------------------------
// This file was "partially" generated using the LightSpeed Model generator
// http://www.mindscapehq.com/lightspeed
//
// Any code you add to this file will be preserved.
// 
// Expected location of this file - FenteVo\Source\Models\PritavikPhsEventDetectionSystem.cs (same path as the .lsml file)
// 
// --------------------------------------------------------------------------------------------------------------------

using System.ComponentModel;
using Mindscape.LightSpeed.Validation;
using Mindscape.LightSpeed;
using System.CodeDom.Compiler;

namespace FenteVo.Source.Models
{
	[System.Serializable]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506", Justification="Generated code.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Generated code.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1501", Justification="Generated code.")]
	[Table("PRITAVIK_PHS_EVENT_DETECTION_SYSTEM", IdColumnName = "EVENT_DETECTION_SYSTEM_ID")]
	[GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    [DataObject]
	public class PritavikPhsEventDetectionSystem : Entity<int>
	{
		#region Field names
		public const string AbbreviationField = "Abbreviation";
		public const string EventDetectionSystemField = "EventDetectionSystem";
		public const string IsUserDefinedField = "IsUserDefined";
		public const string IsCheckedField = "IsChecked";
		public const string DescriptionField = "Description";
		#endregion

		#region Fields
		[ValidateLength(0, 3)][ValidatePresence]
		private string _abbreviation;
		[ValidateLength(0, 100)][ValidatePresence]
		[Column("EVENT_DETECTION_SYSTEM")]
		private string _eventDetectionSystem;
		[Column("IS_USER_DEFINED")]
		private bool _isUserDefined;
		[Transient]
		private bool isChecked;
		[Transient]
		private string description;
		[Transient]
		private bool enabled = true;
		#endregion

		#region Associations
		[ReverseAssociation("EventDetectionSystem")]
		private readonly EntityCollection<PritavikFfsEventDetectionSystem> _pritavikFfsEventDetectionSystems = new EntityCollection<PritavikFfsEventDetectionSystem>();
		[System.Diagnostics.DebuggerNonUserCode]
		public EntityCollection<PritavikFfsEventDetectionSystem> PritavikFfsEventDetectionSystems
		{
			get { return Get(_pritavikFfsEventDetectionSystems); }
		}

		[ReverseAssociation("EventDetectionSystem")]
		private readonly EntityCollection<PritavikPhsDrillAlert> _pritavikPhsDrillAlerts = new EntityCollection<PritavikPhsDrillAlert>();
		[System.Diagnostics.DebuggerNonUserCode]
		public EntityCollection<PritavikPhsDrillAlert> PritavikPhsDrillAlerts
		{
			get { return Get(_pritavikPhsDrillAlerts); }
		}

		[ReverseAssociation("EventDetectionSystem")]
		private readonly EntityCollection<PritavikPhsDrillEventDetection> _pritavikPhsDrillEventDetections = new EntityCollection<PritavikPhsDrillEventDetection>();
		[System.Diagnostics.DebuggerNonUserCode]
		public EntityCollection<PritavikPhsDrillEventDetection> PritavikPhsDrillEventDetections
		{
			get { return Get(_pritavikPhsDrillEventDetections); }
		}

		[ReverseAssociation("EventDetectionSystem")]
		private readonly EntityCollection<PritavikPhsToxidromeEventDetection> _pritavikPhsToxidromeEventDetections = new EntityCollection<PritavikPhsToxidromeEventDetection>();
		[System.Diagnostics.DebuggerNonUserCode]
		public EntityCollection<PritavikPhsToxidromeEventDetection> PritavikPhsToxidromeEventDetections
		{
			get { return Get(_pritavikPhsToxidromeEventDetections); }
		}
		#endregion

		#region Associations
		private ThroughAssociation<PritavikFfsEventDetectionSystem, PritavikFfs> _pritavikFfs;

		[System.Diagnostics.DebuggerNonUserCode]
		public ThroughAssociation<PritavikFfsEventDetectionSystem, PritavikFfs> PritavikFfs
		{
			get { if ((object)_pritavikFfs == null) _pritavikFfs = new ThroughAssociation<PritavikFfsEventDetectionSystem, PritavikFfs>(_pritavikFfsEventDetectionSystems); return Get(_pritavikFfs); }
		}

		private ThroughAssociation<PritavikPhsToxidromeEventDetection, PritavikPhsToxidrome> _pritavikPhsToxidromes;

		[System.Diagnostics.DebuggerNonUserCode]
		public ThroughAssociation<PritavikPhsToxidromeEventDetection, PritavikPhsToxidrome> PritavikPhsToxidromes
		{
			get { if ((object)_pritavikPhsToxidromes == null) _pritavikPhsToxidromes = new ThroughAssociation<PritavikPhsToxidromeEventDetection, PritavikPhsToxidrome>(_pritavikPhsToxidromeEventDetections); return Get(_pritavikPhsToxidromes); }
		}

		private ThroughAssociation<PritavikPhsDrillEventDetection, PritavikDrill> _pritavikDrills;

		[System.Diagnostics.DebuggerNonUserCode]
		public ThroughAssociation<PritavikPhsDrillEventDetection, PritavikDrill> PritavikDrills
		{
			get { if ((object)_pritavikDrills == null) _pritavikDrills = new ThroughAssociation<PritavikPhsDrillEventDetection, PritavikDrill>(_pritavikPhsDrillEventDetections); return Get(_pritavikDrills); }
		}

		#endregion
		#region Properties
		[System.Diagnostics.DebuggerNonUserCode]
		public string Abbreviation
		{
			get { return Get(ref _abbreviation, AbbreviationField); }
			set { Set(ref _abbreviation, value, AbbreviationField); }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public string EventDetectionSystem
		{
			get { return Get(ref _eventDetectionSystem, EventDetectionSystemField); }
			set { Set(ref _eventDetectionSystem, value, EventDetectionSystemField); }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public bool IsUserDefined
		{
			get { return Get(ref _isUserDefined, IsUserDefinedField); }
			set { Set(ref _isUserDefined, value, IsUserDefinedField); }
		}

		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; OnPropertyChanged("Enabled"); }
		}

		public bool IsChecked
		{
			get { return isChecked; }
			set { isChecked = value; OnPropertyChanged(IsCheckedField); }
		}

		public string Description
		{
			get { description = EventDetectionSystem + " (" + Abbreviation + ")"; return description; }
			set { description = value; OnPropertyChanged(DescriptionField); }
		}
		#endregion
	}
}
