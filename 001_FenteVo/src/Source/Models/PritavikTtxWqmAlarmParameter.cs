#pragma warning disable 1591

namespace FenteVo.Source.Models
{
	using System;
	using Mindscape.LightSpeed;
	using Mindscape.LightSpeed.Validation;
	
	
	[Mindscape.LightSpeed.TableAttribute(@"PRITAVIK_TTX_WQM_ALARM_PARAMETER", IdColumnName=@"TTX_WQM_ALARM_PARAMETER_ID")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
	[System.ComponentModel.DataObjectAttribute()]
	[System.SerializableAttribute()]
	public class PritavikTtxWqmAlarmParameter : Mindscape.LightSpeed.Entity<int>
	{
		
		[Mindscape.LightSpeed.ColumnAttribute(@"ALARM_PARAMETER_OTHER")]
		[Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
		private string _alarmParameterOther;
		
		public const string AlarmParameterOtherField = @"AlarmParameterOther";
		
		[Mindscape.LightSpeed.ColumnAttribute(@"ALARM_PARAMETER_ID")]
		private int _alarmParameterId;
		
		public const string AlarmParameterIdField = @"AlarmParameterId";
		
		[Mindscape.LightSpeed.ColumnAttribute(@"TTX_WQM_DETAIL_ID")]
		private int _ttxWqmDetailId;
		
		public const string TtxWqmDetailIdField = @"TtxWqmDetailId";
		
		[Mindscape.LightSpeed.ReverseAssociationAttribute(@"PritavikTtxWqmAlarmParameters")]
		private readonly EntityHolder<PritavikAlarmParameter> _alarmParameter = new EntityHolder<PritavikAlarmParameter>();
		
		[Mindscape.LightSpeed.ReverseAssociationAttribute(@"PritavikTtxWqmAlarmParameters")]
		private readonly EntityHolder<PritavikTtxWqmDetail> _ttxWqmDetail = new EntityHolder<PritavikTtxWqmDetail>();
		
		public PritavikTtxWqmAlarmParameter()
		{
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public PritavikAlarmParameter AlarmParameter
		{
			get
			{
				return ((PritavikAlarmParameter)(this.Get<PritavikAlarmParameter>(this._alarmParameter)));
			}
			set
			{
				this.Set<PritavikAlarmParameter>(this._alarmParameter, value);
			}
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public PritavikTtxWqmDetail TtxWqmDetail
		{
			get
			{
				return ((PritavikTtxWqmDetail)(this.Get<PritavikTtxWqmDetail>(this._ttxWqmDetail)));
			}
			set
			{
				this.Set<PritavikTtxWqmDetail>(this._ttxWqmDetail, value);
			}
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string AlarmParameterOther
		{
			get
			{
				return this.Get<string>(ref this._alarmParameterOther, "AlarmParameterOther");
			}
			set
			{
				this.Set<string>(ref this._alarmParameterOther, value, "AlarmParameterOther");
			}
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int AlarmParameterId
		{
			get
			{
				return this.Get<int>(ref this._alarmParameterId, "AlarmParameterId");
			}
			set
			{
				this.Set<int>(ref this._alarmParameterId, value, "AlarmParameterId");
			}
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int TtxWqmDetailId
		{
			get
			{
				return this.Get<int>(ref this._ttxWqmDetailId, "TtxWqmDetailId");
			}
			set
			{
				this.Set<int>(ref this._ttxWqmDetailId, value, "TtxWqmDetailId");
			}
		}
	}
}
#pragma warning restore 1591
