/*
 * Maps one PRITAVIK_TTX row to a LightSpeed entity keyed by the integer TTX_ID column. It holds
 * scalar fields for a title, a step, a progress value, several nullable timestamps, a selection
 * flag and two integer foreign keys. Fifteen EntityCollection fields list child rows whose Ttx
 * association points back here, and two EntityHolder fields hold the parent exercise type and
 * utility. Five ThroughAssociation properties are built lazily over some of those link
 * collections, so many-to-many targets are reached through the link rows. Every property reads and
 * writes through the base Get and Set calls, and before validation OnValidating moves the start
 * and end times onto a fixed 1900-01-01 date.
 */
using System;

namespace FenteVo.Source.Models
{
    /// <summary>
    /// Represents a row in the PRITAVIK_TTX table.
    /// </summary>
    [global::System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
    [global::System.ComponentModel.DataObjectAttribute()]
    [global::Mindscape.LightSpeed.TableAttribute("PRITAVIK_TTX", IdColumnName="TTX_ID")]
    public class PritavikTtx : global::Mindscape.LightSpeed.Entity<int>
    {
    	#region Fields
    	/// <summary>
    	/// Title must be present and at most 100 characters, so a null Title fails validation. It
    	/// has no ColumnAttribute, so its column comes from LightSpeed's default naming rather than
    	/// an explicit name.
    	/// </summary>
    	[global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
    	[global::Mindscape.LightSpeed.Validation.ValidatePresenceAttribute()]
    	private string _title;
    	/// <summary>
    	/// TtxStep is a nullable short, so the column may hold NULL and values are limited to
    	/// -32768..32767; assigning an int needs an explicit cast.
    	/// </summary>
    	[global::Mindscape.LightSpeed.ColumnAttribute("TTX_STEP")]
    	private global::System.Nullable<short> _ttxStep;
    	/// <summary>
    	/// A nullable float holds about seven significant digits, and this code sets no range, so
    	/// nothing here keeps progress within bounds such as 0 to 100.
    	/// </summary>
    	[global::Mindscape.LightSpeed.ColumnAttribute("TTX_PROGRESS")]
    	private global::System.Nullable<float> _ttxProgress;
    	/// <summary>
    	/// TtxDate keeps its full date and time. Unlike the start and end times, OnValidating
    	/// leaves it unchanged, and the notification and reminder dates as well.
    	/// </summary>
    	[global::Mindscape.LightSpeed.ColumnAttribute("TTX_DATE")]
    	private global::System.Nullable<global::System.DateTime> _ttxDate;
    	/// <summary>
    	/// After OnValidating runs, the start and end times sit on the fixed 1900-01-01 date, so
    	/// only their time of day still carries meaning.
    	/// </summary>
    	[global::Mindscape.LightSpeed.ColumnAttribute("TTX_START_TIME")]
    	private global::System.Nullable<global::System.DateTime> _ttxStartTime;
    	[global::Mindscape.LightSpeed.ColumnAttribute("TTX_END_TIME")]
    	private global::System.Nullable<global::System.DateTime> _ttxEndTime;
    	[global::Mindscape.LightSpeed.ColumnAttribute("TTX_DATE_NOTIFICATION")]
    	private global::System.Nullable<global::System.DateTime> _ttxDateNotification;
    	[global::Mindscape.LightSpeed.ColumnAttribute("TTX_DATE_REMINDER")]
    	private global::System.Nullable<global::System.DateTime> _ttxDateReminder;
    	/// <summary>
    	/// This is a three-state flag in which null is distinct from false, so callers need
    	/// GetValueOrDefault or an explicit comparison to test it.
    	/// </summary>
    	[global::Mindscape.LightSpeed.ColumnAttribute("IS_COMPONENT_SELECTED")]
    	private global::System.Nullable<bool> _isComponentSelected;
    	/// <summary>
    	/// This field is a non-nullable int, so a new, unsaved entity holds 0 here until this key
    	/// or ExerciseType is set.
    	/// </summary>
    	[global::Mindscape.LightSpeed.ColumnAttribute("EXERCISE_TYPE_ID")]
    	private int _exerciseTypeId;
    	/// <summary>
    	/// Like ExerciseTypeId, this int key defaults to 0 on a new entity and can never hold null.
    	/// </summary>
    	[global::Mindscape.LightSpeed.ColumnAttribute("UTILITY_ID")]
    	private int _utilityId;

    	#endregion
    	
    	#region Extensibility Method Definitions
    	
    	
    	
    	#endregion
    	
    	#region Reverse Associations
    	
    	/// <summary>
    	/// The attribute names Ttx, the property on PritavikTtxCcs that points back to this entity,
    	/// and the child's foreign key ties its rows to this collection. Each collection below
    	/// follows the same pattern with its own child type.
    	/// </summary>
    	[global::Mindscape.LightSpeed.ReverseAssociationAttribute("Ttx")]
    	private readonly global::Mindscape.LightSpeed.EntityCollection<PritavikTtxCcs> _pritavikTtxCcs = new global::Mindscape.LightSpeed.EntityCollection<PritavikTtxCcs>();
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public global::Mindscape.LightSpeed.EntityCollection<PritavikTtxCcs> PritavikTtxCcses
    	{
    		get
    		{
    			// Get goes through the base Entity so LightSpeed can load the child rows on
    			// demand. It then returns the same collection instance that the readonly field
    			// holds.
    			return this.Get(_pritavikTtxCcs);
    		}
    	}
    	
    	[global::Mindscape.LightSpeed.ReverseAssociationAttribute("Ttx")]
    	private readonly global::Mindscape.LightSpeed.EntityCollection<PritavikTtxCm> _pritavikTtxCms = new global::Mindscape.LightSpeed.EntityCollection<PritavikTtxCm>();
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public global::Mindscape.LightSpeed.EntityCollection<PritavikTtxCm> PritavikTtxCms
    	{
    		get
    		{
    			return this.Get(_pritavikTtxCms);
    		}
    	}
    	
    	[global::Mindscape.LightSpeed.ReverseAssociationAttribute("Ttx")]
    	private readonly global::Mindscape.LightSpeed.EntityCollection<PritavikTtxContaminantClass> _pritavikTtxContaminantClasses = new global::Mindscape.LightSpeed.EntityCollection<PritavikTtxContaminantClass>();
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public global::Mindscape.LightSpeed.EntityCollection<PritavikTtxContaminantClass> PritavikTtxContaminantClasses
    	{
    		get
    		{
    			return this.Get(_pritavikTtxContaminantClasses);
    		}
    	}
    	
    	[global::Mindscape.LightSpeed.ReverseAssociationAttribute("Ttx")]
    	private readonly global::Mindscape.LightSpeed.EntityCollection<PritavikTtxEsm> _pritavikTtxEsms = new global::Mindscape.LightSpeed.EntityCollection<PritavikTtxEsm>();
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public global::Mindscape.LightSpeed.EntityCollection<PritavikTtxEsm> PritavikTtxEsms
    	{
    		get
    		{
    			return this.Get(_pritavikTtxEsms);
    		}
    	}
    	
    	/// <summary>
    	/// These link rows are the source for the PritavikObjectives through association further
    	/// down.
    	/// </summary>
    	[global::Mindscape.LightSpeed.ReverseAssociationAttribute("Ttx")]
    	private readonly global::Mindscape.LightSpeed.EntityCollection<PritavikTtxObjective> _pritavikTtxObjectives = new global::Mindscape.LightSpeed.EntityCollection<PritavikTtxObjective>();
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public global::Mindscape.LightSpeed.EntityCollection<PritavikTtxObjective> PritavikTtxObjectives
    	{
    		get
    		{
    			return this.Get(_pritavikTtxObjectives);
    		}
    	}
    	
    	[global::Mindscape.LightSpeed.ReverseAssociationAttribute("Ttx")]
    	private readonly global::Mindscape.LightSpeed.EntityCollection<PritavikTtxSc> _pritavikTtxScs = new global::Mindscape.LightSpeed.EntityCollection<PritavikTtxSc>();
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public global::Mindscape.LightSpeed.EntityCollection<PritavikTtxSc> PritavikTtxScs
    	{
    		get
    		{
    			return this.Get(_pritavikTtxScs);
    		}
    	}
    	
    	/// <summary>
    	/// This collection backs PritavikPhsTtxEventDetectionSystems below, which reaches
    	/// PritavikPhsTtxEventDetectionSystem entities through these link rows.
    	/// </summary>
    	[global::Mindscape.LightSpeed.ReverseAssociationAttribute("Ttx")]
    	private readonly global::Mindscape.LightSpeed.EntityCollection<PritavikTtxPhsEventDetectionSystem> _pritavikTtxPhsEventDetectionSystems = new global::Mindscape.LightSpeed.EntityCollection<PritavikTtxPhsEventDetectionSystem>();
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public global::Mindscape.LightSpeed.EntityCollection<PritavikTtxPhsEventDetectionSystem> PritavikTtxPhsEventDetectionSystems
    	{
    		get
    		{
    			return this.Get(_pritavikTtxPhsEventDetectionSystems);
    		}
    	}
    	
    	/// <summary>
    	/// This collection backs PritavikResponsePlans below, which reaches PritavikResponsePlan
    	/// entities through these link rows.
    	/// </summary>
    	[global::Mindscape.LightSpeed.ReverseAssociationAttribute("Ttx")]
    	private readonly global::Mindscape.LightSpeed.EntityCollection<PritavikTtxResponsePlan> _pritavikTtxResponsePlans = new global::Mindscape.LightSpeed.EntityCollection<PritavikTtxResponsePlan>();
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public global::Mindscape.LightSpeed.EntityCollection<PritavikTtxResponsePlan> PritavikTtxResponsePlans
    	{
    		get
    		{
    			return this.Get(_pritavikTtxResponsePlans);
    		}
    	}
    	
    	[global::Mindscape.LightSpeed.ReverseAssociationAttribute("Ttx")]
    	private readonly global::Mindscape.LightSpeed.EntityCollection<PritavikTtxParticipant> _pritavikTtxParticipants = new global::Mindscape.LightSpeed.EntityCollection<PritavikTtxParticipant>();
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public global::Mindscape.LightSpeed.EntityCollection<PritavikTtxParticipant> PritavikTtxParticipants
    	{
    		get
    		{
    			return this.Get(_pritavikTtxParticipants);
    		}
    	}
    	
    	[global::Mindscape.LightSpeed.ReverseAssociationAttribute("Ttx")]
    	private readonly global::Mindscape.LightSpeed.EntityCollection<PritavikTtxResponsePartner> _pritavikTtxResponsePartners = new global::Mindscape.LightSpeed.EntityCollection<PritavikTtxResponsePartner>();
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public global::Mindscape.LightSpeed.EntityCollection<PritavikTtxResponsePartner> PritavikTtxResponsePartners
    	{
    		get
    		{
    			return this.Get(_pritavikTtxResponsePartners);
    		}
    	}
    	
    	[global::Mindscape.LightSpeed.ReverseAssociationAttribute("Ttx")]
    	private readonly global::Mindscape.LightSpeed.EntityCollection<PritavikTtxPhs> _pritavikTtxPhs = new global::Mindscape.LightSpeed.EntityCollection<PritavikTtxPhs>();
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public global::Mindscape.LightSpeed.EntityCollection<PritavikTtxPhs> PritavikTtxPhses
    	{
    		get
    		{
    			return this.Get(_pritavikTtxPhs);
    		}
    	}
    	
    	[global::Mindscape.LightSpeed.ReverseAssociationAttribute("Ttx")]
    	private readonly global::Mindscape.LightSpeed.EntityCollection<PritavikTtxLaboratory> _pritavikTtxLaboratories = new global::Mindscape.LightSpeed.EntityCollection<PritavikTtxLaboratory>();
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public global::Mindscape.LightSpeed.EntityCollection<PritavikTtxLaboratory> PritavikTtxLaboratories
    	{
    		get
    		{
    			return this.Get(_pritavikTtxLaboratories);
    		}
    	}
    	
    	/// <summary>
    	/// This collection backs PritavikTtxActivities. The separate lab-activity collection that
    	/// follows backs PritavikTtxActivities2.
    	/// </summary>
    	[global::Mindscape.LightSpeed.ReverseAssociationAttribute("Ttx")]
    	private readonly global::Mindscape.LightSpeed.EntityCollection<PritavikTtxScActivity> _pritavikTtxScActivities = new global::Mindscape.LightSpeed.EntityCollection<PritavikTtxScActivity>();
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public global::Mindscape.LightSpeed.EntityCollection<PritavikTtxScActivity> PritavikTtxScActivities
    	{
    		get
    		{
    			return this.Get(_pritavikTtxScActivities);
    		}
    	}
    	
    	/// <summary>
    	/// This is the link collection behind PritavikTtxActivities2. Its rows are distinct from
    	/// those in _pritavikTtxScActivities even though both lead to PritavikTtxActivity.
    	/// </summary>
    	[global::Mindscape.LightSpeed.ReverseAssociationAttribute("Ttx")]
    	private readonly global::Mindscape.LightSpeed.EntityCollection<PritavikTtxScLabActivity> _pritavikTtxScLabActivities = new global::Mindscape.LightSpeed.EntityCollection<PritavikTtxScLabActivity>();
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public global::Mindscape.LightSpeed.EntityCollection<PritavikTtxScLabActivity> PritavikTtxScLabActivities
    	{
    		get
    		{
    			return this.Get(_pritavikTtxScLabActivities);
    		}
    	}
    	
    	[global::Mindscape.LightSpeed.ReverseAssociationAttribute("Ttx")]
    	private readonly global::Mindscape.LightSpeed.EntityCollection<PritavikTtxWqm> _pritavikTtxWqms = new global::Mindscape.LightSpeed.EntityCollection<PritavikTtxWqm>();
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public global::Mindscape.LightSpeed.EntityCollection<PritavikTtxWqm> PritavikTtxWqms
    	{
    		get
    		{
    			return this.Get(_pritavikTtxWqms);
    		}
    	}
    	
    	
    	/// <summary>
    	/// Pairs with the PritavikTtxes collection on PritavikExerciseType. ExerciseTypeId holds the foreign
    	/// key for this same link.
    	/// </summary>
    	[global::Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikTtxes")]
    	private readonly global::Mindscape.LightSpeed.EntityHolder<global::FenteVo.Source.Models.PritavikExerciseType> _exerciseType = new global::Mindscape.LightSpeed.EntityHolder<global::FenteVo.Source.Models.PritavikExerciseType>();
    	/// <summary>
    	/// The holder field is readonly, so only the entity it contains changes and never the
    	/// holder itself.
    	/// </summary>
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public global::FenteVo.Source.Models.PritavikExerciseType ExerciseType
    	{
    		get
    		{
    			// Get lets LightSpeed supply the related PritavikExerciseType, which may be loaded
    			// on first read. This getter does not read ExerciseTypeId.
    			return this.Get(_exerciseType);
    		}
    		set
    		{
    			// Writing through Set rather than touching the holder directly lets LightSpeed
    			// record the association change.
    			this.Set(_exerciseType, value);
    		}
    	}
    	
    	/// <summary>
    	/// Pairs with the PritavikTtxes collection on PritavikUtility. UtilityId holds the foreign key for
    	/// this same link.
    	/// </summary>
    	[global::Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikTtxes")]
    	private readonly global::Mindscape.LightSpeed.EntityHolder<global::FenteVo.Source.Models.PritavikUtility> _utility = new global::Mindscape.LightSpeed.EntityHolder<global::FenteVo.Source.Models.PritavikUtility>();
    	/// <summary>
    	/// This works like ExerciseType: the holder links to the PritavikUtility parent, and reads
    	/// and writes go through the base Get and Set.
    	/// </summary>
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public global::FenteVo.Source.Models.PritavikUtility Utility
    	{
    		get
    		{
    			return this.Get(_utility);
    		}
    		set
    		{
    			this.Set(_utility, value);
    		}
    	}
    	#endregion
    	
    	#region Through Associations
    	/// <summary>
    	/// Created lazily, on first use, over the _pritavikTtxObjectives link entities. Adding to or
    	/// removing from it works through those link rows.
    	/// </summary>
    	private global::Mindscape.LightSpeed.ThroughAssociation<PritavikTtxObjective, PritavikObjective> _pritavikObjectives;
    	/// <summary>
    	/// The collection of PritavikObjective objects.
    	/// </summary>
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public global::Mindscape.LightSpeed.ThroughAssociation<PritavikTtxObjective, PritavikObjective> PritavikObjectives
    	{
    		get
    		{
    			// The null test means the wrapper is built once per entity instance and then
    			// reused. Later calls skip construction and only pass through Get.
    			if (_pritavikObjectives == null)
    			{
    				// The wrapper takes the link collection field, so it sees the same
    				// PritavikTtxObjective rows as PritavikTtxObjectives.
    				_pritavikObjectives = new global::Mindscape.LightSpeed.ThroughAssociation<PritavikTtxObjective, PritavikObjective>(_pritavikTtxObjectives);
    			}
    			// Get wraps the return so LightSpeed can load the underlying link rows before the
    			// caller reads the targets.
    			return Get(_pritavikObjectives);
    		}
    	}
    	/// <summary>
    	/// This field is created lazily over _pritavikTtxPhsEventDetectionSystems, in the same way
    	/// as _pritavikObjectives, and stays null until its property is first read.
    	/// </summary>
    	private global::Mindscape.LightSpeed.ThroughAssociation<PritavikTtxPhsEventDetectionSystem, PritavikPhsTtxEventDetectionSystem> _pritavikPhsTtxEventDetectionSystems;
    	/// <summary>
    	/// The collection of PritavikPhsTtxEventDetectionSystem objects.
    	/// </summary>
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public global::Mindscape.LightSpeed.ThroughAssociation<PritavikTtxPhsEventDetectionSystem, PritavikPhsTtxEventDetectionSystem> PritavikPhsTtxEventDetectionSystems
    	{
    		get
    		{
    			if (_pritavikPhsTtxEventDetectionSystems == null)
    			{
    				// The wrapper is built from the link collection field rather than the
    				// PritavikTtxPhsEventDetectionSystems property, so constructing it does not
    				// itself call Get on the links.
    				_pritavikPhsTtxEventDetectionSystems = new global::Mindscape.LightSpeed.ThroughAssociation<PritavikTtxPhsEventDetectionSystem, PritavikPhsTtxEventDetectionSystem>(_pritavikTtxPhsEventDetectionSystems);
    			}
    			return Get(_pritavikPhsTtxEventDetectionSystems);
    		}
    	}
    	/// <summary>
    	/// This field is created lazily over _pritavikTtxResponsePlans and is null until
    	/// PritavikResponsePlans is first read.
    	/// </summary>
    	private global::Mindscape.LightSpeed.ThroughAssociation<PritavikTtxResponsePlan, PritavikResponsePlan> _pritavikResponsePlans;
    	/// <summary>
    	/// The collection of PritavikResponsePlan objects.
    	/// </summary>
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public global::Mindscape.LightSpeed.ThroughAssociation<PritavikTtxResponsePlan, PritavikResponsePlan> PritavikResponsePlans
    	{
    		get
    		{
    			if (_pritavikResponsePlans == null)
    			{
    				// The wrapper shares the link collection instance with
    				// PritavikTtxResponsePlans, so both properties show the same underlying link
    				// rows.
    				_pritavikResponsePlans = new global::Mindscape.LightSpeed.ThroughAssociation<PritavikTtxResponsePlan, PritavikResponsePlan>(_pritavikTtxResponsePlans);
    			}
    			return Get(_pritavikResponsePlans);
    		}
    	}
    	/// <summary>
    	/// Both this association and PritavikTtxActivities2 reach PritavikTtxActivity, but through different
    	/// link tables. The suffix 2 only keeps the two property names apart.
    	/// </summary>
    	private global::Mindscape.LightSpeed.ThroughAssociation<PritavikTtxScActivity, PritavikTtxActivity> _pritavikTtxActivities;
    	/// <summary>
    	/// The collection of PritavikTtxActivity objects.
    	/// </summary>
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public global::Mindscape.LightSpeed.ThroughAssociation<PritavikTtxScActivity, PritavikTtxActivity> PritavikTtxActivities
    	{
    		get
    		{
    			if (_pritavikTtxActivities == null)
    			{
    				// This uses _pritavikTtxScActivities. Pointing it at the lab-activity
    				// collection would make this property and PritavikTtxActivities2 return the
    				// same rows.
    				_pritavikTtxActivities = new global::Mindscape.LightSpeed.ThroughAssociation<PritavikTtxScActivity, PritavikTtxActivity>(_pritavikTtxScActivities);
    			}
    			return Get(_pritavikTtxActivities);
    		}
    	}
    	/// <summary>
    	/// This wrapper is separate from _pritavikTtxActivities, so the two properties never share
    	/// an instance even though both yield PritavikTtxActivity entities.
    	/// </summary>
    	private global::Mindscape.LightSpeed.ThroughAssociation<PritavikTtxScLabActivity, PritavikTtxActivity> _pritavikTtxActivities2;
    	/// <summary>
    	/// The collection of PritavikTtxActivity objects.
    	/// </summary>
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public global::Mindscape.LightSpeed.ThroughAssociation<PritavikTtxScLabActivity, PritavikTtxActivity> PritavikTtxActivities2
    	{
    		get
    		{
    			if (_pritavikTtxActivities2 == null)
    			{
    				// Built on the lab-activity link collection, not on _pritavikTtxScActivities.
    				_pritavikTtxActivities2 = new global::Mindscape.LightSpeed.ThroughAssociation<PritavikTtxScLabActivity, PritavikTtxActivity>(_pritavikTtxScLabActivities);
    			}
    			// Like the other through associations, the result returns through Get so the link
    			// rows can be loaded first.
    			return Get(_pritavikTtxActivities2);
    		}
    	}
    	#endregion
    	
    	#region Properties
    	
    	/// <summary>
    	/// Name of the <see cref="Title"/> property.
    	/// </summary>
    	public const string TitleField = "Title";
    	
    	/// <summary>
    	/// Gets or sets the value of the Title property.
    	/// </summary>
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public string Title
    	{
    		// The constant TitleField is the name passed with each read and write, so it must stay
    		// in step with the property name it describes.
    		get { return Get(ref _title, TitleField); }
    		// Set records the change for LightSpeed. The length and presence rules on _title are
    		// checked when the entity is validated, not in this setter.
    		set { Set(ref _title, value, TitleField); }
    	}
    	
    	/// <summary>
    	/// Name of the <see cref="TtxStep"/> property.
    	/// </summary>
    	public const string TtxStepField = "TtxStep";
    	
    	/// <summary>
    	/// Gets or sets the value of the TTX_STEP field.
    	/// </summary>
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public global::System.Nullable<short> TtxStep
    	{
    		// Assigning null clears the step. The accessor itself does no range check beyond what
    		// short allows.
    		get { return Get(ref _ttxStep, TtxStepField); }
    		set { Set(ref _ttxStep, value, TtxStepField); }
    	}
    	
    	/// <summary>
    	/// Name of the <see cref="TtxProgress"/> property.
    	/// </summary>
    	public const string TtxProgressField = "TtxProgress";
    	
    	/// <summary>
    	/// Gets or sets the value of the TTX_PROGRESS field.
    	/// </summary>
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public global::System.Nullable<float> TtxProgress
    	{
    		// Progress is stored exactly as given, with no scaling or clamping in the accessor.
    		get { return Get(ref _ttxProgress, TtxProgressField); }
    		set { Set(ref _ttxProgress, value, TtxProgressField); }
    	}
    	
    	/// <summary>
    	/// Name of the <see cref="TtxDate"/> property.
    	/// </summary>
    	public const string TtxDateField = "TtxDate";
    	
    	/// <summary>
    	/// Gets or sets the value of the TTX_DATE field.
    	/// </summary>
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public global::System.Nullable<global::System.DateTime> TtxDate
    	{
    		// The date and time are kept as set, because OnValidating does not normalize this
    		// value.
    		get { return Get(ref _ttxDate, TtxDateField); }
    		set { Set(ref _ttxDate, value, TtxDateField); }
    	}
    	
    	/// <summary>
    	/// Name of the <see cref="TtxStartTime"/> property.
    	/// </summary>
    	public const string TtxStartTimeField = "TtxStartTime";
    	
    	/// <summary>
    	/// Gets or sets the value of the TTX_START_TIME field.
    	/// </summary>
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public global::System.Nullable<global::System.DateTime> TtxStartTime
    	{
    		// The getter returns whatever was last set, with its original date. The 1900 date
    		// appears only after OnValidating has rewritten the value.
    		get { return Get(ref _ttxStartTime, TtxStartTimeField); }
    		set { Set(ref _ttxStartTime, value, TtxStartTimeField); }
    	}
    	
    	/// <summary>
    	/// Name of the <see cref="TtxEndTime"/> property.
    	/// </summary>
    	public const string TtxEndTimeField = "TtxEndTime";
    	
    	/// <summary>
    	/// Gets or sets the value of the TTX_END_TIME field.
    	/// </summary>
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public global::System.Nullable<global::System.DateTime> TtxEndTime
    	{
    		// This behaves like TtxStartTime. No code here keeps the end time after the start
    		// time, and after normalization the two compare only by time of day.
    		get { return Get(ref _ttxEndTime, TtxEndTimeField); }
    		set { Set(ref _ttxEndTime, value, TtxEndTimeField); }
    	}
    	
    	/// <summary>
    	/// Name of the <see cref="TtxDateNotification"/> property.
    	/// </summary>
    	public const string TtxDateNotificationField = "TtxDateNotification";
    	
    	/// <summary>
    	/// Gets or sets the value of the TTX_DATE_NOTIFICATION field.
    	/// </summary>
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public global::System.Nullable<global::System.DateTime> TtxDateNotification
    	{
    		// The notification date is stored whole, with its date part, because validation does
    		// not rewrite it.
    		get { return Get(ref _ttxDateNotification, TtxDateNotificationField); }
    		set { Set(ref _ttxDateNotification, value, TtxDateNotificationField); }
    	}
    	
    	/// <summary>
    	/// Name of the <see cref="TtxDateReminder"/> property.
    	/// </summary>
    	public const string TtxDateReminderField = "TtxDateReminder";
    	
    	/// <summary>
    	/// Gets or sets the value of the TTX_DATE_REMINDER field.
    	/// </summary>
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public global::System.Nullable<global::System.DateTime> TtxDateReminder
    	{
    		// The reminder date is also stored whole, and no code here orders it against
    		// TtxDateNotification or TtxDate.
    		get { return Get(ref _ttxDateReminder, TtxDateReminderField); }
    		set { Set(ref _ttxDateReminder, value, TtxDateReminderField); }
    	}
    	
    	/// <summary>
    	/// Name of the <see cref="IsComponentSelected"/> property.
    	/// </summary>
    	public const string IsComponentSelectedField = "IsComponentSelected";
    	
    	/// <summary>
    	/// Gets or sets the value of the IS_COMPONENT_SELECTED field.
    	/// </summary>
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public global::System.Nullable<bool> IsComponentSelected
    	{
    		// Null, true and false all pass through unchanged.
    		get { return Get(ref _isComponentSelected, IsComponentSelectedField); }
    		set { Set(ref _isComponentSelected, value, IsComponentSelectedField); }
    	}
    	
    	/// <summary>
    	/// Name of the <see cref="ExerciseTypeId"/> property.
    	/// </summary>
    	public const string ExerciseTypeIdField = "ExerciseTypeId";
    	
    	/// <summary>
    	/// Gets or sets the value of the EXERCISE_TYPE_ID field.
    	/// </summary>
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public int ExerciseTypeId
    	{
    		// Setting this key and setting ExerciseType are separate paths; this accessor changes
    		// only the int field.
    		get { return Get(ref _exerciseTypeId, ExerciseTypeIdField); }
    		set { Set(ref _exerciseTypeId, value, ExerciseTypeIdField); }
    	}
    	
    	/// <summary>
    	/// Name of the <see cref="UtilityId"/> property.
    	/// </summary>
    	public const string UtilityIdField = "UtilityId";
    	
    	/// <summary>
    	/// Gets or sets the value of the UTILITY_ID field.
    	/// </summary>
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public int UtilityId
    	{
    		// This accessor likewise changes only the int field, and the Utility holder is not
    		// touched here.
    		get { return Get(ref _utilityId, UtilityIdField); }
    		set { Set(ref _utilityId, value, UtilityIdField); }
    	}
    	
		#endregion
    	
        #region Methods
        /// <summary>
        /// Called when the entity is being validated.
        /// </summary>
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
        	#region NullConverters
            // Null times are left null and skip the rewrite.
            if (this.TtxStartTime != null)
            {
                // The value is rebuilt on 1900-01-01 from its Hour, Minute and Second. For
                // example, any day at 14:30:45.250 becomes 1900-01-01 14:30:45, which drops the
                // date and the milliseconds. The new DateTime has Kind Unspecified whatever Kind
                // the original had.
                this.TtxStartTime = new DateTime(1900,1,1,this.TtxStartTime.Value.Hour,this.TtxStartTime.Value.Minute,this.TtxStartTime.Value.Second);
            }
            // The end time is normalized in the same way, independently of the start time, so
            // either can be null while the other is rewritten.
            if (this.TtxEndTime != null)
            {
                // For example, 09:05:00 on any day becomes 1900-01-01 09:05:00. An end just after
                // midnight now sorts before a late-evening start, because the date no longer
                // counts.
                this.TtxEndTime = new DateTime(1900,1,1,this.TtxEndTime.Value.Hour,this.TtxEndTime.Value.Minute,this.TtxEndTime.Value.Second);
            }
             #endregion
    		// This call comes after both rewrites, so whatever LightSpeed checks in its own
    		// validation sees the normalized times.
    		base.OnValidating(e); // pass the call on to LightSpeed
        }
        
        #endregion
    }
}
