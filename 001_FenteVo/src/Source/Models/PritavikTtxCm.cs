using System;
using System.ComponentModel;
using System.Diagnostics;
using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Linq;
using Mindscape.LightSpeed.Validation;
using System.CodeDom.Compiler;

namespace FenteVo.Source.Models
{
    [Table("PRITAVIK_TTX_CM", IdColumnName="TTX_CM_ID")]
    [Serializable]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
	[DataObject]
    public class PritavikTtxCm : Entity<int>
    {
		#region public

		public const string ContaminantField = "Contaminant";
		
		[ValidateLength(0, 100)]
		private string _contaminant;
		
		[DebuggerNonUserCode]
		public string Contaminant
		{
			get { return Get(ref _contaminant, "Contaminant"); }
			set { Set(ref _contaminant, value, "Contaminant"); }
		}
		
		public const string ConcentrationField = "Concentration";
		
		[ValidateLength(0, 100)]
		private string _concentration;
		
		[DebuggerNonUserCode]
		public string Concentration
		{
			get { return Get(ref _concentration, "Concentration"); }
			set { Set(ref _concentration, value, "Concentration"); }
		}
		
		public const string LocationField = "Location";
		
		[ValidateLength(0, 500)]
		private string _location;
		
		[DebuggerNonUserCode]
		public string Location
		{
			get { return Get(ref _location, "Location"); }
			set { Set(ref _location, value, "Location"); }
		}
		
		public const string InjectionTimeField = "InjectionTime";
		
		[Column("INJECTION_TIME")]
		private System.DateTime? _injectionTime;
		
		[DebuggerNonUserCode]
		public System.DateTime? InjectionTime
		{
			get { return Get(ref _injectionTime, "InjectionTime"); }
			set { Set(ref _injectionTime, value, "InjectionTime"); }
		}
		
		public const string ComponentTypeOtherField = "ComponentTypeOther";
		
		[Column("COMPONENT_TYPE_OTHER")]
		[ValidateLength(0, 100)]
		private string _componentTypeOther;
		
		[DebuggerNonUserCode]
		public string ComponentTypeOther
		{
			get { return Get(ref _componentTypeOther, "ComponentTypeOther"); }
			set { Set(ref _componentTypeOther, value, "ComponentTypeOther"); }
		}
		
		public const string IsComponentSelectedField = "IsComponentSelected";
		
		[Column("IS_COMPONENT_SELECTED")]
		private bool _isComponentSelected;
		
		[DebuggerNonUserCode]
		public bool IsComponentSelected
		{
			get { return Get(ref _isComponentSelected, "IsComponentSelected"); }
			set { Set(ref _isComponentSelected, value, "IsComponentSelected"); }
		}
		
		public const string ComponentTypeIdField = "ComponentTypeId";
		
		[Column("COMPONENT_TYPE_ID")]
		private System.Int32? _componentTypeId;
		
		[DebuggerNonUserCode]
		public System.Int32? ComponentTypeId
		{
			get { return Get(ref _componentTypeId, "ComponentTypeId"); }
			set { Set(ref _componentTypeId, value, "ComponentTypeId"); }
		}
		
		public const string IncidentTypeIdField = "IncidentTypeId";
		
		[Column("INCIDENT_TYPE_ID")]
		private System.Int32? _incidentTypeId;
		
		[DebuggerNonUserCode]
		public System.Int32? IncidentTypeId
		{
			get { return Get(ref _incidentTypeId, "IncidentTypeId"); }
			set { Set(ref _incidentTypeId, value, "IncidentTypeId"); }
		}
		
		public const string TtxIdField = "TtxId";
		
		[Column("TTX_ID")]
		private System.Int32 _ttxId;
		
		[DebuggerNonUserCode]
		public System.Int32 TtxId
		{
			get { return Get(ref _ttxId, "TtxId"); }
			set { Set(ref _ttxId, value, "TtxId"); }
		}

		
		protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
		{
			System.DateTime? injectionTime = InjectionTime;
			
			if(injectionTime.HasValue)
			{
				InjectionTime = new System.DateTime(1900, 1, 1, InjectionTime.Value.Hour, InjectionTime.Value.Minute, InjectionTime.Value.Second);
			}
			
			base.OnValidating(e);
		}

