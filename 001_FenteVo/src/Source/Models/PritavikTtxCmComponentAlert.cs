using System;
using System.ComponentModel;
using System.Diagnostics;
using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Linq;
using Mindscape.LightSpeed.Validation;
using System.CodeDom.Compiler;

namespace FenteVo.Source.Models
{
    [Table("PRITAVIK_TTX_CM_COMPONENT_ALERT", IdColumnName="TTX_CM_COMPONENT_ALERT_ID")]
    [Serializable]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
	[DataObject]
    public class PritavikTtxCmComponentAlert : Entity<int>
    {
		#region public
		public const string IsCheckedField = "IsChecked";
		
		public bool IsChecked
		{
		    get { return isChecked; }
			set 
			{ 
			    isChecked = value;
		        OnPropertyChanged(IsCheckedField);
			}
		}
		
		public const string ComponentAlertOtherField = "ComponentAlertOther";
		
		[Column("COMPONENT_ALERT_OTHER")]
		[ValidateLength(0, 100)]
		private string _componentAlertOther;
		
		[DebuggerNonUserCode]
		public string ComponentAlertOther
		{
			get { return Get(ref _componentAlertOther, "ComponentAlertOther"); }
			set { Set(ref _componentAlertOther, value, "ComponentAlertOther"); }
		}
		
		public const string RankField = "Rank";
		
		private System.Int16? _rank;
		
		[DebuggerNonUserCode]
		public System.Int16? Rank
		{
			get { return Get(ref _rank, "Rank"); }
			set { Set(ref _rank, value, "Rank"); }
		}
		
		public const string NumberOfAlertsField = "NumberOfAlerts";
		
		[Column("NUMBER_OF_ALERTS")]
		private System.Int16? _numberOfAlerts;
		
		[DebuggerNonUserCode]
		public System.Int16? NumberOfAlerts
		{
			get { return Get(ref _numberOfAlerts, "NumberOfAlerts"); }
			set { Set(ref _numberOfAlerts, value, "NumberOfAlerts"); }
		}
		
		public const string ComponentAlertIdField = "ComponentAlertId";
		
		[Column("COMPONENT_ALERT_ID")]
		private System.Int32 _componentAlertId;
		
		[DebuggerNonUserCode]
		public System.Int32 ComponentAlertId
		{
			get { return Get(ref _componentAlertId, "ComponentAlertId"); }
			set { Set(ref _componentAlertId, value, "ComponentAlertId"); }
		}
		
		public const string TtxCmIdField = "TtxCmId";
		
		[Column("TTX_CM_ID")]
		private System.Int32 _ttxCmId;
		
		[DebuggerNonUserCode]
		public System.Int32 TtxCmId
		{
			get { return Get(ref _ttxCmId, "TtxCmId"); }
			set { Set(ref _ttxCmId, value, "TtxCmId"); }
		}		[Transient]bool isChecked;
        #region Associations     
		
		[DebuggerNonUserCode]
		public EntityCollection<PritavikTtxCmOtherDetail> PritavikTtxCmOtherDetails {
			get { return Get(_pritavikTtxCmOtherDetails); }
		}
		
		[DebuggerNonUserCode]
		public EntityCollection<PritavikTtxCmScDetail> PritavikTtxCmScDetails {
			get { return Get(_pritavikTtxCmScDetails); }
		}
		
		[DebuggerNonUserCode]
		public PritavikComponentAlert ComponentAlert {
			get { return Get(_componentAlert); }
			set { Set(_componentAlert, value); }
		}
		
		[DebuggerNonUserCode]
		public PritavikTtxCm TtxCm {
			get { return Get(_ttxCm); }
			set { Set(_ttxCm, value); }
		}
		#endregion
	#endregion

        #region Association fields
        [ReverseAssociation("TtxCmComponentAlert")]
        private readonly EntityCollection<PritavikTtxCmOtherDetail> _pritavikTtxCmOtherDetails = new EntityCollection<PritavikTtxCmOtherDetail>();
		[ReverseAssociation("TtxCmComponentAlert")]
        private readonly EntityCollection<PritavikTtxCmScDetail> _pritavikTtxCmScDetails = new EntityCollection<PritavikTtxCmScDetail>();
		[ReverseAssociation("PritavikTtxCmComponentAlerts")]
        private readonly EntityHolder<PritavikComponentAlert> _componentAlert = new EntityHolder<PritavikComponentAlert>();
		[ReverseAssociation("PritavikTtxCmComponentAlerts")]
        private readonly EntityHolder<PritavikTtxCm> _ttxCm = new EntityHolder<PritavikTtxCm>();
		#endregion
	}
}
