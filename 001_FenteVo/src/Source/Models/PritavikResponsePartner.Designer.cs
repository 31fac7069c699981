namespace FenteVo.Source.Models
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using Mindscape.LightSpeed;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
	[Serializable()]
	[System.ComponentModel.DataObjectAttribute(true)]
	[TableAttribute("PRITAVIK_RESPONSE_PARTNER", IdColumnName="RESPONSE_PARTNER_ID")]
	public class PritavikResponsePartner : Entity<System.Int32>
	{
		public const string IsCheckedField = "IsChecked";
		public const string NameField = "Name";
		[TransientAttribute()]
		private bool isChecked;
		[Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
		[Mindscape.LightSpeed.Validation.ValidatePresence()]
		private string _name;
		public bool IsChecked
		{
			get
			{
				return this.isChecked;
			}
			set
			{
				this.isChecked = value;
				this.OnPropertyChanged("IsChecked");
			}
		}
		[DebuggerNonUserCode()]
		public EntityCollection<PritavikFfsResponsePartner> PritavikFfsResponsePartners
		{
			get
			{
				return base.Get<PritavikFfsResponsePartner>(this._pritavikFfsResponsePartners);
			}
		}
		[DebuggerNonUserCode()]
		public EntityCollection<PritavikScDrillResponsePartner> PritavikScDrillResponsePartners
		{
			get
			{
				return base.Get<PritavikScDrillResponsePartner>(this._pritavikScDrillResponsePartners);
			}
		}
		[DebuggerNonUserCode()]
		public EntityCollection<PritavikTtxResponsePartner> PritavikTtxResponsePartners
		{
			get
			{
				return base.Get<PritavikTtxResponsePartner>(this._pritavikTtxResponsePartners);
			}
		}
		[DebuggerNonUserCode()]
		public string Name
		{
			get
			{
				return base.Get<string>(ref this._name, "Name");
			}
			set
			{
				base.Set<string>(ref this._name, value, "Name");
			}
		}
		[ReverseAssociationAttribute("ResponsePartner")]
		private readonly EntityCollection<PritavikFfsResponsePartner> _pritavikFfsResponsePartners = new EntityCollection<PritavikFfsResponsePartner>();
		[ReverseAssociationAttribute("ResponsePartner")]
		private readonly EntityCollection<PritavikScDrillResponsePartner> _pritavikScDrillResponsePartners = new EntityCollection<PritavikScDrillResponsePartner>();
		[ReverseAssociationAttribute("ResponsePartner")]
		private readonly EntityCollection<PritavikTtxResponsePartner> _pritavikTtxResponsePartners = new EntityCollection<PritavikTtxResponsePartner>();
		public PritavikResponsePartner()
		{
		}
	}
}
