#pragma warning disable 1591

namespace FenteVo.Source.Models
{
	using System;
	using Mindscape.LightSpeed;
	using Mindscape.LightSpeed.Validation;
	
	
	[Mindscape.LightSpeed.TableAttribute(@"PRITAVIK_TTX_RESPONSE_PARTNER", IdColumnName=@"TTX_RESPONSE_PARTNER_ID")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
	[System.ComponentModel.DataObjectAttribute()]
	[System.SerializableAttribute()]
	public class PritavikTtxResponsePartner : Mindscape.LightSpeed.Entity<int>
	{
		
		[Mindscape.LightSpeed.ColumnAttribute(@"RESPONSE_PARTNER_OTHER")]
		[Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
		private string _responsePartnerOther;
		
		public const string ResponsePartnerOtherField = @"ResponsePartnerOther";
		
		[Mindscape.LightSpeed.ColumnAttribute(@"RESPONSE_PARTNER_ID")]
		private int _responsePartnerId;
		
		public const string ResponsePartnerIdField = @"ResponsePartnerId";
		
		[Mindscape.LightSpeed.ColumnAttribute(@"TTX_ID")]
		private int _ttxId;
		
		public const string TtxIdField = @"TtxId";
		
		[Mindscape.LightSpeed.ReverseAssociationAttribute(@"PritavikTtxResponsePartners")]
		private readonly EntityHolder<PritavikResponsePartner> _responsePartner = new EntityHolder<PritavikResponsePartner>();
		
		[Mindscape.LightSpeed.ReverseAssociationAttribute(@"PritavikTtxResponsePartners")]
		private readonly EntityHolder<PritavikTtx> _ttx = new EntityHolder<PritavikTtx>();
		
		public PritavikTtxResponsePartner()
		{
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public PritavikResponsePartner ResponsePartner
		{
			get
			{
				return ((PritavikResponsePartner)(this.Get<PritavikResponsePartner>(this._responsePartner)));
			}
			set
			{
				this.Set<PritavikResponsePartner>(this._responsePartner, value);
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
		public string ResponsePartnerOther
		{
			get
			{
				return this.Get<string>(ref this._responsePartnerOther, "ResponsePartnerOther");
			}
			set
			{
				this.Set<string>(ref this._responsePartnerOther, value, "ResponsePartnerOther");
			}
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int ResponsePartnerId
		{
			get
			{
				return this.Get<int>(ref this._responsePartnerId, "ResponsePartnerId");
			}
			set
			{
				this.Set<int>(ref this._responsePartnerId, value, "ResponsePartnerId");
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
