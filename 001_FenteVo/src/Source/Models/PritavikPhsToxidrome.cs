// --------------------------------------------------------------------------------------------------------------------
// This file was "partially" generated using the LightSpeed Model generator
// http://www.mindscapehq.com/lightspeed
//
// Any code you add to this file will be preserved.
// 
// Expected location of this file - FenteVo\Source\Models\PritavikPhsToxidrome.cs (same path as the .lsml file)
// 
// --------------------------------------------------------------------------------------------------------------------

using System.ComponentModel;
using Mindscape.LightSpeed.Validation;
using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Logging;
using System;
using System.CodeDom.Compiler;

namespace FenteVo.Source.Models
{
	[System.Serializable]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506", Justification="Generated code.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Generated code.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1501", Justification="Generated code.")]
	[Table("PRITAVIK_PHS_TOXIDROME", IdColumnName = "TOXIDROME_ID")]
	[GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    [DataObject]
	public class PritavikPhsToxidrome : Entity<int>
	{
		#region Field names
		public const string NameField = "Name";
		public const string SymptomsField = "Symptoms";
		#endregion

		#region Fields
		[ValidateLength(0, 100)][ValidatePresence]
		private string _name;
		[ValidateLength(0, 250)]
		private string _symptoms;
		#endregion

		#region Associations
		[ReverseAssociation("Toxidrome")]
		private readonly EntityCollection<PritavikPhsDrillDetail> _pritavikPhsDrillDetails = new EntityCollection<PritavikPhsDrillDetail>();
		[System.Diagnostics.DebuggerNonUserCode]
		public EntityCollection<PritavikPhsDrillDetail> PritavikPhsDrillDetails
		{
			get { return Get(_pritavikPhsDrillDetails); }
		}

		[ReverseAssociation("Toxidrome")]
		private readonly EntityCollection<PritavikPhsToxidromeContaminantClass> _pritavikPhsToxidromeContaminantClasses = new EntityCollection<PritavikPhsToxidromeContaminantClass>();
		[System.Diagnostics.DebuggerNonUserCode]
		public EntityCollection<PritavikPhsToxidromeContaminantClass> PritavikPhsToxidromeContaminantClasses
		{
			get { return Get(_pritavikPhsToxidromeContaminantClasses); }
		}

		[ReverseAssociation("Toxidrome")]
		private readonly EntityCollection<PritavikPhsToxidromeEventDetection> _pritavikPhsToxidromeEventDetections = new EntityCollection<PritavikPhsToxidromeEventDetection>();
		[System.Diagnostics.DebuggerNonUserCode]
		public EntityCollection<PritavikPhsToxidromeEventDetection> PritavikPhsToxidromeEventDetections
		{
			get { return Get(_pritavikPhsToxidromeEventDetections); }
		}

		[ReverseAssociation("Toxidrome")]
		private readonly EntityCollection<PritavikPhsTtxToxidromeEventDetection> _pritavikPhsTtxToxidromeEventDetections = new EntityCollection<PritavikPhsTtxToxidromeEventDetection>();
		[System.Diagnostics.DebuggerNonUserCode]
		public EntityCollection<PritavikPhsTtxToxidromeEventDetection> PritavikPhsTtxToxidromeEventDetections
		{
			get { return Get(_pritavikPhsTtxToxidromeEventDetections); }
		}

		[ReverseAssociation("Toxidrome")]
		private readonly EntityCollection<PritavikTtxPhs> _pritavikTtxPhs = new EntityCollection<PritavikTtxPhs>();
		[System.Diagnostics.DebuggerNonUserCode]
		public EntityCollection<PritavikTtxPhs> PritavikTtxPhses
		{
			get { return Get(_pritavikTtxPhs); }
		}
		#endregion

		#region Associations
		private ThroughAssociation<PritavikPhsToxidromeContaminantClass, PritavikContaminant> _pritavikContaminants;

		[System.Diagnostics.DebuggerNonUserCode]
		public ThroughAssociation<PritavikPhsToxidromeContaminantClass, PritavikContaminant> PritavikContaminants
		{
			get { if ((object)_pritavikContaminants == null) _pritavikContaminants = new ThroughAssociation<PritavikPhsToxidromeContaminantClass, PritavikContaminant>(_pritavikPhsToxidromeContaminantClasses); return Get(_pritavikContaminants); }
		}

		private ThroughAssociation<PritavikPhsToxidromeEventDetection, PritavikPhsEventDetectionSystem> _pritavikPhsEventDetectionSystems;

		[System.Diagnostics.DebuggerNonUserCode]
		public ThroughAssociation<PritavikPhsToxidromeEventDetection, PritavikPhsEventDetectionSystem> PritavikPhsEventDetectionSystems
		{
			get { if ((object)_pritavikPhsEventDetectionSystems == null) _pritavikPhsEventDetectionSystems = new ThroughAssociation<PritavikPhsToxidromeEventDetection, PritavikPhsEventDetectionSystem>(_pritavikPhsToxidromeEventDetections); return Get(_pritavikPhsEventDetectionSystems); }
		}

		private ThroughAssociation<PritavikPhsTtxToxidromeEventDetection, PritavikPhsTtxEventDetectionSystem> _pritavikPhsTtxEventDetectionSystems;

		[System.Diagnostics.DebuggerNonUserCode]
		public ThroughAssociation<PritavikPhsTtxToxidromeEventDetection, PritavikPhsTtxEventDetectionSystem> PritavikPhsTtxEventDetectionSystems
		{
			get { if ((object)_pritavikPhsTtxEventDetectionSystems == null) _pritavikPhsTtxEventDetectionSystems = new ThroughAssociation<PritavikPhsTtxToxidromeEventDetection, PritavikPhsTtxEventDetectionSystem>(_pritavikPhsTtxToxidromeEventDetections); return Get(_pritavikPhsTtxEventDetectionSystems); }
		}

		#endregion
		#region Properties
		[System.Diagnostics.DebuggerNonUserCode]
		public string Name
		{
			get { return Get(ref _name, NameField); }
			set { Set(ref _name, value, NameField); }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public string Symptoms
		{
			get { return Get(ref _symptoms, SymptomsField); }
			set { Set(ref _symptoms, value, SymptomsField); }
		}
		#endregion
	}
}
