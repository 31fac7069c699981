using System;
using System.ComponentModel;
using System.Diagnostics;
using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Linq;
using Mindscape.LightSpeed.Validation;
using System.CodeDom.Compiler;

namespace FenteVo.Source.Models
{
	[Table("PRITAVIK_TTX_CM_WQM_DETAIL", IdColumnName="TTX_CM_WQM_DETAIL_ID")]
	[Serializable]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
	[DataObject]
    public class PritavikTtxCmWqmDetail : Entity<int>
    {
		#region public
		public string Parameters 
		{
			get { return parameters; }
			set 
			{ 
			    parameters = value;
		        OnPropertyChanged("Parameters");
			}
		}
		
		public const string AlertNumberField = "AlertNumber";
		
		[Column("ALERT_NUMBER")]
		private System.Int16 _alertNumber;
		
		[DebuggerNonUserCode]
		public System.Int16 AlertNumber
		{
			get { return Get(ref _alertNumber, "AlertNumber"); }
			set { Set(ref _alertNumber, value, "AlertNumber"); }
		}
		
		public const string AlertStationField = "AlertStation";
		
		[Column("ALERT_STATION")]
		[ValidateLength(0, 100)]
		private string _alertStation;
		
		[DebuggerNonUserCode]
		public string AlertStation
		{
			get { return Get(ref _alertStation, "AlertStation"); }
			set { Set(ref _alertStation, value, "AlertStation"); }
		}
		
		public const string AlertLocationField = "AlertLocation";
		
		[Column("ALERT_LOCATION")]
		[ValidateLength(0, 100)]
		private string _alertLocation;
		
		[DebuggerNonUserCode]
		public string AlertLocation
		{
			get { return Get(ref _alertLocation, "AlertLocation"); }
			set { Set(ref _alertLocation, value, "AlertLocation"); }
		}
		
		public const string AlertTimeField = "AlertTime";
		
		[Column("ALERT_TIME")]
		private System.DateTime? _alertTime;
		
		[DebuggerNonUserCode]
		public System.DateTime? AlertTime
		{
			get { return Get(ref _alertTime, "AlertTime"); }
			set { Set(ref _alertTime, value, "AlertTime"); }
		}
		
		public const string AlertRecipientField = "AlertRecipient";
		
		[Column("ALERT_RECIPIENT")]
		[ValidateLength(0, 100)]
		private string _alertRecipient;
		
		[DebuggerNonUserCode]
		public string AlertRecipient
		{
			get { return Get(ref _alertRecipient, "AlertRecipient"); }
			set { Set(ref _alertRecipient, value, "AlertRecipient"); }
		}
		
		public const string TtxCmIdField = "TtxCmId";
		
		[Column("TTX_CM_ID")]
		private System.Int32 _ttxCmId;
		
		[DebuggerNonUserCode]
		public System.Int32 TtxCmId
		{
			get { return Get(ref _ttxCmId, "TtxCmId"); }
			set { Set(ref _ttxCmId, value, "TtxCmId"); }
		}

		
		protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
		{
			System.DateTime? alertTime = AlertTime;
			
			if(alertTime.HasValue)
			{
				AlertTime = new System.DateTime(1900, 1, 1, AlertTime.Value.Hour, AlertTime.Value.Minute, AlertTime.Value.Second);
			}
			
			base.OnValidating(e);
		}

		[Transient]private string parameters;

        #region Associations     
		
		[DebuggerNonUserCode]
		public EntityCollection<PritavikTtxCmWqmWaterQualityParameter> PritavikTtxCmWqmWaterQualityParameters {
			get { return Get(_pritavikTtxCmWqmWaterQualityParameters); }
		}
		
		[DebuggerNonUserCode]
		public PritavikTtxCm TtxCm {
			get { return Get(_ttxCm); }
			set { Set(_ttxCm, value); }
		}
		#endregion
	#endregion

        #region Association fields
        [ReverseAssociation("TtxCmWqmDetail")]
        private readonly EntityCollection<PritavikTtxCmWqmWaterQualityParameter> _pritavikTtxCmWqmWaterQualityParameters = new EntityCollection<PritavikTtxCmWqmWaterQualityParameter>();
		[ReverseAssociation("PritavikTtxCmWqmDetails")]
        private readonly EntityHolder<PritavikTtxCm> _ttxCm = new EntityHolder<PritavikTtxCm>();
		#endregion
	}
}
