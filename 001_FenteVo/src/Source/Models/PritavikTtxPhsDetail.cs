using System;
using Mindscape.LightSpeed;
using System.CodeDom.Compiler;
using Mindscape.LightSpeed.Validation;
using System.ComponentModel;
using System.Diagnostics;

namespace FenteVo.Source.Models
{
    [Serializable]
[GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    [DataObject]
    [Table("PRITAVIK_TTX_PHS_DETAIL", IdColumnName = "TTX_PHS_DETAIL_ID")]
    public class PritavikTtxPhsDetail : Entity<System.Int32>
    {
        public PritavikTtxPhsDetail()
        {
        }
        protected override void OnValidating(CancelEventArgs e)
        {
            if (AlertTime.HasValue)
                AlertTime = new DateTime(1900, 1, 1, AlertTime.Value.Hour, AlertTime.Value.Minute, AlertTime.Value.Second);
            base.OnValidating(e);
        }
        #region Associations

        [DebuggerNonUserCode]
        public EntityCollection<PritavikTtxPhsDetailComplain> PritavikTtxPhsDetailComplains
        {
            get
            {
                return this.Get(this._pritavikTtxPhsDetailComplains);
            }
        }
        [ReverseAssociation("TtxPhsDetail")]
        private readonly EntityCollection<PritavikTtxPhsDetailComplain> _pritavikTtxPhsDetailComplains = new EntityCollection<PritavikTtxPhsDetailComplain>();
        [DebuggerNonUserCode]
        public PritavikPhsTtxEventDetectionSystem PhsTtxEventDetectionSystem
        {
            get
            {
                return this.Get(this._phsTtxEventDetectionSystem);
            }
            set
            {
                this.Set(this._phsTtxEventDetectionSystem, value);
            }
        }
        [ReverseAssociation("PritavikTtxPhsDetails")]
        private readonly EntityHolder<PritavikPhsTtxEventDetectionSystem> _phsTtxEventDetectionSystem = new EntityHolder<PritavikPhsTtxEventDetectionSystem>();
        [DebuggerNonUserCode]
        public PritavikTtxPhs TtxPhs
        {
            get
            {
                return this.Get(this._ttxPhs);
            }
            set
            {
                this.Set(this._ttxPhs, value);
            }
        }
        [ReverseAssociation("PritavikTtxPhsDetails")]
        private readonly EntityHolder<PritavikTtxPhs> _ttxPhs = new EntityHolder<PritavikTtxPhs>();

        #endregion
        #region Properties

        [Column("ALERT_NUMBER")]
        private System.Nullable<System.Int16> _alertNumber;
        [DebuggerNonUserCode]
        public System.Nullable<System.Int16> AlertNumber
        {
            get
            {
                return this.Get(ref this._alertNumber, AlertNumberField);
            }
            set
            {
                this.Set(ref this._alertNumber, value, AlertNumberField);
            }
        }
        [ValidateLength(0, 100)]
        [Column("ALERT_LOCATION")]
        private System.String _alertLocation;
        [DebuggerNonUserCode]
        public System.String AlertLocation
        {
            get
            {
                return this.Get(ref this._alertLocation, AlertLocationField);
            }
            set
            {
                this.Set(ref this._alertLocation, value, AlertLocationField);
            }
        }
        [Column("ALERT_TIME")]
        private System.Nullable<System.DateTime> _alertTime;
        [DebuggerNonUserCode]
        public System.Nullable<System.DateTime> AlertTime
        {
            get
            {
                return this.Get(ref this._alertTime, AlertTimeField);
            }
            set
            {
                this.Set(ref this._alertTime, value, AlertTimeField);
            }
        }
        [Column("NUMBER_OF_CASES")]
        private System.Nullable<System.Int16> _numberOfCases;
        [DebuggerNonUserCode]
        public System.Nullable<System.Int16> NumberOfCases
        {
            get
            {
                return this.Get(ref this._numberOfCases, NumberOfCasesField);
            }
            set
            {
                this.Set(ref this._numberOfCases, value, NumberOfCasesField);
            }
        }
        [Column("PHS_TTX_EVENT_DETECTION_SYSTEM_ID")]
        private System.Int32 _phsTtxEventDetectionSystemId;
        [DebuggerNonUserCode]
        public System.Int32 PhsTtxEventDetectionSystemId
        {
            get
            {
                return this.Get(ref this._phsTtxEventDetectionSystemId, PhsTtxEventDetectionSystemIdField);
            }
            set
            {
                this.Set(ref this._phsTtxEventDetectionSystemId, value, PhsTtxEventDetectionSystemIdField);
            }
        }
        [Column("TTX_PHS_ID")]
        private System.Int32 _ttxPhsId;
        [DebuggerNonUserCode]
        public System.Int32 TtxPhsId
        {
            get
            {
                return this.Get(ref this._ttxPhsId, TtxPhsIdField);
            }
            set
            {
                this.Set(ref this._ttxPhsId, value, TtxPhsIdField);
            }
        }

        #endregion
        #region Query Helpers

        /// <summary>
        /// Use for constructing query predicates with the AlertNumber property
        /// </summary>
        public const string AlertNumberField = "AlertNumber";
        /// <summary>
        /// Use for constructing query predicates with the AlertLocation property
        /// </summary>
        public const string AlertLocationField = "AlertLocation";
        /// <summary>
        /// Use for constructing query predicates with the AlertTime property
        /// </summary>
        public const string AlertTimeField = "AlertTime";
        /// <summary>
        /// Use for constructing query predicates with the NumberOfCases property
        /// </summary>
        public const string NumberOfCasesField = "NumberOfCases";
        /// <summary>
        /// Use for constructing query predicates with the PhsTtxEventDetectionSystemId property
        /// </summary>
        public const string PhsTtxEventDetectionSystemIdField = "PhsTtxEventDetectionSystemId";
        /// <summary>
        /// Use for constructing query predicates with the TtxPhsId property
        /// </summary>
        public const string TtxPhsIdField = "TtxPhsId";
        
        #endregion
    }
}
