using System;
using Mindscape.LightSpeed;
using System.CodeDom.Compiler;
using Mindscape.LightSpeed.Validation;
using System.ComponentModel;
using System.Diagnostics;

namespace FenteVo.Source.Models
{
    [Serializable]
[GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    [DataObject]
    [Table("PRITAVIK_TTX_ACTIVITY", IdColumnName = "TTX_ACTIVITY_ID")]
    public class PritavikTtxActivity : Entity<System.Int32>
    {
        public PritavikTtxActivity()
        {
        }

        #region Transient properties

        [Transient]
        private bool isChecked;
        public bool IsChecked
        {
            get
            {
                return this.isChecked;
            }
            set
            {
                this.isChecked = value;
                OnPropertyChanged(IsCheckedField);
            }
        }
        #endregion

        #region Associations

        [DebuggerNonUserCode]
        public EntityCollection<PritavikTtxScActivity> PritavikTtxScActivities
        {
            get
            {
                return this.Get(this._pritavikTtxScActivities);
            }
        }
        [ReverseAssociation("TtxActivity")]
        private readonly EntityCollection<PritavikTtxScActivity> _pritavikTtxScActivities = new EntityCollection<PritavikTtxScActivity>();
        [DebuggerNonUserCode]
        public EntityCollection<PritavikTtxScLabActivity> PritavikTtxScLabActivities
        {
            get
            {
                return this.Get(this._pritavikTtxScLabActivities);
            }
        }
        [ReverseAssociation("TtxActivity")]
        private readonly EntityCollection<PritavikTtxScLabActivity> _pritavikTtxScLabActivities = new EntityCollection<PritavikTtxScLabActivity>();
        [DebuggerNonUserCode]
        public ThroughAssociation<PritavikTtxScActivity, PritavikTtx> PritavikTtxes
        {
            get
            {
                if (this._pritavikTtxes == null)
                {
                    this._pritavikTtxes = new ThroughAssociation<PritavikTtxScActivity, PritavikTtx>(this._pritavikTtxScActivities);
                }
                return this.Get<PritavikTtxScActivity,PritavikTtx>(this._pritavikTtxes);
            }
        }
        private ThroughAssociation<PritavikTtxScActivity, PritavikTtx> _pritavikTtxes;
        [DebuggerNonUserCode]
        public ThroughAssociation<PritavikTtxScLabActivity, PritavikTtx> PritavikTtxes2
        {
            get
            {
                if (this._pritavikTtxes2 == null)
                {
                    this._pritavikTtxes2 = new ThroughAssociation<PritavikTtxScLabActivity, PritavikTtx>(this._pritavikTtxScLabActivities);
                }
                return this.Get<PritavikTtxScLabActivity,PritavikTtx>(this._pritavikTtxes2);
            }
        }
        private ThroughAssociation<PritavikTtxScLabActivity, PritavikTtx> _pritavikTtxes2;
        #endregion

        #region Properties

        [ValidatePresence]
        [ValidateLength(0, 100)]
        private System.String _title;
        [DebuggerNonUserCode]
        public System.String Title
        {
            get
            {
                return this.Get(ref this._title, TitleField);
            }
            set
            {
                this.Set(ref this._title, value, TitleField);
            }
        }
        [ValidateLength(0, 1000)]
        private System.String _description;
        [DebuggerNonUserCode]
        public System.String Description
        {
            get
            {
                return this.Get(ref this._description, DescriptionField);
            }
            set
            {
                this.Set(ref this._description, value, DescriptionField);
            }
        }
        [Column("IS_LAB_ACTIVITY")]
        private System.Boolean _isLabActivity;
        [DebuggerNonUserCode]
        public System.Boolean IsLabActivity
        {
            get
            {
                return this.Get(ref this._isLabActivity, IsLabActivityField);
            }
            set
            {
                this.Set(ref this._isLabActivity, value, IsLabActivityField);
            }
        }

        #endregion
        #region Query Helpers

        public const string IsCheckedField = "IsChecked";

        /// <summary>
        /// Use for constructing query predicates with the Title property
        /// </summary>
        public const string TitleField = "Title";
        /// <summary>
        /// Use for constructing query predicates with the Description property
        /// </summary>
        public const string DescriptionField = "Description";
        /// <summary>
        /// Use for constructing query predicates with the IsLabActivity property
        /// </summary>
        public const string IsLabActivityField = "IsLabActivity";
        
        #endregion
    }
}
