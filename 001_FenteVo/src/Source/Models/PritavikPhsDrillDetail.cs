// --------------------------------------------------------------------------------------------------------------------
// This file was "partially" generated using the LightSpeed Model generator
// http://www.mindscapehq.com/lightspeed
//
// Any code you add to this file will be preserved.
// 
// Expected location of this file - FenteVo\Source\Models\PritavikPhsDrillDetail.cs (same path as the .lsml file)
// 
// --------------------------------------------------------------------------------------------------------------------

using System.ComponentModel;
using Mindscape.LightSpeed.Validation;
using Mindscape.LightSpeed;
using System;
using System.CodeDom.Compiler;

namespace FenteVo.Source.Models
{
	[System.Serializable]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506", Justification="Generated code.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="Generated code.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1501", Justification="Generated code.")]
	[Table("PRITAVIK_PHS_DRILL_DETAIL", IdColumnName = "PHS_DRILL_DETAIL_ID")]
	[GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    [DataObject]
	public class PritavikPhsDrillDetail : Entity<int>
	{
		#region Field names
		public const string ContaminantField = "Contaminant";
		public const string ConcentrationField = "Concentration";
		public const string ComponentTypeOtherField = "ComponentTypeOther";
		public const string ComponentLocationField = "ComponentLocation";
		public const string ComponentInjectionTimeField = "ComponentInjectionTime";
		public const string IntroductionMethodOtherField = "IntroductionMethodOther";
		public const string TerminationPointOtherField = "TerminationPointOther";
		public const string ComponentTypeIdField = "ComponentTypeId";
		public const string DrillIdField = "DrillId";
		public const string IntroductionMethodIdField = "IntroductionMethodId";
		public const string ToxidromeIdField = "ToxidromeId";
		public const string TerminationPointIdField = "TerminationPointId";
		#endregion

		#region Fields
		[ValidateLength(0, 100)]
		private string _contaminant;
		[ValidateLength(0, 100)]
		private string _concentration;
		[ValidateLength(0, 100)]
		[Column("COMPONENT_TYPE_OTHER")]
		private string _componentTypeOther;
		[ValidateLength(0, 100)]
		[Column("COMPONENT_LOCATION")]
		private string _componentLocation;
		[Column("COMPONENT_INJECTION_TIME")]
		private Nullable<DateTime> _componentInjectionTime;
		[ValidateLength(0, 100)]
		[Column("INTRODUCTION_METHOD_OTHER")]
		private string _introductionMethodOther;
		[Column("TERMINATION_POINT_OTHER")]
		[ValidateLength(0, 100)]
		private string _terminationPointOther;
		[Column("COMPONENT_TYPE_ID")]
		private Nullable<int> _componentTypeId;
		[Column("DRILL_ID")]
		private int _drillId;
		[Column("INTRODUCTION_METHOD_ID")]
		private Nullable<int> _introductionMethodId;
		[Column("TOXIDROME_ID")]
		private Nullable<int> _toxidromeId;
		[Column("TERMINATION_POINT_ID")]
		private Nullable<int> _terminationPointId;
		#endregion

		#region Associations
		[ReverseAssociation("PritavikPhsDrillDetails")]
		private readonly EntityHolder<PritavikComponentType> _componentType = new EntityHolder<PritavikComponentType>();
		[System.Diagnostics.DebuggerNonUserCode]
		public PritavikComponentType ComponentType
		{
			get { return Get(_componentType); }
			set { Set(_componentType, value); }
		}

		[ReverseAssociation("PritavikPhsDrillDetails")]
		private readonly EntityHolder<PritavikDrill> _drill = new EntityHolder<PritavikDrill>();
		[System.Diagnostics.DebuggerNonUserCode]
		public PritavikDrill Drill
		{
			get { return Get(_drill); }
			set { Set(_drill, value); }
		}

		[ReverseAssociation("PritavikPhsDrillDetails")]
		private readonly EntityHolder<PritavikIntroductionMethod> _introductionMethod = new EntityHolder<PritavikIntroductionMethod>();
		[System.Diagnostics.DebuggerNonUserCode]
		public PritavikIntroductionMethod IntroductionMethod
		{
			get { return Get(_introductionMethod); }
			set { Set(_introductionMethod, value); }
		}

		[ReverseAssociation("PritavikPhsDrillDetails")]
		private readonly EntityHolder<PritavikPhsToxidrome> _toxidrome = new EntityHolder<PritavikPhsToxidrome>();
		[System.Diagnostics.DebuggerNonUserCode]
		public PritavikPhsToxidrome Toxidrome
		{
			get { return Get(_toxidrome); }
			set { Set(_toxidrome, value); }
		}

		[ReverseAssociation("PritavikPhsDrillDetails")]
		private readonly EntityHolder<PritavikTerminationPoint> _terminationPoint = new EntityHolder<PritavikTerminationPoint>();
		[System.Diagnostics.DebuggerNonUserCode]
		public PritavikTerminationPoint TerminationPoint
		{
			get { return Get(_terminationPoint); }
			set { Set(_terminationPoint, value); }
		}
		#endregion

		#region Properties
		[System.Diagnostics.DebuggerNonUserCode]
		public string Contaminant
		{
			get { return Get(ref _contaminant, ContaminantField); }
			set { Set(ref _contaminant, value, ContaminantField); }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public string Concentration
		{
			get { return Get(ref _concentration, ConcentrationField); }
			set { Set(ref _concentration, value, ConcentrationField); }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public string ComponentTypeOther
		{
			get { return Get(ref _componentTypeOther, ComponentTypeOtherField); }
			set { Set(ref _componentTypeOther, value, ComponentTypeOtherField); }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public string ComponentLocation
		{
			get { return Get(ref _componentLocation, ComponentLocationField); }
			set { Set(ref _componentLocation, value, ComponentLocationField); }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public Nullable<DateTime> ComponentInjectionTime
		{
			get { return Get(ref _componentInjectionTime, ComponentInjectionTimeField); }
			set { Set(ref _componentInjectionTime, value, ComponentInjectionTimeField); }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public string IntroductionMethodOther
		{
			get { return Get(ref _introductionMethodOther, IntroductionMethodOtherField); }
			set { Set(ref _introductionMethodOther, value, IntroductionMethodOtherField); }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public string TerminationPointOther
		{
			get { return Get(ref _terminationPointOther, TerminationPointOtherField); }
			set { Set(ref _terminationPointOther, value, TerminationPointOtherField); }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public Nullable<int> ComponentTypeId
		{
			get { return Get(ref _componentTypeId, ComponentTypeIdField); }
			set { Set(ref _componentTypeId, value, ComponentTypeIdField); }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public int DrillId
		{
			get { return Get(ref _drillId, DrillIdField); }
			set { Set(ref _drillId, value, DrillIdField); }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public Nullable<int> IntroductionMethodId
		{
			get { return Get(ref _introductionMethodId, IntroductionMethodIdField); }
			set { Set(ref _introductionMethodId, value, IntroductionMethodIdField); }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public Nullable<int> ToxidromeId
		{
			get { return Get(ref _toxidromeId, ToxidromeIdField); }
			set { Set(ref _toxidromeId, value, ToxidromeIdField); }
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public Nullable<int> TerminationPointId
		{
			get { return Get(ref _terminationPointId, TerminationPointIdField); }
			set { Set(ref _terminationPointId, value, TerminationPointIdField); }
		}
		#endregion
		/// <summary>
		/// This method is called when the entity is being validated.
		/// </summary>
		protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
		{
			// Converts the time components of nullable variable (ComponentInjectionTime) into a date of 1900/1/1 with the specific time!
			ComponentInjectionTime = (ComponentInjectionTime == null) ? null : new Nullable<DateTime>(new DateTime(1900, 1, 1, ComponentInjectionTime.Value.Hour, ComponentInjectionTime.Value.Minute, ComponentInjectionTime.Value.Second));

			base.OnValidating(e);
		}
	}
}
