namespace FenteVo.Source.Models
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using Mindscape.LightSpeed;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
	[Serializable()]
	[System.ComponentModel.DataObjectAttribute(true)]
	[TableAttribute("PRITAVIK_TTX_WQM", IdColumnName="TTX_WQM_ID")]
	public class PritavikTtxWqm : Entity<System.Int32>
	{
		public const string ScenarioNumberField = "ScenarioNumber";
		public const string IsValidField = "IsValid";
		public const string IsRealField = "IsReal";
		public const string ContaminantField = "Contaminant";
		public const string ConcentrationField = "Concentration";
		public const string AlertCauseOtherField = "AlertCauseOther";
		public const string AlertCauseIdField = "AlertCauseId";
		public const string TtxIdField = "TtxId";
		[TransientAttribute()]
		private string validInvalid;
		[TransientAttribute()]
		private string realSimulated;
		[ColumnAttribute("SCENARIO_NUMBER")]
		private System.Int16 _scenarioNumber;
		[ColumnAttribute("IS_VALID")]
		private System.Boolean _isValid;
		[ColumnAttribute("IS_REAL")]
		private System.Boolean _isReal;
		[Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
		private string _contaminant;
		[Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
		private string _concentration;
		[Mindscape.LightSpeed.Validation.ValidateLength(0, 1000)]
		[ColumnAttribute("ALERT_CAUSE_OTHER")]
		private string _alertCauseOther;
		[ColumnAttribute("ALERT_CAUSE_ID")]
		private System.Nullable<System.Int32> _alertCauseId;
		[ColumnAttribute("TTX_ID")]
		private System.Int32 _ttxId;
		[ReverseAssociationAttribute("TtxWqm")]
		private readonly EntityCollection<PritavikTtxWqmDetail> _pritavikTtxWqmDetails = new EntityCollection<PritavikTtxWqmDetail>();
		[ReverseAssociationAttribute("PritavikTtxWqms")]
		private readonly EntityHolder<PritavikAlertCause> _alertCause = new EntityHolder<PritavikAlertCause>();
		[ReverseAssociationAttribute("PritavikTtxWqms")]
		private readonly EntityHolder<PritavikTtx> _ttx = new EntityHolder<PritavikTtx>();
		public PritavikTtxWqm()
		{
		}
		public string RealSimulated
		{
			get
			{
				return this.realSimulated;
			}
			set
			{
				this.realSimulated = value;
				this.OnPropertyChanged("RealSimulated");
			}
		}
		public string ValidInvalid
		{
			get
			{
				return this.validInvalid;
			}
			set
			{
				this.validInvalid = value;
				this.OnPropertyChanged("ValidInvalid");
			}
		}
		[DebuggerNonUserCode()]
		public EntityCollection<PritavikTtxWqmDetail> PritavikTtxWqmDetails
		{
			get
			{
				return base.Get<PritavikTtxWqmDetail>(this._pritavikTtxWqmDetails);
			}
		}
		[DebuggerNonUserCode()]
		public PritavikAlertCause AlertCause
		{
			get
			{
				return base.Get<PritavikAlertCause>(this._alertCause);
			}
			set
			{
				base.Set<PritavikAlertCause>(this._alertCause, value);
			}
		}
		[DebuggerNonUserCode()]
		public PritavikTtx Ttx
		{
			get
			{
				return base.Get<PritavikTtx>(this._ttx);
			}
			set
			{
				base.Set<PritavikTtx>(this._ttx, value);
			}
		}
		[DebuggerNonUserCode()]
		public System.Int16 ScenarioNumber
		{
			get
			{
				return base.Get<System.Int16>(ref this._scenarioNumber, "ScenarioNumber");
			}
			set
			{
				base.Set<System.Int16>(ref this._scenarioNumber, value, "ScenarioNumber");
			}
		}
		[DebuggerNonUserCode()]
		public System.Boolean IsValid
		{
			get
			{
				return base.Get<System.Boolean>(ref this._isValid, "IsValid");
			}
			set
			{
				base.Set<System.Boolean>(ref this._isValid, value, "IsValid");
			}
		}
		[DebuggerNonUserCode()]
		public System.Boolean IsReal
		{
			get
			{
				return base.Get<System.Boolean>(ref this._isReal, "IsReal");
			}
			set
			{
				base.Set<System.Boolean>(ref this._isReal, value, "IsReal");
			}
		}
		[DebuggerNonUserCode()]
		public string Contaminant
		{
			get
			{
				return base.Get<string>(ref this._contaminant, "Contaminant");
			}
			set
			{
				base.Set<string>(ref this._contaminant, value, "Contaminant");
			}
		}
		[DebuggerNonUserCode()]
		public string Concentration
		{
			get
			{
				return base.Get<string>(ref this._concentration, "Concentration");
			}
			set
			{
				base.Set<string>(ref this._concentration, value, "Concentration");
			}
		}
		[DebuggerNonUserCode()]
		public string AlertCauseOther
		{
			get
			{
				return base.Get<string>(ref this._alertCauseOther, "AlertCauseOther");
			}
			set
			{
				base.Set<string>(ref this._alertCauseOther, value, "AlertCauseOther");
			}
		}
		[DebuggerNonUserCode()]
		public System.Nullable<System.Int32> AlertCauseId
		{
			get
			{
				return base.Get<System.Nullable<System.Int32>>(ref this._alertCauseId, "AlertCauseId");
			}
			set
			{
				base.Set<System.Nullable<System.Int32>>(ref this._alertCauseId, value, "AlertCauseId");
			}
		}
		[DebuggerNonUserCode()]
		public System.Int32 TtxId
		{
			get
			{
				return base.Get<System.Int32>(ref this._ttxId, "TtxId");
			}
			set
			{
				base.Set<System.Int32>(ref this._ttxId, value, "TtxId");
			}
		}

	}
}
