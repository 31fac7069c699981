using System;
using System.Diagnostics;
using FluentValidation;
using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Linq;
using System.ComponentModel;

namespace FenteVo.Source.Models
{
    /// <summary>
    /// Entity mapped to PRITAVIK_DRILL_SC_PARAMETERS; the inherited int Id is read from
    /// PRITAVIK_SC_DRILL_PARAMETER_ID rather than a column named after the class.
    /// </summary>
    [global::System.Serializable, global::System.CodeDom.Compiler.GeneratedCode("LightSpeedModelGenerator", "1.0.0.0"), global::System.ComponentModel.DataObject, Table ("PRITAVIK_DRILL_SC_PARAMETERS", IdColumnName="PRITAVIK_SC_DRILL_PARAMETER_ID")] 
    public class PritavikDrillScParameter : Entity<int>
    {
        #region Fields and properties

        /// <summary>
        /// These field-name constants are passed to Get/Set so change tracking and notifications
        /// use one spelling; renaming a property without its constant breaks that link.
        /// </summary>
        public const string AlarmTypeOtherField = "AlarmTypeOther";
        
        public const string AlarmTypeIdField = "AlarmTypeId";
        
        public const string ScDrillDetailIdField = "ScDrillDetailId";
        

        #region AlarmTypeOther Property

        [DebuggerNonUserCode()]
        public string AlarmTypeOther
        {
            get { return Get<string>(ref this._alarmTypeOther, PritavikDrillScParameter.AlarmTypeOtherField); }
            set { Set<string>(ref this._alarmTypeOther, value, PritavikDrillScParameter.AlarmTypeOtherField); }
        }
        
        /// <summary>
        /// Length 0 to 100 means an empty string passes validation; only text longer than 100
        /// characters fails.
        /// </summary>
        [global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100), global::Mindscape.LightSpeed.ColumnAttribute("ALARM_TYPE_OTHER")] private string _alarmTypeOther;
        #endregion

        #region AlarmTypeId Property

        [DebuggerNonUserCode()]
        public int AlarmTypeId
        {
            get { return Get<int>(ref this._alarmTypeId, PritavikDrillScParameter.AlarmTypeIdField); }
            set { Set<int>(ref this._alarmTypeId, value, PritavikDrillScParameter.AlarmTypeIdField); }
        }
        
        /// <summary>
        /// Plain int, so an unassigned alarm type reads as 0 rather than null, unlike the nullable
        /// AlarmTypeId on PritavikEsmDrill.
        /// </summary>
        [global::Mindscape.LightSpeed.ColumnAttribute("ALARM_TYPE_ID")] private int _alarmTypeId;
        #endregion

        #region AlarmType Property

        [DebuggerNonUserCode()]
        public PritavikAlarmType AlarmType
        {
            get { return Get<PritavikAlarmType>(this._alarmType); }
            set { Set<PritavikAlarmType>(this._alarmType, value); }
        }
        
        /// <summary>
        /// The reverse association name must match the collection property on PritavikAlarmType that
        /// points back here.
        /// </summary>
        [global::Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikDrillScParameters")] private readonly EntityHolder<PritavikAlarmType> _alarmType = new EntityHolder<PritavikAlarmType>();
        #endregion

        #region ScDrillDetailId Property

        [DebuggerNonUserCode()]
        public int ScDrillDetailId
        {
            get { return Get<int>(ref this._scDrillDetailId, PritavikDrillScParameter.ScDrillDetailIdField); }
            set { Set<int>(ref this._scDrillDetailId, value, PritavikDrillScParameter.ScDrillDetailIdField); }
        }
        
        [global::Mindscape.LightSpeed.ColumnAttribute("SC_DRILL_DETAIL_ID")] private int _scDrillDetailId;
        #endregion

        #region ScDrillDetail Property

        [DebuggerNonUserCode()]
        public PritavikScDrillDetail ScDrillDetail
        {
            get { return Get<PritavikScDrillDetail>(this._scDrillDetail); }
            set { Set<PritavikScDrillDetail>(this._scDrillDetail, value); }
        }
        
        /// <summary>
        /// Pairs with the PritavikDrillScParameters collection on PritavikScDrillDetail; the name must stay
        /// in step with that side.
        /// </summary>
        [global::Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikDrillScParameters")] private readonly EntityHolder<PritavikScDrillDetail> _scDrillDetail = new EntityHolder<PritavikScDrillDetail>();
        #endregion

        #endregion
    }
}
