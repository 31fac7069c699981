namespace FenteVo.Source.Models
{
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Querying;
    using Mindscape.LightSpeed.Validation;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Threading;
    
    
    /// <summary>
    /// There are no comments for PritavikTtxEvidence in the schema.
    /// </summary>
    [Table("PRITAVIK_TTX_EVIDENCE", IdColumnName="TTX_EVIDENCE_ID")]
    [Serializable()]
    [DataObject()]
    [GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    public class PritavikTtxEvidence : Entity<int>, INotifyPropertyChanged
    {
        public const string IsCheckedField = "IsChecked";
        public const string CodeField = "Code";
        public const string NameField = "Name";
        
        [Transient()]
        private bool isChecked;
        private PropertyChangedEventHandler propertyChangeHandler;        

        /// <summary>
        /// There are no comments for IsChecked in the schema.
        /// </summary>
        public bool IsChecked
        {
            get
            {
                return isChecked;
            }
            set
            {
                isChecked = value;
                NotifyPropertyChanged("IsChecked");
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChange
        {
            add
            {
                PropertyChangedEventHandler current = propertyChangeHandler;
                PropertyChangedEventHandler original;
                do
                {
                    original = current;
                    PropertyChangedEventHandler combined = (PropertyChangedEventHandler)Delegate.Combine(original, value);
                    current = Interlocked.CompareExchange(ref propertyChangeHandler, combined, original);
                }
                while (current != original);
            }
            remove
            {
                PropertyChangedEventHandler current = propertyChangeHandler;
                PropertyChangedEventHandler original;
                do
                {
                    original = current;
                    PropertyChangedEventHandler reduced = (PropertyChangedEventHandler)Delegate.Remove(original, value);
                    current = Interlocked.CompareExchange(ref propertyChangeHandler, reduced, original);
                }
                while (current != original);
            }
        }

        private void NotifyPropertyChanged(string info)
        {
            if (propertyChangeHandler != null){
                propertyChangeHandler(this, new PropertyChangedEventArgs(info));
            }
            OnPropertyChanged(info);
        }
        
        #endregion

        [ValidateLength(0, 500)]
        [ValidatePresence()]
        private string _code;
        
        [ValidateLength(0, 500)]
        [ValidatePresence()]
        private string _name;
        
        [ReverseAssociation("TtxEvidence")]
        private readonly EntityCollection<PritavikTtxCmSceDetail> _pritavikTtxCmSceDetails = new EntityCollection<PritavikTtxCmSceDetail>();
        
        /// <summary>
        /// There are no comments for PritavikTtxCmSceDetails in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
        public EntityCollection<PritavikTtxCmSceDetail> PritavikTtxCmSceDetails
        {
            get
            {
                return this.Get<PritavikTtxCmSceDetail>(this._pritavikTtxCmSceDetails);
            }
        }

        /// <summary>
        /// There are no comments for Code in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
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

        /// <summary>
        /// There are no comments for Name in the schema.
        /// </summary>
        [DebuggerNonUserCode()]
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
