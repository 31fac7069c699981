#pragma warning disable 1591

namespace FenteVo.Source.Models
{
	using System;
	using Mindscape.LightSpeed;
	using Mindscape.LightSpeed.Validation;
	
	
	[Mindscape.LightSpeed.TableAttribute(@"PRITAVIK_TTX_SCOPE", IdColumnName=@"TTX_SCOPE_ID")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
	[System.ComponentModel.DataObjectAttribute()]
	[System.SerializableAttribute()]
	public class PritavikTtxScope : Mindscape.LightSpeed.Entity<int>
	{
		
		[Mindscape.LightSpeed.Validation.ValidatePresence()]
		[Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
		private string _title;
		
		public const string TitleField = @"Title";
		
		[Mindscape.LightSpeed.Validation.ValidateLength(0, 1000)]
		private string _description;
		
		public const string DescriptionField = @"Description";
		
		[Mindscape.LightSpeed.ReverseAssociationAttribute(@"TtxScope")]
		private readonly EntityCollection<PritavikTtxSc> _pritavikTtxScs = new EntityCollection<PritavikTtxSc>();
		
		public PritavikTtxScope()
		{
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public EntityCollection<PritavikTtxSc> PritavikTtxScs
		{
			get
			{
				return ((EntityCollection<PritavikTtxSc>)(this.Get<PritavikTtxSc>(this._pritavikTtxScs)));
			}
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string Title
		{
			get
			{
				return this.Get<string>(ref this._title, "Title");
			}
			set
			{
				this.Set<string>(ref this._title, value, "Title");
			}
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string Description
		{
			get
			{
				return this.Get<string>(ref this._description, "Description");
			}
			set
			{
				this.Set<string>(ref this._description, value, "Description");
			}
		}
	}
}
#pragma warning restore 1591
