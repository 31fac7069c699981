namespace FenteVo.Source.Models
{
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Validation;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <summary>
    /// There are no comments for PritavikResponsePlan in the schema.
    /// </summary>
    [Table("PRITAVIK_RESPONSE_PLAN", IdColumnName="RESPONSE_PLAN_ID")]
    [Serializable()]
    [DataObject()]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    public class PritavikResponsePlan : Entity<int>
    {
        public const string IsCheckedField = "IsChecked";
        public const string PlanTitleField = "PlanTitle";
        public const string PlanDescriptionField = "PlanDescription";
        public const string OrderIdField = "OrderId";
        public const string ParentResponsePlanIdField = "ParentResponsePlanId";
        public const string ResponsePlanTypeIdField = "ResponsePlanTypeId";
        public const string UtilityIdField = "UtilityId";
        
        [Transient()]
        private bool isChecked;
        
        /// <summary>
        /// There are no comments for IsChecked in the schema.
        /// </summary>
        public bool IsChecked
        {
            get
            {
                return this.isChecked;
            }
            set
            {
                this.isChecked = value;
                this.OnPropertyChanged("IsChecked");
            }
        }
        
        [ValidateLength(0, 100)]
        [ValidatePresence()]
        [Column("PLAN_TITLE")]
        private string _planTitle;
        
        [ValidateLength(0, 4000)]
        [Column("PLAN_DESCRIPTION")]
        private string _planDescription;
        
        [Column("ORDER_ID")]
        private System.Nullable<short> _orderId;
        
        [Column("PARENT_RESPONSE_PLAN_ID")]
        private System.Nullable<int> _parentResponsePlanId;
        
        [Column("RESPONSE_PLAN_TYPE_ID")]
        private int _responsePlanTypeId;
        
        [Column("UTILITY_ID")]
        private int _utilityId;
        
        [ReverseAssociation("ParentResponsePlan")]
        private readonly EntityCollection<PritavikResponsePlan> _pritavikResponsePlans = new EntityCollection<PritavikResponsePlan>();
        
        /// <summary>
        /// There are no comments for PritavikResponsePlans in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikResponsePlan> PritavikResponsePlans
        {
            get
            {
                return this.Get<PritavikResponsePlan>(this._pritavikResponsePlans);
            }
        }
        
        [ReverseAssociation("ResponsePlan")]
        private readonly EntityCollection<PritavikDrillResponsePlan> _pritavikDrillResponsePlans = new EntityCollection<PritavikDrillResponsePlan>();
        
        /// <summary>
        /// There are no comments for PritavikDrillResponsePlans in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikDrillResponsePlan> PritavikDrillResponsePlans
        {
            get
            {
                return this.Get<PritavikDrillResponsePlan>(this._pritavikDrillResponsePlans);
            }
        }
        
        [ReverseAssociation("ResponsePlan")]
        private readonly EntityCollection<PritavikFfsResponsePlan> _pritavikFfsResponsePlans = new EntityCollection<PritavikFfsResponsePlan>();
        
        /// <summary>
        /// There are no comments for PritavikFfsResponsePlans in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikFfsResponsePlan> PritavikFfsResponsePlans
        {
            get
            {
                return this.Get<PritavikFfsResponsePlan>(this._pritavikFfsResponsePlans);
            }
        }
        
        [ReverseAssociation("ResponsePlan")]
        private readonly EntityCollection<PritavikTtxResponsePlan> _pritavikTtxResponsePlans = new EntityCollection<PritavikTtxResponsePlan>();
        
        /// <summary>
        /// There are no comments for PritavikTtxResponsePlans in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikTtxResponsePlan> PritavikTtxResponsePlans
        {
            get
            {
                return this.Get<PritavikTtxResponsePlan>(this._pritavikTtxResponsePlans);
            }
        }
        
        [ReverseAssociation("ResponsePlan")]
        private readonly EntityCollection<PritavikUtilityResponsePlan> _pritavikUtilityResponsePlans = new EntityCollection<PritavikUtilityResponsePlan>();
        
        /// <summary>
        /// There are no comments for PritavikUtilityResponsePlans in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikUtilityResponsePlan> PritavikUtilityResponsePlans
        {
            get
            {
                return this.Get<PritavikUtilityResponsePlan>(this._pritavikUtilityResponsePlans);
            }
        }
        
        [ReverseAssociation("PritavikResponsePlans")]
        private readonly EntityHolder<PritavikResponsePlan> _parentResponsePlan = new EntityHolder<PritavikResponsePlan>();
        
        /// <summary>
        /// There are no comments for ParentResponsePlan in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public PritavikResponsePlan ParentResponsePlan
        {
            get
            {
                return this.Get<PritavikResponsePlan>(this._parentResponsePlan);
            }
            set
            {
                this.Set<PritavikResponsePlan>(this._parentResponsePlan, value);
            }
        }
        
        /// <summary>
        /// There are no comments for PlanTitle in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string PlanTitle
        {
            get
            {
                return this.Get(ref this._planTitle, "PlanTitle");
            }
            set
            {
                this.Set(ref this._planTitle, value, "PlanTitle");
            }
        }
        
        /// <summary>
        /// There are no comments for PlanDescription in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public string PlanDescription
        {
            get
            {
                return this.Get(ref this._planDescription, "PlanDescription");
            }
            set
            {
                this.Set(ref this._planDescription, value, "PlanDescription");
            }
        }
        
        /// <summary>
        /// There are no comments for OrderId in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public System.Nullable<short> OrderId
        {
            get
            {
                return this.Get(ref this._orderId, "OrderId");
            }
            set
            {
                this.Set(ref this._orderId, value, "OrderId");
            }
        }
        
        /// <summary>
        /// There are no comments for ParentResponsePlanId in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public System.Nullable<int> ParentResponsePlanId
        {
            get
            {
                return this.Get(ref this._parentResponsePlanId, "ParentResponsePlanId");
            }
            set
            {
                this.Set(ref this._parentResponsePlanId, value, "ParentResponsePlanId");
            }
        }
        
        /// <summary>
        /// There are no comments for ResponsePlanTypeId in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public int ResponsePlanTypeId
        {
            get
            {
                return this.Get(ref this._responsePlanTypeId, "ResponsePlanTypeId");
            }
            set
            {
                this.Set(ref this._responsePlanTypeId, value, "ResponsePlanTypeId");
            }
        }
        
        /// <summary>
        /// There are no comments for UtilityId in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public int UtilityId
        {
            get
            {
                return this.Get(ref this._utilityId, "UtilityId");
            }
            set
            {
                this.Set(ref this._utilityId, value, "UtilityId");
            }
        }
    }
}
