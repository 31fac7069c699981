/*
 * Maps PRITAVIK_FFS_SC_EVIDENCE rows, each with a required code and name, to a LightSpeed entity.
 * A list of PritavikFfsSceDetail children refers back to each row. It also carries an IsChecked
 * flag that is not stored, for selection in a UI or list. Changes to the flag go out through a
 * private PropertyChange event and through the entity's own OnPropertyChanged.
 */
namespace FenteVo.Source.Models
{
    using System;
    using System.ComponentModel;
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Linq;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
    [global::Mindscape.LightSpeed.TableAttribute("PRITAVIK_FFS_SC_EVIDENCE", IdColumnName="FFS_SC_EVIDENCE_ID")]
    [Serializable()]
    [global::System.ComponentModel.DataObjectAttribute()]
    public class PritavikFfsScEvidence : global::Mindscape.LightSpeed.Entity<int>, INotifyPropertyChanged
  {
        
        public const string IsCheckedField = "IsChecked";
        
        public const string CodeField = "Code";
        
        public const string NameField = "Name";
        
        /// <summary>
        /// FfsScEvidence is the property on each PritavikFfsSceDetail that points back to this
        /// evidence.
        /// </summary>
        [global::Mindscape.LightSpeed.ReverseAssociationAttribute("FfsScEvidence")]
        private readonly EntityCollection<PritavikFfsSceDetail> _pritavikFfsSceDetails = new EntityCollection<PritavikFfsSceDetail>();
        
        /// <summary>
        /// ValidatePresence makes Code required, and ValidateLength caps it at 500 characters. Both
        /// are checked at validation time.
        /// </summary>
        [global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 500)]
        [global::Mindscape.LightSpeed.Validation.ValidatePresenceAttribute()]
        private string _code;
        
        [global::Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 500)]
        [global::Mindscape.LightSpeed.Validation.ValidatePresenceAttribute()]
        private string _name;

        /// <summary>
        /// Transient, so LightSpeed neither loads nor saves it. The flag resets to false for every
        /// entity read from the store.
        /// </summary>
        [global::Mindscape.LightSpeed.TransientAttribute()]
        private bool isChecked;

        public bool IsChecked
        {
            get
            {
                return this.isChecked;
            }
            // Raises a notification on every assignment, even when the value is unchanged, through
            // both PropertyChanged and PropertyChange.
            set
            {
                isChecked = value;
                NotifyPropertyChanged(IsCheckedField);
            }
        }

        private PropertyChangedEventHandler propertyChange;

        /// <summary>
        /// Custom add and remove accessors make subscribing and unsubscribing lock-free. Each one
        /// builds a new delegate and retries if another thread changed the field in the meantime.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChange
        {
            add
            {
                PropertyChangedEventHandler handler = this.propertyChange;
                PropertyChangedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    PropertyChangedEventHandler handler4 = (PropertyChangedEventHandler)Delegate.Combine(handler2, value);
                    // CompareExchange stores the new delegate only if the field still equals
                    // handler2, and returns whatever it found. A mismatch means a concurrent
                    // change, and the loop reruns on that newer value so neither change is lost.
                    handler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChange, handler4, handler2);
                }
                while (handler != handler2);
            }
            remove
            {
                PropertyChangedEventHandler handler = this.propertyChange;
                PropertyChangedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    PropertyChangedEventHandler handler4 = (PropertyChangedEventHandler)Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChange, handler4, handler2);
                }
                while (handler != handler2);
            }
        }

        private void NotifyPropertyChanged(String info)
        {
            // With no subscribers the delegate field is null, so the call is skipped.
            if (this.propertyChange != null)
            {
                this.propertyChange(this, new PropertyChangedEventArgs(info));
            }
            // Raising PropertyChange alone would miss listeners on the entity's standard
            // notification, so OnPropertyChanged is also called with the same name.
            OnPropertyChanged(info);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public EntityCollection<PritavikFfsSceDetail> PritavikFfsSceDetails
        {
            get
            {
                return this.Get(this._pritavikFfsSceDetails);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public string Code
        {
            get
            {
                return this.Get(ref this._code, "Code");
            }
            set
            {
                this.Set(ref this._code, value, "Code");
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public string Name
        {
            get
            {
                return this.Get(ref this._name, "Name");
            }
            set
            {
                this.Set(ref this._name, value, "Name");
            }
        }
    }
}
