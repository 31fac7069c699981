/*
 * Maps a PRITAVIK_FACILITY_TYPE row to a LightSpeed entity with a required name and several
 * read-only back-collections. Each collection is filled through the FacilityType association on
 * one dependent entity. A many-to-many view of drills is built lazily over the
 * PritavikScDrillFacilityType link collection, so it reads the same link rows that
 * PritavikScDrillFacilityTypes exposes.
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
	/// Lookup entity keyed by FACILITY_TYPE_ID; every collection below has only a getter and is
	/// maintained from the dependent side.
	/// </summary>
	[global::System.Serializable, global::System.CodeDom.Compiler.GeneratedCode("LightSpeedModelGenerator", "1.0.0.0"), global::System.ComponentModel.DataObject]
	[Table("PRITAVIK_FACILITY_TYPE", IdColumnName="FACILITY_TYPE_ID")]
	public class PritavikFacilityType : Entity<Int32>
	{
	    #region Fields and properties

		public const string NameField = "Name";
 
		[DebuggerNonUserCode]
		public string Name
		{
			get { return Get(ref this._name, PritavikFacilityType.NameField); }
			set { Set(ref this._name, value, PritavikFacilityType.NameField); }
		}
        
        /// <summary>
        /// Unlike the other columns in these entities, this field has no ColumnAttribute, so its
        /// column comes from LightSpeed's default mapping of the field. Validation fails when the
        /// name is missing or longer than 100 characters.
        /// </summary>
        [global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100), global::Mindscape.LightSpeed.Validation.ValidatePresenceAttribute] private string _name;


 
		[DebuggerNonUserCode]
		public EntityCollection<PritavikEsmDrill> PritavikEsmDrills
		{
			get { return Get(this._pritavikEsmDrills); }
		}
        
        /// <summary>
        /// The reverse name FacilityType must match the holder property on PritavikEsmDrill; the
        /// other collections below follow the same rule.
        /// </summary>
        [global::Mindscape.LightSpeed.ReverseAssociationAttribute("FacilityType")] private readonly EntityCollection<PritavikEsmDrill> _pritavikEsmDrills = new EntityCollection<PritavikEsmDrill>();


 
		[DebuggerNonUserCode]
		public EntityCollection<PritavikFfsEsmDetail> PritavikFfsEsmDetails
		{
			get { return Get(this._pritavikFfsEsmDetails); }
		}
        
        [global::Mindscape.LightSpeed.ReverseAssociationAttribute("FacilityType")] private readonly EntityCollection<PritavikFfsEsmDetail> _pritavikFfsEsmDetails = new EntityCollection<PritavikFfsEsmDetail>();


 
		[DebuggerNonUserCode]
		public EntityCollection<PritavikScDrillDetail> PritavikScDrillDetails
		{
			get { return Get(this._pritavikScDrillDetails); }
		}
        
        [global::Mindscape.LightSpeed.ReverseAssociationAttribute("FacilityType")] private readonly EntityCollection<PritavikScDrillDetail> _pritavikScDrillDetails = new EntityCollection<PritavikScDrillDetail>();


 
		[DebuggerNonUserCode]
		public EntityCollection<PritavikScDrillFacilityType> PritavikScDrillFacilityTypes
		{
			get { return Get(this._pritavikScDrillFacilityTypes); }
		}
        
        [global::Mindscape.LightSpeed.ReverseAssociationAttribute("FacilityType")] private readonly EntityCollection<PritavikScDrillFacilityType> _pritavikScDrillFacilityTypes = new EntityCollection<PritavikScDrillFacilityType>();


 
		[DebuggerNonUserCode]
		public EntityCollection<PritavikTtxCmEsmDetail> PritavikTtxCmEsmDetails
		{
			get { return Get(this._pritavikTtxCmEsmDetails); }
		}
        
        [global::Mindscape.LightSpeed.ReverseAssociationAttribute("FacilityType")] private readonly EntityCollection<PritavikTtxCmEsmDetail> _pritavikTtxCmEsmDetails = new EntityCollection<PritavikTtxCmEsmDetail>();


 
		[DebuggerNonUserCode]
		public EntityCollection<PritavikTtxEsm> PritavikTtxEsms
		{
			get { return Get(this._pritavikTtxEsms); }
		}
        
        [global::Mindscape.LightSpeed.ReverseAssociationAttribute("FacilityType")] private readonly EntityCollection<PritavikTtxEsm> _pritavikTtxEsms = new EntityCollection<PritavikTtxEsm>();


 
		[DebuggerNonUserCode]
		public EntityCollection<PritavikTtxSc> PritavikTtxScs
		{
			get { return Get(this._pritavikTtxScs); }
		}
        
        [global::Mindscape.LightSpeed.ReverseAssociationAttribute("FacilityType")] private readonly EntityCollection<PritavikTtxSc> _pritavikTtxScs = new EntityCollection<PritavikTtxSc>();

		#region ManyToManyCollection.tt generated code

	    /// <summary>
	    /// Many-to-many view of drills reached through the PritavikScDrillFacilityType link rows.
	    /// </summary>
	    [DebuggerNonUserCode]
	    public ThroughAssociation<PritavikScDrillFacilityType, PritavikDrill> PritavikDrills
	    {
	        get
	        {
	            // Built on first access, which is why the field is not readonly; later calls reuse
	            // the same instance.
	            if (_pritavikDrills == null)
	            {
	                // Wraps the link collection, so adding or removing PritavikScDrillFacilityType
	                // rows changes which drills this view returns.
	                _pritavikDrills = new ThroughAssociation<PritavikScDrillFacilityType, PritavikDrill>(this._pritavikScDrillFacilityTypes);
	            }
	            return Get(_pritavikDrills);
	        }
	    }
	    
	    private ThroughAssociation<PritavikScDrillFacilityType, PritavikDrill> _pritavikDrills;
		#endregion

	    #endregion
	}
}
