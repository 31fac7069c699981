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
	[Table("PRITAVIK_DRILL_RESPONSE_PLAN", IdColumnName="DRILL_RESPONSE_PLAN_ID")]
	[DataObject]
	public class PritavikDrillResponsePlan : Entity<int>
	{
		#region Fields

		public const string DrillIdField = "DrillId";
		public const string ResponsePlanIdField = "ResponsePlanId";
		
		[Column(Name="DRILL_ID")]
		private int _drillId;
		
		[Column(Name="RESPONSE_PLAN_ID")]
		private int _responsePlanId;
		
		[ReverseAssociation("PritavikDrillResponsePlans")]
		private readonly EntityHolder<PritavikDrill> _drill = new EntityHolder<PritavikDrill>();
		
		[ReverseAssociation("PritavikDrillResponsePlans")]
		private readonly EntityHolder<PritavikResponsePlan> _responsePlan = new EntityHolder<PritavikResponsePlan>();

		#endregion
		
		#region Objects
		
		[DebuggerNonUserCode]
        public PritavikDrill Drill {
            get { return Get(_drill); }
            set { Set(_drill, value); }
        }
        
        [DebuggerNonUserCode]
        public PritavikResponsePlan ResponsePlan {
            get { return Get(_responsePlan); }
            set { Set(_responsePlan, value); }
        }

		#endregion

		#region Properties
		
		[DebuggerNonUserCode]
        public int DrillId {
            get { return Get(ref _drillId, "DrillId"); }
            set { Set(ref _drillId, value, "DrillId"); }
        }
        
        [DebuggerNonUserCode]
        public int ResponsePlanId {
            get { return Get(ref _responsePlanId, "ResponsePlanId"); }
            set { Set(ref _responsePlanId, value, "ResponsePlanId"); }
        }

		#endregion
	}
}
