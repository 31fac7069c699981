using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Linq;
using System.Diagnostics;

namespace FenteVo.Source.Models
{
	[Serializable]
	[Table("PRITAVIK_DRILL_PARTICIPANT", IdColumnName="DRILL_PARTICIPANT_ID")]
	[GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
	[DataObject]
	public class PritavikDrillParticipant : Entity<int>
	{
		#region Fields

		public const string DrillIdField = "DrillId";
		public const string RoleIdField = "RoleId";
		public const string UtilityParticipantIdField = "UtilityParticipantId";
		
		[Column(Name="DRILL_ID")]
		private int _drillId;
		
		[Column(Name="ROLE_ID")]
		private int _roleId;
		
		[Column(Name="UTILITY_PARTICIPANT_ID")]
		private int _utilityParticipantId;
		
		[ReverseAssociation("PritavikDrillParticipants")]
		private readonly EntityHolder<PritavikDrill> _drill = new EntityHolder<PritavikDrill>();
		
		[ReverseAssociation("PritavikDrillParticipants")]
		private readonly EntityHolder<PritavikRole> _role = new EntityHolder<PritavikRole>();
		
		[ReverseAssociation("PritavikDrillParticipants")]
		private readonly EntityHolder<PritavikUtilityParticipant> _utilityParticipant = new EntityHolder<PritavikUtilityParticipant>();

		#endregion
		
		#region Objects
		
		[DebuggerNonUserCode]
        public PritavikDrill Drill {
            get { return Get(_drill); }
            set { Set(_drill, value); }
        }
        
        [DebuggerNonUserCode]
        public PritavikRole Role {
            get { return Get(_role); }
            set { Set(_role, value); }
        }
        
        [DebuggerNonUserCode]
        public PritavikUtilityParticipant UtilityParticipant {
            get { return Get(_utilityParticipant); }
            set { Set(_utilityParticipant, value); }
        }

		#endregion

		#region Properties
		
		[DebuggerNonUserCode]
        public int DrillId {
            get { return Get(ref _drillId, "DrillId"); }
            set { Set(ref _drillId, value, "DrillId"); }
        }
        
        [DebuggerNonUserCode]
        public int RoleId {
            get { return Get(ref _roleId, "RoleId"); }
            set { Set(ref _roleId, value, "RoleId"); }
        }
        
        [DebuggerNonUserCode]
        public int UtilityParticipantId {
            get { return Get(ref _utilityParticipantId, "UtilityParticipantId"); }
            set { Set(ref _utilityParticipantId, value, "UtilityParticipantId"); }
        }

		#endregion
	}
}
