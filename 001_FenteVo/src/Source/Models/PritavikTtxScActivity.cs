#pragma warning disable 1591

namespace FenteVo.Source.Models
{
	using System;
	using Mindscape.LightSpeed;
	using Mindscape.LightSpeed.Validation;
	
	
	[Mindscape.LightSpeed.TableAttribute(@"PRITAVIK_TTX_SC_ACTIVITY", IdColumnName=@"TTX_SC_ACTIVITY_ID")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
	[System.ComponentModel.DataObjectAttribute()]
	[System.SerializableAttribute()]
	public class PritavikTtxScActivity : Mindscape.LightSpeed.Entity<int>
	{
		
		[Mindscape.LightSpeed.ColumnAttribute(@"TTX_ID")]
		private int _ttxId;
		
		public const string TtxIdField = @"TtxId";
		
		[Mindscape.LightSpeed.ColumnAttribute(@"TTX_ACTIVITY_ID")]
		private int _ttxActivityId;
		
		public const string TtxActivityIdField = @"TtxActivityId";
		
		[Mindscape.LightSpeed.ReverseAssociationAttribute(@"PritavikTtxScActivities")]
		private readonly EntityHolder<PritavikTtx> _ttx = new EntityHolder<PritavikTtx>();
		
		[Mindscape.LightSpeed.ReverseAssociationAttribute(@"PritavikTtxScActivities")]
		private readonly EntityHolder<PritavikTtxActivity> _ttxActivity = new EntityHolder<PritavikTtxActivity>();
		
		public PritavikTtxScActivity()
		{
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
		public PritavikTtxActivity TtxActivity
		{
			get
			{
				return ((PritavikTtxActivity)(this.Get<PritavikTtxActivity>(this._ttxActivity)));
			}
			set
			{
				this.Set<PritavikTtxActivity>(this._ttxActivity, value);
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
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int TtxActivityId
		{
			get
			{
				return this.Get<int>(ref this._ttxActivityId, "TtxActivityId");
			}
			set
			{
				this.Set<int>(ref this._ttxActivityId, value, "TtxActivityId");
			}
		}
	}
}
#pragma warning restore 1591
