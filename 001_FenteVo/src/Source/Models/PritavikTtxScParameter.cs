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
    [Table("PRITAVIK_TTX_SC_PARAMETER", IdColumnName = "TTX_SC_PARAMETER_ID")]
    public class PritavikTtxScParameter : Entity<System.Int32>
    {
        public PritavikTtxScParameter()
        {
        }

        #region Associations

        [DebuggerNonUserCode]
        public PritavikAlarmType AlarmType
        {
            get
            {
                return this.Get(this._alarmType);
            }
            set
            {
                this.Set(this._alarmType, value);
            }
        }
        [ReverseAssociation("PritavikTtxScParameters")]
        private readonly EntityHolder<PritavikAlarmType> _alarmType = new EntityHolder<PritavikAlarmType>();
        [DebuggerNonUserCode]
        public PritavikTtxSc TtxSc
        {
            get
            {
                return this.Get(this._ttxSc);
            }
            set
            {
                this.Set(this._ttxSc, value);
            }
        }
        [ReverseAssociation("PritavikTtxScParameters")]
        private readonly EntityHolder<PritavikTtxSc> _ttxSc = new EntityHolder<PritavikTtxSc>();

        #endregion
        #region Properties

        [Column("ALARM_TYPE_OTHER")]
        [ValidateLength(0, 100)]
        private System.String _alarmTypeOther;
        [DebuggerNonUserCode]
        public System.String AlarmTypeOther
        {
            get
            {
                return this.Get(ref this._alarmTypeOther, AlarmTypeOtherField);
            }
            set
            {
                this.Set(ref this._alarmTypeOther, value, AlarmTypeOtherField);
            }
        }
        [Column("ALARM_TYPE_ID")]
        private System.Int32 _alarmTypeId;
        [DebuggerNonUserCode]
        public System.Int32 AlarmTypeId
        {
            get
            {
                return this.Get(ref this._alarmTypeId, AlarmTypeIdField);
            }
            set
            {
                this.Set(ref this._alarmTypeId, value, AlarmTypeIdField);
            }
        }

        [Transient]
        private System.Nullable<System.Int32> subAlarmTypeId;
        public System.Nullable<System.Int32> SubAlarmTypeId
        {
            get
            {
                return this.subAlarmTypeId;
            }

            set
            {
                this.subAlarmTypeId = value;
                this.OnPropertyChanged("SubAlarmTypeId");
            }
        }
        [Column("TTX_SC_ID")]
        private System.Int32 _ttxScId;
        [DebuggerNonUserCode]
        public System.Int32 TtxScId
        {
            get
            {
                return this.Get(ref this._ttxScId, TtxScIdField);
            }
            set
            {
                this.Set(ref this._ttxScId, value, TtxScIdField);
            }
        }

        #endregion


        #region Query Helpers

        /// <summary>
        /// Use for constructing query predicates with the AlarmTypeOther property
        /// </summary>
        public const string AlarmTypeOtherField = "AlarmTypeOther";
        /// <summary>
        /// Use for constructing query predicates with the AlarmTypeId property
        /// </summary>
        public const string AlarmTypeIdField = "AlarmTypeId";
        /// <summary>
        /// Use for constructing query predicates with the TtxScId property
        /// </summary>
        public const string TtxScIdField = "TtxScId";
        
        #endregion
    }
}
