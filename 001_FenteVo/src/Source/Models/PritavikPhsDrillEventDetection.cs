// --------------------------------------------------------------------------------------------------------------------
// This file was "partially" generated using the LightSpeed Model generator
// http://www.mindscapehq.com/lightspeed
//
// Any code you add to this file will be preserved.
// 
// Expected location of this file - FenteVo\Source\Models\PritavikPhsDrillEventDetection.cs (same path as the .lsml file)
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
	[Table("PRITAVIK_PHS_DRILL_EVENT_DETECTION", IdColumnName = "PHS_DRILL_EVEN_DETECTION_ID")]
	[GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    [DataObject]
	public class PritavikPhsDrillEventDetection : Entity<int>
	{
		#region Field names
		public const string DrillIdField = "DrillId";
		public const string EventDetectionSystemIdField = "EventDetectionSystemId";
		#endregion

		#region Fields
		[Column("DRILL_ID")]
		private int _drillId;
		[Column("EVENT_DETECTION_SYSTEM_ID")]
		private int _eventDetectionSystemId;
		#endregion

		#region Associations
		[ReverseAssociation("PritavikPhsDrillEventDetections")]
		private readonly EntityHolder<PritavikDrill> _drill = new EntityHolder<PritavikDrill>();
		[System.Diagnostics.DebuggerNonUserCode]
		public PritavikDrill Drill
		{
			get { return Get(_drill); }
			set { Set(_drill, value); }
		}

		[ReverseAssociation("PritavikPhsDrillEventDetections")]
		private readonly EntityHolder<PritavikPhsEventDetectionSystem> _eventDetectionSystem = new EntityHolder<PritavikPhsEventDetectionSystem>();
		[System.Diagnostics.DebuggerNonUserCode]
		public PritavikPhsEventDetectionSystem EventDetectionSystem
		{
			get { return Get(_eventDetectionSystem); }
			set { Set(_eventDetectionSystem, value); }
		}
		#endregion

		#region Properties
		[System.Diagnostics.DebuggerNonUserCode]
		public int DrillId
		{
			get { return Get(ref _drillId, DrillIdField); }
			set { Set(ref _drillId, value, DrillIdField); }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public int EventDetectionSystemId
		{
			get { return Get(ref _eventDetectionSystemId, EventDetectionSystemIdField); }
			set { Set(ref _eventDetectionSystemId, value, EventDetectionSystemIdField); }
		}
		#endregion
	}
}
