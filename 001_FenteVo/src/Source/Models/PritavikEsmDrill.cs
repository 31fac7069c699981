/*
 * Maps one PRITAVIK_ESM_DRILL row to a LightSpeed entity whose scalar properties read and write
 * their backing fields through the base Get and Set calls, passing each field-name constant so
 * changes are tracked and reported per property. Nullable foreign-key ids sit beside EntityHolder
 * associations to two alarm types, the parent drill, a facility type and an introduction method,
 * and the free-text fields are limited to 100 characters. After a row is read, AfterLoad derives
 * the in-memory flags VideoYes and VideoNo from IsAlarmTypeNoVideo. Before validation,
 * OnValidating strips the date part of AlarmTime.
 */
using System;
using System.Diagnostics;
using FluentValidation;
using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Linq;
using System.ComponentModel;

namespace FenteVo.Source.Models
{
	/// <summary>
	/// Entity for PRITAVIK_ESM_DRILL, keyed by ESM_DRILL_ID, holding per-drill alarm, facility and
	/// introduction details.
	/// </summary>
	[global::System.Serializable, global::System.CodeDom.Compiler.GeneratedCode("LightSpeedModelGenerator", "1.0.0.0"), global::System.ComponentModel.DataObject]
	[Table("PRITAVIK_ESM_DRILL", IdColumnName="ESM_DRILL_ID")]
	public class PritavikEsmDrill : Entity<Int32>
	{
	    #region Fields and properties

		/// <summary>
		/// The constant's value matches the property name, and Get and Set key tracking and change
		/// events on that string, so the two must stay identical; the same holds for every constant
		/// below.
		/// </summary>
		public const string AlarmNumberField = "AlarmNumber";
 
		[DebuggerNonUserCode]
		public Nullable<Int16> AlarmNumber
		{
			get { return Get(ref this._alarmNumber, PritavikEsmDrill.AlarmNumberField); }
			set { Set(ref this._alarmNumber, value, PritavikEsmDrill.AlarmNumberField); }
		}
        
        /// <summary>
        /// Nullable Int16, so the stored number may be null or any value from -32768 to 32767.
        /// </summary>
        [global::Mindscape.LightSpeed.ColumnAttribute("ALARM_NUMBER")] private Nullable<Int16> _alarmNumber;


		public const string AlarmTypeOtherField = "AlarmTypeOther";
 
		[DebuggerNonUserCode]
		public string AlarmTypeOther
		{
			get { return Get(ref this._alarmTypeOther, PritavikEsmDrill.AlarmTypeOtherField); }
			set { Set(ref this._alarmTypeOther, value, PritavikEsmDrill.AlarmTypeOtherField); }
		}
        
        /// <summary>
        /// The length attribute fails validation above 100 characters, the same cap used by the
        /// other free-text fields in this entity.
        /// </summary>
        [global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100), global::Mindscape.LightSpeed.ColumnAttribute("ALARM_TYPE_OTHER")] private string _alarmTypeOther;


		public const string IsAlarmTypeNoVideoField = "IsAlarmTypeNoVideo";
 
		[DebuggerNonUserCode]
		public Nullable<Boolean> IsAlarmTypeNoVideo
		{
			get { return Get(ref this._isAlarmTypeNoVideo, PritavikEsmDrill.IsAlarmTypeNoVideoField); }
			set { Set(ref this._isAlarmTypeNoVideo, value, PritavikEsmDrill.IsAlarmTypeNoVideoField); }
		}
        
        /// <summary>
        /// Three states matter here: true, false and null each lead AfterLoad to a different
        /// VideoYes and VideoNo pair.
        /// </summary>
        [global::Mindscape.LightSpeed.ColumnAttribute("IS_ALARM_TYPE_NO_VIDEO")] private Nullable<Boolean> _isAlarmTypeNoVideo;


		public const string FacilityTypeOtherField = "FacilityTypeOther";
 
