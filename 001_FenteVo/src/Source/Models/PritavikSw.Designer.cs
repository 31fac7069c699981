namespace FenteVo.Source.Models
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using Mindscape.LightSpeed;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
	[Serializable()]
	[System.ComponentModel.DataObjectAttribute(true)]
	[TableAttribute("PRITAVIK_SW", IdColumnName="SW_ID")]
	public class PritavikSw : Entity<System.Int32>
	{
		public const string SwTitleField = "SwTitle";
		public const string SwStepField = "SwStep";
		public const string SwProgressField = "SwProgress";
		public const string AlternateObjectiveField = "AlternateObjective";
		public const string SwDateField = "SwDate";
		public const string SwStartTimeField = "SwStartTime";
		public const string SwEndTimeField = "SwEndTime";
		public const string SwLocationField = "SwLocation";
		public const string ExerciseTypeIdField = "ExerciseTypeId";
		public const string ObjectiveIdField = "ObjectiveId";
		public const string UtilityIdField = "UtilityId";
		[Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
		[Mindscape.LightSpeed.Validation.ValidatePresence()]
		[ColumnAttribute("SW_TITLE")]
		private string _swTitle;
		[ColumnAttribute("SW_STEP")]
		private System.Int16 _swStep;
		[ColumnAttribute("SW_PROGRESS")]
		private System.Single _swProgress;
		[Mindscape.LightSpeed.Validation.ValidateLength(0, 4000)]
		[ColumnAttribute("ALTERNATE_OBJECTIVE")]
		private string _alternateObjective;
		[ColumnAttribute("SW_DATE")]
		private System.Nullable<System.DateTime> _swDate;
		[ColumnAttribute("SW_START_TIME")]
		private System.Nullable<System.DateTime> _swStartTime;
		[ColumnAttribute("SW_END_TIME")]
		private System.Nullable<System.DateTime> _swEndTime;
		[Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
		[ColumnAttribute("SW_LOCATION")]
		private string _swLocation;
		[ColumnAttribute("EXERCISE_TYPE_ID")]
		private System.Int32 _exerciseTypeId;
		[ColumnAttribute("OBJECTIVE_ID")]
		private System.Nullable<System.Int32> _objectiveId;
		[ColumnAttribute("UTILITY_ID")]
		private System.Int32 _utilityId;
		[ReverseAssociationAttribute("Sw")]
		private readonly EntityCollection<PritavikSwFacilitator> _pritavikSwFacilitators = new EntityCollection<PritavikSwFacilitator>();
		[ReverseAssociationAttribute("Sw")]
		private readonly EntityCollection<PritavikSwParticipant> _pritavikSwParticipants = new EntityCollection<PritavikSwParticipant>();
		[ReverseAssociationAttribute("Sw")]
		private readonly EntityCollection<PritavikSwSpeaker> _pritavikSwSpeakers = new EntityCollection<PritavikSwSpeaker>();
		[ReverseAssociationAttribute("PritavikSws")]
		private readonly EntityHolder<PritavikExerciseType> _exerciseType = new EntityHolder<PritavikExerciseType>();
		[ReverseAssociationAttribute("PritavikSws")]
		private readonly EntityHolder<PritavikObjective> _objective = new EntityHolder<PritavikObjective>();
		[ReverseAssociationAttribute("PritavikSws")]
		private readonly EntityHolder<PritavikUtility> _utility = new EntityHolder<PritavikUtility>();
		public PritavikSw()
		{
		}
		protected override void OnValidating(CancelEventArgs e)
		{
			if (this.SwStartTime != null) {
				this.SwStartTime = new DateTime(1900, 1, 1, this.SwStartTime.Value.Hour, this.SwStartTime.Value.Minute, this.SwStartTime.Value.Second);
			}
			if (this.SwEndTime != null) {
				this.SwEndTime = new DateTime(1900, 1, 1, this.SwEndTime.Value.Hour, this.SwEndTime.Value.Minute, this.SwEndTime.Value.Second);
			}
			base.OnValidating(e);
		}
		[DebuggerNonUserCode()]
		public EntityCollection<PritavikSwFacilitator> PritavikSwFacilitators
		{
			get
			{
				return base.Get<PritavikSwFacilitator>(this._pritavikSwFacilitators);
			}
		}
		[DebuggerNonUserCode()]
		public EntityCollection<PritavikSwParticipant> PritavikSwParticipants
		{
			get
			{
				return base.Get<PritavikSwParticipant>(this._pritavikSwParticipants);
			}
		}
		[DebuggerNonUserCode()]
		public EntityCollection<PritavikSwSpeaker> PritavikSwSpeakers
		{
			get
			{
				return base.Get<PritavikSwSpeaker>(this._pritavikSwSpeakers);
			}
		}
		[DebuggerNonUserCode()]
		public PritavikExerciseType ExerciseType
		{
			get
			{
				return base.Get<PritavikExerciseType>(this._exerciseType);
			}
			set
			{
				base.Set<PritavikExerciseType>(this._exerciseType, value);
			}
		}
		[DebuggerNonUserCode()]
		public PritavikObjective Objective
		{
			get
			{
				return base.Get<PritavikObjective>(this._objective);
			}
			set
			{
				base.Set<PritavikObjective>(this._objective, value);
			}
		}
		[DebuggerNonUserCode()]
		public PritavikUtility Utility
		{
			get
			{
				return base.Get<PritavikUtility>(this._utility);
			}
			set
			{
				base.Set<PritavikUtility>(this._utility, value);
			}
		}
		[DebuggerNonUserCode()]
		public string SwTitle
		{
			get
			{
				return base.Get<string>(ref this._swTitle, "SwTitle");
			}
			set
			{
				base.Set<string>(ref this._swTitle, value, "SwTitle");
			}
		}
		[DebuggerNonUserCode()]
		public System.Int16 SwStep
		{
			get
			{
				return base.Get<System.Int16>(ref this._swStep, "SwStep");
			}
			set
			{
				base.Set<System.Int16>(ref this._swStep, value, "SwStep");
			}
		}
		[DebuggerNonUserCode()]
		public System.Single SwProgress
		{
			get
			{
				return base.Get<System.Single>(ref this._swProgress, "SwProgress");
			}
			set
			{
				base.Set<System.Single>(ref this._swProgress, value, "SwProgress");
			}
		}
		[DebuggerNonUserCode()]
		public string AlternateObjective
		{
			get
			{
				return base.Get<string>(ref this._alternateObjective, "AlternateObjective");
			}
			set
			{
				base.Set<string>(ref this._alternateObjective, value, "AlternateObjective");
			}
		}
		[DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> SwDate
		{
			get
			{
				return base.Get<System.Nullable<System.DateTime>>(ref this._swDate, "SwDate");
			}
			set
			{
				base.Set<System.Nullable<System.DateTime>>(ref this._swDate, value, "SwDate");
			}
		}
		[DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> SwStartTime
		{
			get
			{
				return base.Get<System.Nullable<System.DateTime>>(ref this._swStartTime, "SwStartTime");
			}
			set
			{
				base.Set<System.Nullable<System.DateTime>>(ref this._swStartTime, value, "SwStartTime");
			}
		}
		[DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> SwEndTime
		{
			get
			{
				return base.Get<System.Nullable<System.DateTime>>(ref this._swEndTime, "SwEndTime");
			}
			set
			{
				base.Set<System.Nullable<System.DateTime>>(ref this._swEndTime, value, "SwEndTime");
			}
		}
		[DebuggerNonUserCode()]
		public string SwLocation
		{
			get
			{
				return base.Get<string>(ref this._swLocation, "SwLocation");
			}
			set
			{
				base.Set<string>(ref this._swLocation, value, "SwLocation");
			}
		}
		[DebuggerNonUserCode()]
		public System.Int32 ExerciseTypeId
		{
			get
			{
				return base.Get<System.Int32>(ref this._exerciseTypeId, "ExerciseTypeId");
			}
			set
			{
				base.Set<System.Int32>(ref this._exerciseTypeId, value, "ExerciseTypeId");
			}
		}
		[DebuggerNonUserCode()]
		public System.Nullable<System.Int32> ObjectiveId
		{
			get
			{
				return base.Get<System.Nullable<System.Int32>>(ref this._objectiveId, "ObjectiveId");
			}
			set
			{
				base.Set<System.Nullable<System.Int32>>(ref this._objectiveId, value, "ObjectiveId");
			}
		}
		[DebuggerNonUserCode()]
		public System.Int32 UtilityId
		{
			get
			{
				return base.Get<System.Int32>(ref this._utilityId, "UtilityId");
			}
			set
			{
				base.Set<System.Int32>(ref this._utilityId, value, "UtilityId");
			}
		}

	}
}
