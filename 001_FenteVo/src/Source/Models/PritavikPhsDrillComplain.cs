/*
 * Maps PRITAVIK_PHS_DRILL_COMPLAIN rows to a LightSpeed entity linked to its owning
 * PritavikPhsDrillAlert, with properties read and written through Get and Set. Its one piece of
 * logic is in OnValidating. That step rewrites Time to a fixed date before the base class runs its
 * checks, so only the time of day reaches the store.
 */
namespace FenteVo.Source.Models
{
    using System;
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Linq;
    
    
    /// <summary>
    /// One complaint logged during a public health drill, stored in PRITAVIK_PHS_DRILL_COMPLAIN. It is
    /// owned by one PritavikPhsDrillAlert through PhsDrillAlertId, and only the time of day in Time is
    /// kept.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
    [global::Mindscape.LightSpeed.TableAttribute("PRITAVIK_PHS_DRILL_COMPLAIN", IdColumnName="PHS_DRILL_COMPLAIN_ID")]
    [Serializable()]
    [global::System.ComponentModel.DataObjectAttribute()]
    public class PritavikPhsDrillComplain : global::Mindscape.LightSpeed.Entity<int>
    {
        
        public const string CaseNumberField = "CaseNumber";
        
        public const string SymptomField = "Symptom";
        
        public const string LocationField = "Location";
        
        public const string TimeField = "Time";
        
        public const string PhsDrillAlertIdField = "PhsDrillAlertId";
        
        [global::Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikPhsDrillComplains")]
        private readonly EntityHolder<PritavikPhsDrillAlert> _phsDrillAlert = new EntityHolder<PritavikPhsDrillAlert>();
        
        /// <summary>
        /// Plain short rather than nullable, so a case number is always present and starts at 0.
        /// </summary>
        [global::Mindscape.LightSpeed.ColumnAttribute("CASE_NUMBER")]
        private short _caseNumber;
        
        /// <summary>
        /// Symptom, Location and Time have no ColumnAttribute, so their column names are not fixed
        /// here and come from LightSpeed's default mapping.
        /// </summary>
        [global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 500)]
        private string _symptom;
        
        [global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
        private string _location;
        
        private System.Nullable<System.DateTime> _time;
        
        [global::Mindscape.LightSpeed.ColumnAttribute("PHS_DRILL_ALERT_ID")]
        private int _phsDrillAlertId;
        
        /// <summary>
        /// Normalizes Time first, then lets the base class validate. The base call comes last, so
        /// the length checks see the rewritten value.
        /// </summary>
        protected override void OnValidating(global::System.ComponentModel.CancelEventArgs e)
        {
            if (this.Time.HasValue)
            {
                // The date becomes 1 January 1900, and only hour, minute and second are kept;
                // milliseconds are dropped. For example, 14:35:20.750 on any day becomes
                // 1900-01-01 14:35:20. Writing through the Time setter records the rewrite as a
                // change. A null Time is left as is.
                this.Time = new DateTime(1900, 1, 1, this.Time.Value.Hour, this.Time.Value.Minute, this.Time.Value.Second);
            }

            base.OnValidating(e);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public PritavikPhsDrillAlert PhsDrillAlert
        {
            get
            {
                return this.Get(this._phsDrillAlert);
            }
            set
            {
                this.Set(this._phsDrillAlert, value);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public short CaseNumber
        {
            get
            {
                return this.Get(ref this._caseNumber, "CaseNumber");
            }
            set
            {
                this.Set(ref this._caseNumber, value, "CaseNumber");
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public string Symptom
        {
            get
            {
                return this.Get(ref this._symptom, "Symptom");
            }
            set
            {
                this.Set(ref this._symptom, value, "Symptom");
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public string Location
        {
            get
            {
                return this.Get(ref this._location, "Location");
            }
            set
            {
                this.Set(ref this._location, value, "Location");
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public System.Nullable<System.DateTime> Time
        {
            get
            {
                return this.Get(ref this._time, "Time");
            }
            set
            {
                // Set accepts any date. The 1900 date is applied only in OnValidating, so until
                // then the property can still hold the caller's full date.
                this.Set(ref this._time, value, "Time");
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public int PhsDrillAlertId
        {
            get
            {
                return this.Get(ref this._phsDrillAlertId, "PhsDrillAlertId");
            }
            set
            {
                this.Set(ref this._phsDrillAlertId, value, "PhsDrillAlertId");
            }
        }
    }
}
