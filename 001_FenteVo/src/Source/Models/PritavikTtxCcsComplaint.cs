using System;

namespace FenteVo.Source.Models
{
    /// <summary>
    /// Represents a row in the PRITAVIK_TTX_CCS_COMPLAINT table.
    /// </summary>
    [global::System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
    [global::System.ComponentModel.DataObjectAttribute()]
    [global::Mindscape.LightSpeed.TableAttribute("PRITAVIK_TTX_CCS_COMPLAINT", IdColumnName="TTX_CCS_COMPLAINT_ID")]
    public class PritavikTtxCcsComplaint : global::Mindscape.LightSpeed.Entity<int>
    {
    	#region Fields
    	/// <summary>
    	/// Complaint text may be empty or absent, up to 4000 characters; no presence rule is set.
    	/// </summary>
    	[global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 4000)]
    	private string _complaint;
    	[global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 500)]
    	private string _location;
    	/// <summary>
    	/// A non-nullable short, so it defaults to 0 when not set.
    	/// </summary>
    	private short _number;
    	private global::System.Nullable<global::System.DateTime> _time;
    	[global::Mindscape.LightSpeed.ColumnAttribute("TTX_CCS_ID")]
    	private int _ttxCcsId;
    	#endregion
    	
    	#region Extensibility Method Definitions
    	
    	
    	
    	#endregion
    	
    	#region Reverse Associations
    	
    	
    	/// <summary>
    	/// Pairs with the PritavikTtxCcsComplaints collection on PritavikTtxCcs. TtxCcsId stores the foreign
    	/// key for it.
    	/// </summary>
    	[global::Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikTtxCcsComplaints")]
    	private readonly global::Mindscape.LightSpeed.EntityHolder<PritavikTtxCcs> _ttxCcs = new global::Mindscape.LightSpeed.EntityHolder<PritavikTtxCcs>();
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public PritavikTtxCcs TtxCcs
    	{
    		get
    		{
    			return this.Get(_ttxCcs);
    		}
    		set
    		{
    			this.Set(_ttxCcs, value);
    		}
    	}
    	#endregion
    	
    	#region Through Associations
    	#endregion
    	
    	#region Properties
    	
    	/// <summary>
    	/// Name of the <see cref="Number"/> property.
    	/// </summary>
    	public const string NumberField = "Number";
    	
    	/// <summary>
    	/// Gets or sets the value of the NUMBER field.
    	/// </summary>
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public short Number
    	{
    		get { return Get(ref _number, NumberField); }
    		set { Set(ref _number, value, NumberField); }
    	}
    	
    	/// <summary>
    	/// Name of the <see cref="Complaint"/> property.
    	/// </summary>
    	public const string ComplaintField = "Complaint";
    	
    	/// <summary>
    	/// Gets or sets the value of the COMPLAINT field.
    	/// </summary>
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public string Complaint
    	{
    		get { return Get(ref _complaint, ComplaintField); }
    		set { Set(ref _complaint, value, ComplaintField); }
    	}
    	
    	/// <summary>
    	/// Name of the <see cref="Location"/> property.
    	/// </summary>
    	public const string LocationField = "Location";
    	
    	/// <summary>
    	/// Gets or sets the value of the LOCATION field.
    	/// </summary>
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public string Location
    	{
    		get { return Get(ref _location, LocationField); }
    		set { Set(ref _location, value, LocationField); }
    	}
    	
    	/// <summary>
    	/// Name of the <see cref="Time"/> property.
    	/// </summary>
    	public const string TimeField = "Time";
    	
    	/// <summary>
    	/// Gets or sets the value of the TIME field.
    	/// </summary>
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public global::System.Nullable<global::System.DateTime> Time
    	{
    		get { return Get(ref _time, TimeField); }
    		set { Set(ref _time, value, TimeField); }
    	}
    	
    	/// <summary>
    	/// Name of the <see cref="TtxCcsId"/> property.
    	/// </summary>
    	public const string TtxCcsIdField = "TtxCcsId";
    	
    	/// <summary>
    	/// Gets or sets the value of the TTX_CCS_ID field.
    	/// </summary>
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public int TtxCcsId
    	{
    		get { return Get(ref _ttxCcsId, TtxCcsIdField); }
    		set { Set(ref _ttxCcsId, value, TtxCcsIdField); }
    	}
    	
		#endregion
    	
        #region Methods
        /// <summary>
        /// Called when the entity is being validated.
        /// </summary>
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
        	#region NullConverters
            if (this.Time != null)
            {
                // Keeps only the time of day on the fixed date 1 January 1900, for example
                // 09:05:30 on any day becomes 1900-01-01 09:05:30. Sub-second parts are lost. A
                // null time is left unchanged.
                this.Time = new DateTime(1900,1,1,this.Time.Value.Hour,this.Time.Value.Minute,this.Time.Value.Second);
            }
             #endregion
    		// Normalising first means LightSpeed validates and saves the rewritten time, not the
    		// raw one.
    		base.OnValidating(e); // pass the call on to LightSpeed
        }
        
        #endregion
    }
}