        #region Associations     
		
		[DebuggerNonUserCode]
		public EntityCollection<PritavikTtxCmCcsDetail> PritavikTtxCmCcsDetails {
			get { return Get(_pritavikTtxCmCcsDetails); }
		}
		
		[DebuggerNonUserCode]
		public EntityCollection<PritavikTtxCmComponentAlert> PritavikTtxCmComponentAlerts {
			get { return Get(_pritavikTtxCmComponentAlerts); }
		}
		
		[DebuggerNonUserCode]
		public EntityCollection<PritavikTtxCmEsmDetail> PritavikTtxCmEsmDetails {
			get { return Get(_pritavikTtxCmEsmDetails); }
		}
		
		[DebuggerNonUserCode]
		public EntityCollection<PritavikTtxCmPhsDetail> PritavikTtxCmPhsDetails {
			get { return Get(_pritavikTtxCmPhsDetails); }
		}
		
		[DebuggerNonUserCode]
		public EntityCollection<PritavikTtxCmSceDetail> PritavikTtxCmSceDetails {
			get { return Get(_pritavikTtxCmSceDetails); }
		}
		
		[DebuggerNonUserCode]
		public EntityCollection<PritavikTtxCmWqmDetail> PritavikTtxCmWqmDetails {
			get { return Get(_pritavikTtxCmWqmDetails); }
		}
		
		[DebuggerNonUserCode]
		public PritavikComponentType ComponentType {
			get { return Get(_componentType); }
			set { Set(_componentType, value); }
		}
		
		[DebuggerNonUserCode]
		public PritavikIncidentType IncidentType {
			get { return Get(_incidentType); }
			set { Set(_incidentType, value); }
		}
		
		[DebuggerNonUserCode]
		public PritavikTtx Ttx {
			get { return Get(_ttx); }
			set { Set(_ttx, value); }
		}
		#endregion
	#endregion

        #region Association fields
        [ReverseAssociation("TtxCm")]
        private readonly EntityCollection<PritavikTtxCmCcsDetail> _pritavikTtxCmCcsDetails = new EntityCollection<PritavikTtxCmCcsDetail>();
		[ReverseAssociation("TtxCm")]
        private readonly EntityCollection<PritavikTtxCmComponentAlert> _pritavikTtxCmComponentAlerts = new EntityCollection<PritavikTtxCmComponentAlert>();
		[ReverseAssociation("TtxCm")]
        private readonly EntityCollection<PritavikTtxCmEsmDetail> _pritavikTtxCmEsmDetails = new EntityCollection<PritavikTtxCmEsmDetail>();
		[ReverseAssociation("TtxCm")]
        private readonly EntityCollection<PritavikTtxCmPhsDetail> _pritavikTtxCmPhsDetails = new EntityCollection<PritavikTtxCmPhsDetail>();
		[ReverseAssociation("TtxCm")]
        private readonly EntityCollection<PritavikTtxCmSceDetail> _pritavikTtxCmSceDetails = new EntityCollection<PritavikTtxCmSceDetail>();
		[ReverseAssociation("TtxCm")]
        private readonly EntityCollection<PritavikTtxCmWqmDetail> _pritavikTtxCmWqmDetails = new EntityCollection<PritavikTtxCmWqmDetail>();
		[ReverseAssociation("PritavikTtxCms")]
        private readonly EntityHolder<PritavikComponentType> _componentType = new EntityHolder<PritavikComponentType>();
		[ReverseAssociation("PritavikTtxCms")]
        private readonly EntityHolder<PritavikIncidentType> _incidentType = new EntityHolder<PritavikIncidentType>();
		[ReverseAssociation("PritavikTtxCms")]
        private readonly EntityHolder<PritavikTtx> _ttx = new EntityHolder<PritavikTtx>();
		#endregion
	}
}
