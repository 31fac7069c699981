namespace FenteVo.Source.Models
{
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Validation;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <summary>
    /// There are no comments for PritavikUtilityResponsePlan in the schema.
    /// </summary>
    [Table("PRITAVIK_UTILITY_RESPONSE_PLAN", IdColumnName="UTILITY_RESPONSE_PLAN_ID")]
    [Serializable()]
    [DataObject()]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    public class PritavikUtilityResponsePlan : Entity<int>
    {
        public const string UtilityIdField = "UtilityId";
        public const string ResponsePlanIdField = "ResponsePlanId";
        
        [Column("UTILITY_ID")]
        private int _utilityId;
        
        [Column("RESPONSE_PLAN_ID")]
        private int _responsePlanId;
        
        [ReverseAssociation("PritavikUtilityResponsePlans")]
        private readonly EntityHolder<PritavikUtility> _utility = new EntityHolder<PritavikUtility>();
        
        /// <summary>
        /// There are no comments for Utility in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public PritavikUtility Utility
        {
            get
            {
                return this.Get<PritavikUtility>(this._utility);
            }
            set
            {
                this.Set<PritavikUtility>(this._utility, value);
            }
        }
        
        [ReverseAssociation("PritavikUtilityResponsePlans")]
        private readonly EntityHolder<PritavikResponsePlan> _responsePlan = new EntityHolder<PritavikResponsePlan>();
        
        /// <summary>
        /// There are no comments for ResponsePlan in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public PritavikResponsePlan ResponsePlan
        {
            get
            {
                return this.Get<PritavikResponsePlan>(this._responsePlan);
            }
            set
            {
                this.Set<PritavikResponsePlan>(this._responsePlan, value);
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
        
        /// <summary>
        /// There are no comments for ResponsePlanId in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public int ResponsePlanId
        {
            get
            {
                return this.Get(ref this._responsePlanId, "ResponsePlanId");
            }
            set
            {
                this.Set(ref this._responsePlanId, value, "ResponsePlanId");
            }
        }
    }
}
