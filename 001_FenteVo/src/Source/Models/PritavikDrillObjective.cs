using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Linq;
using System.Diagnostics;

namespace FenteVo.Source.Models
{
	[Serializable]
	[GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
	[Table("PRITAVIK_DRILL_OBJECTIVE", IdColumnName="DRILL_OBJECTIVE_ID")]
	[DataObject]
	public class PritavikDrillObjective : Entity<int>
	{
		#region Fields

		public const string DrillIdField = "DrillId";
		public const string ObjectiveIdField = "ObjectiveId";
		
		[Column(Name="DRILL_ID")]
		private int _drillId;
		
		[Column(Name="OBJECTIVE_ID")]
		private int _objectiveId;
		
		[ReverseAssociation("PritavikDrillObjectives")]
		private readonly EntityHolder<PritavikDrill> _drill = new EntityHolder<PritavikDrill>();
		
		[ReverseAssociation("PritavikDrillObjectives")]
		private readonly EntityHolder<PritavikObjective> _objective = new EntityHolder<PritavikObjective>();

		#endregion
		
		#region Objects
		
		[DebuggerNonUserCode]
        public PritavikDrill Drill {
            get { return Get(_drill); }
            set { Set(_drill, value); }
        }
        
        [DebuggerNonUserCode]
        public PritavikObjective Objective {
            get { return Get(_objective); }
            set { Set(_objective, value); }
        }

		#endregion

		#region Properties
		
		[DebuggerNonUserCode]
        public int DrillId {
            get { return Get(ref _drillId, "DrillId"); }
            set { Set(ref _drillId, value, "DrillId"); }
        }
        
        [DebuggerNonUserCode]
        public int ObjectiveId {
            get { return Get(ref _objectiveId, "ObjectiveId"); }
            set { Set(ref _objectiveId, value, "ObjectiveId"); }
        }

		#endregion
	}
}
