#pragma warning disable 1591

namespace FenteVo.Source.Models
{
	using System;
	using Mindscape.LightSpeed;
	using Mindscape.LightSpeed.Validation;
	
	
	[Mindscape.LightSpeed.TableAttribute(@"PRITAVIK_TTX_RESPONSE_PLAN", IdColumnName=@"TTX_RESPONSE_PLAN_ID")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
	[System.ComponentModel.DataObjectAttribute()]
	[System.SerializableAttribute()]
	public class PritavikTtxResponsePlan : Mindscape.LightSpeed.Entity<int>
	{
		
		[Mindscape.LightSpeed.ColumnAttribute(@"RESPONSE_PLAN_ID")]
		private int _responsePlanId;
		
		public const string ResponsePlanIdField = @"ResponsePlanId";
		
		[Mindscape.LightSpeed.ColumnAttribute(@"TTX_ID")]
		private int _ttxId;
		
		public const string TtxIdField = @"TtxId";
		
		[Mindscape.LightSpeed.ReverseAssociationAttribute(@"PritavikTtxResponsePlans")]
		private readonly EntityHolder<PritavikResponsePlan> _responsePlan = new EntityHolder<PritavikResponsePlan>();
		
		[Mindscape.LightSpeed.ReverseAssociationAttribute(@"PritavikTtxResponsePlans")]
		private readonly EntityHolder<PritavikTtx> _ttx = new EntityHolder<PritavikTtx>();
		
		public PritavikTtxResponsePlan()
		{
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public PritavikResponsePlan ResponsePlan
		{
			get
			{
				return ((PritavikResponsePlan)(this.Get<PritavikResponsePlan>(this._responsePlan)));
			}
			set
			{
				this.Set<PritavikResponsePlan>(this._responsePlan, value);
			}
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public PritavikTtx Ttx
		{
			get
			{
				return ((PritavikTtx)(this.Get<PritavikTtx>(this._ttx)));
			}
			set
			{
				this.Set<PritavikTtx>(this._ttx, value);
			}
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int ResponsePlanId
		{
			get
			{
				return this.Get<int>(ref this._responsePlanId, "ResponsePlanId");
			}
			set
			{
				this.Set<int>(ref this._responsePlanId, value, "ResponsePlanId");
			}
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int TtxId
		{
			get
			{
				return this.Get<int>(ref this._ttxId, "TtxId");
			}
			set
			{
				this.Set<int>(ref this._ttxId, value, "TtxId");
			}
		}
	}
}
#pragma warning restore 1591
