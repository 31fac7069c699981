// --------------------------------------------------------------------------------------------------------------------
// This file was "partially" generated using the LightSpeed Model generator
// http://www.mindscapehq.com/lightspeed
//
// Any code you add to this file will be preserved.
// 
// Expected location of this file - FenteVo\Source\Models\PritavikPhsToxidromeContaminantClass.cs (same path as the .lsml file)
// 
// --------------------------------------------------------------------------------------------------------------------

using System.ComponentModel;
using Mindscape.LightSpeed.Validation;
using Mindscape.LightSpeed;
using System.CodeDom.Compiler;

namespace FenteVo.Source.Models
{
	[System.Serializable]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506", Justification="Generated code.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Generated code.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1501", Justification="Generated code.")]
	[Table("PRITAVIK_PHS_TOXIDROME_CONTAMINANT_CLASS", IdColumnName = "PHS_TOXIDROME_CONTAMINANT_CLASS_ID")]
	[GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    [DataObject]
	public class PritavikPhsToxidromeContaminantClass : Entity<int>
	{
		#region Field names
		public const string ContaminantIdField = "ContaminantId";
		public const string ToxidromeIdField = "ToxidromeId";
		#endregion

		#region Fields
		[Column("CONTAMINANT_ID")]
		private int _contaminantId;
		[Column("TOXIDROME_ID")]
		private int _toxidromeId;
		#endregion

		#region Associations
		[ReverseAssociation("PritavikPhsToxidromeContaminantClasses")]
		private readonly EntityHolder<PritavikContaminant> _contaminant = new EntityHolder<PritavikContaminant>();
		[System.Diagnostics.DebuggerNonUserCode]
		public PritavikContaminant Contaminant
		{
			get { return Get(_contaminant); }
			set { Set(_contaminant, value); }
		}

		[ReverseAssociation("PritavikPhsToxidromeContaminantClasses")]
		private readonly EntityHolder<PritavikPhsToxidrome> _toxidrome = new EntityHolder<PritavikPhsToxidrome>();
		[System.Diagnostics.DebuggerNonUserCode]
		public PritavikPhsToxidrome Toxidrome
		{
			get { return Get(_toxidrome); }
			set { Set(_toxidrome, value); }
		}
		#endregion

		#region Properties
		[System.Diagnostics.DebuggerNonUserCode]
		public int ContaminantId
		{
			get { return Get(ref _contaminantId, ContaminantIdField); }
			set { Set(ref _contaminantId, value, ContaminantIdField); }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public int ToxidromeId
		{
			get { return Get(ref _toxidromeId, ToxidromeIdField); }
			set { Set(ref _toxidromeId, value, ToxidromeIdField); }
		}
		#endregion
	}
}