		[DebuggerNonUserCode]
		public string FacilityTypeOther
		{
			get { return Get(ref this._facilityTypeOther, PritavikEsmDrill.FacilityTypeOtherField); }
			set { Set(ref this._facilityTypeOther, value, PritavikEsmDrill.FacilityTypeOtherField); }
		}
        
        [global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100), global::Mindscape.LightSpeed.ColumnAttribute("FACILITY_TYPE_OTHER")] private string _facilityTypeOther;


		public const string FacilityLocationField = "FacilityLocation";
 
		[DebuggerNonUserCode]
		public string FacilityLocation
		{
			get { return Get(ref this._facilityLocation, PritavikEsmDrill.FacilityLocationField); }
			set { Set(ref this._facilityLocation, value, PritavikEsmDrill.FacilityLocationField); }
		}
        
        [global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100), global::Mindscape.LightSpeed.ColumnAttribute("FACILITY_LOCATION")] private string _facilityLocation;


		public const string AlarmRecipientField = "AlarmRecipient";
 
		[DebuggerNonUserCode]
		public string AlarmRecipient
		{
			get { return Get(ref this._alarmRecipient, PritavikEsmDrill.AlarmRecipientField); }
			set { Set(ref this._alarmRecipient, value, PritavikEsmDrill.AlarmRecipientField); }
		}
        
        [global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100), global::Mindscape.LightSpeed.ColumnAttribute("ALARM_RECIPIENT")] private string _alarmRecipient;


		public const string AlarmTimeField = "AlarmTime";
 
		[DebuggerNonUserCode]
		public Nullable<DateTime> AlarmTime
		{
			get { return Get(ref this._alarmTime, PritavikEsmDrill.AlarmTimeField); }
			set { Set(ref this._alarmTime, value, PritavikEsmDrill.AlarmTimeField); }
		}
        
        /// <summary>
        /// After OnValidating runs, only the time of day carries meaning, since the date part is
        /// replaced by a fixed base date.
        /// </summary>
        [global::Mindscape.LightSpeed.ColumnAttribute("ALARM_TIME")] private Nullable<DateTime> _alarmTime;


		public const string IntroductionMethodOtherField = "IntroductionMethodOther";
 
		[DebuggerNonUserCode]
		public string IntroductionMethodOther
		{
			get { return Get(ref this._introductionMethodOther, PritavikEsmDrill.IntroductionMethodOtherField); }
			set { Set(ref this._introductionMethodOther, value, PritavikEsmDrill.IntroductionMethodOtherField); }
		}
        
        [global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100), global::Mindscape.LightSpeed.ColumnAttribute("INTRODUCTION_METHOD_OTHER")] private string _introductionMethodOther;


		public const string AlarmTypeNoVideoOtherField = "AlarmTypeNoVideoOther";
 
		[DebuggerNonUserCode]
		public string AlarmTypeNoVideoOther
		{
			get { return Get(ref this._alarmTypeNoVideoOther, PritavikEsmDrill.AlarmTypeNoVideoOtherField); }
			set { Set(ref this._alarmTypeNoVideoOther, value, PritavikEsmDrill.AlarmTypeNoVideoOtherField); }
		}
        
        [global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100), global::Mindscape.LightSpeed.ColumnAttribute("ALARM_TYPE_NO_VIDEO_OTHER")] private string _alarmTypeNoVideoOther;


		public const string AlarmTypeIdField = "AlarmTypeId";
 
		[DebuggerNonUserCode]
		public Nullable<Int32> AlarmTypeId
		{
			get { return Get(ref this._alarmTypeId, PritavikEsmDrill.AlarmTypeIdField); }
			set { Set(ref this._alarmTypeId, value, PritavikEsmDrill.AlarmTypeIdField); }
		}
        
        /// <summary>
        /// Key column behind the AlarmType holder; null leaves the drill without an alarm type.
        /// </summary>
        [global::Mindscape.LightSpeed.ColumnAttribute("ALARM_TYPE_ID")] private Nullable<Int32> _alarmTypeId;


		public const string AlarmTypeNoVideoIdField = "AlarmTypeNoVideoId";
 
		[DebuggerNonUserCode]
		public Nullable<Int32> AlarmTypeNoVideoId
		{
			get { return Get(ref this._alarmTypeNoVideoId, PritavikEsmDrill.AlarmTypeNoVideoIdField); }
			set { Set(ref this._alarmTypeNoVideoId, value, PritavikEsmDrill.AlarmTypeNoVideoIdField); }
		}
        
        /// <summary>
        /// A second key into the same alarm-type table, read back through the AlarmTypeNoVideo
        /// holder rather than AlarmType.
        /// </summary>
        [global::Mindscape.LightSpeed.ColumnAttribute("ALARM_TYPE_NO_VIDEO_ID")] private Nullable<Int32> _alarmTypeNoVideoId;


		public const string DrillIdField = "DrillId";
 
		[DebuggerNonUserCode]
		public Int32 DrillId
		{
			get { return Get(ref this._drillId, PritavikEsmDrill.DrillIdField); }
			set { Set(ref this._drillId, value, PritavikEsmDrill.DrillIdField); }
		}
        
        /// <summary>
        /// Required non-nullable key to the parent drill; every row must belong to a PritavikDrill.
        /// </summary>
        [global::Mindscape.LightSpeed.ColumnAttribute("DRILL_ID")] private Int32 _drillId;


		public const string FacilityTypeIdField = "FacilityTypeId";
 
		[DebuggerNonUserCode]
		public Nullable<Int32> FacilityTypeId
		{
			get { return Get(ref this._facilityTypeId, PritavikEsmDrill.FacilityTypeIdField); }
			set { Set(ref this._facilityTypeId, value, PritavikEsmDrill.FacilityTypeIdField); }
		}
        
        /// <summary>
        /// Optional key behind the FacilityType holder.
        /// </summary>
        [global::Mindscape.LightSpeed.ColumnAttribute("FACILITY_TYPE_ID")] private Nullable<Int32> _facilityTypeId;


		public const string IntroductionMethodIdField = "IntroductionMethodId";
 
		[DebuggerNonUserCode]
		public Nullable<Int32> IntroductionMethodId
		{
			get { return Get(ref this._introductionMethodId, PritavikEsmDrill.IntroductionMethodIdField); }
			set { Set(ref this._introductionMethodId, value, PritavikEsmDrill.IntroductionMethodIdField); }
		}
        
        /// <summary>
        /// Optional key behind the IntroductionMethod holder.
        /// </summary>
        [global::Mindscape.LightSpeed.ColumnAttribute("INTRODUCTION_METHOD_ID")] private Nullable<Int32> _introductionMethodId;


 
		[DebuggerNonUserCode]
		public PritavikAlarmType AlarmType
		{
			get { return Get(this._alarmType); }
			set { Set(this._alarmType, value); }
		}
        
        /// <summary>
        /// Two holders point at PritavikAlarmType, so each uses a distinct reverse name (ByAlarmType and
        /// ByAlarmTypeNoVideo) to keep the two back-collections apart.
        /// </summary>
        [global::Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikEsmDrillsByAlarmType")] private readonly EntityHolder<PritavikAlarmType> _alarmType = new EntityHolder<PritavikAlarmType>();


 
		[DebuggerNonUserCode]
		public PritavikAlarmType AlarmTypeNoVideo
		{
			get { return Get(this._alarmTypeNoVideo); }
			set { Set(this._alarmTypeNoVideo, value); }
		}
        
        /// <summary>
        /// Its reverse name must match the ByAlarmTypeNoVideo collection on PritavikAlarmType, or
        /// the two alarm-type links would share one back-collection.
        /// </summary>
        [global::Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikEsmDrillsByAlarmTypeNoVideo")] private readonly EntityHolder<PritavikAlarmType> _alarmTypeNoVideo = new EntityHolder<PritavikAlarmType>();


 
		[DebuggerNonUserCode]
		public PritavikDrill Drill
		{
			get { return Get(this._drill); }
			set { Set(this._drill, value); }
		}
        
        /// <summary>
        /// Pairs with the PritavikEsmDrills collection on PritavikDrill and is backed by the
        /// required DrillId.
        /// </summary>
        [global::Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikEsmDrills")] private readonly EntityHolder<PritavikDrill> _drill = new EntityHolder<PritavikDrill>();


 
		[DebuggerNonUserCode]
		public PritavikFacilityType FacilityType
		{
			get { return Get(this._facilityType); }
			set { Set(this._facilityType, value); }
		}
        
        /// <summary>
        /// Pairs with the PritavikEsmDrills collection on PritavikFacilityType.
        /// </summary>
        [global::Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikEsmDrills")] private readonly EntityHolder<PritavikFacilityType> _facilityType = new EntityHolder<PritavikFacilityType>();


 
		[DebuggerNonUserCode]
		public PritavikIntroductionMethod IntroductionMethod
		{
			get { return Get(this._introductionMethod); }
			set { Set(this._introductionMethod, value); }
		}
        
        [global::Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikEsmDrills")] private readonly EntityHolder<PritavikIntroductionMethod> _introductionMethod = new EntityHolder<PritavikIntroductionMethod>();

	    #endregion

		#region Extras added by script

        /// <summary>
        /// Marked transient, so LightSpeed neither loads nor saves it; it lives only in memory and
        /// is filled by AfterLoad or by the setter.
        /// </summary>
        [global::Mindscape.LightSpeed.TransientAttribute]
        private bool videoYes;
        public bool VideoYes
        {
            get { return videoYes; }
            set
            {
                videoYes = value;
                // The field is not routed through Set, so the change event is raised by hand;
                // setting VideoYes leaves IsAlarmTypeNoVideo as it was.
                OnPropertyChanged("VideoYes");
            }
        }

        [global::Mindscape.LightSpeed.TransientAttribute]
        private bool videoNo;
        public bool VideoNo
        {
            get { return videoNo; }
            set
            {
                videoNo = value;
                // Raised by hand for the same reason as VideoYes; setting VideoNo does not write
                // IsAlarmTypeNoVideo either.
                OnPropertyChanged("VideoNo");
            }
        }

        /// <summary>
        /// Runs after LightSpeed fills the entity from the database. For example, a stored true
        /// gives VideoNo true and VideoYes false, a stored false gives VideoYes true and VideoNo
        /// false, and null clears both.
        /// </summary>
        protected override void AfterLoad()
        {
            base.AfterLoad();

            // The true and false branches each set only one flag and leave the other at its
            // default of false. The fields are written directly, so no VideoYes or VideoNo change
            // events are raised during load.
            if (IsAlarmTypeNoVideo != null)
                if ((bool)IsAlarmTypeNoVideo)
                    videoNo = true;
                else
                    videoYes = true;
            else
            {
                videoNo = false;
                videoYes = false;
            }
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            // Keeps hour, minute and second on a fixed base date and drops the original date and
            // any milliseconds; for example, 14:35:20.750 on any day becomes 14:35:20 on the base
            // date. The write goes through the AlarmTime setter, so the entity records it as a
            // change.
            if (AlarmTime != null)
                AlarmTime = new DateTime(1900, 1, 1, ((DateTime)AlarmTime).Hour, ((DateTime)AlarmTime).Minute, ((DateTime)AlarmTime).Second);

            // Called after the rewrite, so base validation and the later save both see the
            // normalized time.
            base.OnValidating(e);
        }
		#endregion
	}
}
