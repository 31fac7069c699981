using Mindscape.LightSpeed;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using Mindscape.LightSpeed.Validation;

namespace FenteVo.Source.Models
{
    [Serializable]
[GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    [DataObject]
    [Table("PRITAVIK_PHS_TTX_EVENT_DETECTION_SYSTEM", IdColumnName = "PHS_TTX_EVENT_DETECTION_SYSTEM_ID")]
    public class PritavikPhsTtxEventDetectionSystem : Entity<System.Int32>
    {
        public PritavikPhsTtxEventDetectionSystem()
        {
        }
        
        #region Custom Properties

        [Transient]
        private bool enabled = true;
        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                this.enabled = value;
                OnPropertyChanged("Enabled");
            }
        }
        #endregion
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

        [Transient]
        private string description;
        public string Description
        {
            get
            {
                this.description = this.EventDetectionSystem + " (" + this.Abbreviation + ")";
                return this.description;
            }
            set
            {
                this.description = value;
                OnPropertyChanged(DescriptionField);
            }
        }
        #endregion


        #region Associations

        [DebuggerNonUserCode]
        public EntityCollection<PritavikPhsTtxToxidromeEventDetection> PritavikPhsTtxToxidromeEventDetections
        {
            get
            {
                return this.Get(this._pritavikPhsTtxToxidromeEventDetections);
            }
        }
        [ReverseAssociation("PhsTtxEventDetectionSystem")]
        private readonly EntityCollection<PritavikPhsTtxToxidromeEventDetection> _pritavikPhsTtxToxidromeEventDetections = new EntityCollection<PritavikPhsTtxToxidromeEventDetection>();
        [DebuggerNonUserCode]
        public EntityCollection<PritavikTtxPhsDetail> PritavikTtxPhsDetails
        {
            get
            {
                return this.Get(this._pritavikTtxPhsDetails);
            }
        }
        [ReverseAssociation("PhsTtxEventDetectionSystem")]
        private readonly EntityCollection<PritavikTtxPhsDetail> _pritavikTtxPhsDetails = new EntityCollection<PritavikTtxPhsDetail>();
        [DebuggerNonUserCode]
        public EntityCollection<PritavikTtxPhsEventDetectionSystem> PritavikTtxPhsEventDetectionSystems
        {
            get
            {
                return this.Get(this._pritavikTtxPhsEventDetectionSystems);
            }
        }
        [ReverseAssociation("PhsTtxEventDetectionSystem")]
        private readonly EntityCollection<PritavikTtxPhsEventDetectionSystem> _pritavikTtxPhsEventDetectionSystems = new EntityCollection<PritavikTtxPhsEventDetectionSystem>();
        [DebuggerNonUserCode]
        public ThroughAssociation<PritavikPhsTtxToxidromeEventDetection, PritavikPhsToxidrome> PritavikPhsToxidromes
        {
            get
            {
                if (this._pritavikPhsToxidromes == null)
                {
                    this._pritavikPhsToxidromes = new ThroughAssociation<PritavikPhsTtxToxidromeEventDetection, PritavikPhsToxidrome>( this._pritavikPhsTtxToxidromeEventDetections);
                }
                return this.Get<PritavikPhsTtxToxidromeEventDetection,PritavikPhsToxidrome>(this._pritavikPhsToxidromes);
            }
        }
        private ThroughAssociation<PritavikPhsTtxToxidromeEventDetection, PritavikPhsToxidrome> _pritavikPhsToxidromes;
        [DebuggerNonUserCode]
        public ThroughAssociation<PritavikTtxPhsEventDetectionSystem, PritavikTtx> PritavikTtxes
        {
            get
            {
                if (this._pritavikTtxes == null)
                {
                    this._pritavikTtxes = new ThroughAssociation<PritavikTtxPhsEventDetectionSystem, PritavikTtx>( this._pritavikTtxPhsEventDetectionSystems);
                }
                return this.Get<PritavikTtxPhsEventDetectionSystem,PritavikTtx>(this._pritavikTtxes);
            }
        }
        private ThroughAssociation<PritavikTtxPhsEventDetectionSystem, PritavikTtx> _pritavikTtxes;
        #endregion

        #region Properties

        [ValidateLength(0, 3)]
        private System.String _abbreviation;
        [DebuggerNonUserCode]
        public System.String Abbreviation
        {
            get
            {
                return this.Get(ref this._abbreviation, AbbreviationField);
            }
            set
            {
                this.Set(ref this._abbreviation, value, AbbreviationField);
            }
        }
        [Column("EVENT_DETECTION_SYSTEM")]
        [ValidateLength(0, 100)]
        private System.String _eventDetectionSystem;
        [DebuggerNonUserCode]
        public System.String EventDetectionSystem
        {
            get
            {
                return this.Get(ref this._eventDetectionSystem, EventDetectionSystemField);
            }
            set
            {
                this.Set(ref this._eventDetectionSystem, value, EventDetectionSystemField);
            }
        }
        [Column("IS_USER_DEFINED")]
        private System.Boolean _isUserDefined;
        [DebuggerNonUserCode]
        public System.Boolean IsUserDefined
        {
            get
            {
                return this.Get(ref this._isUserDefined, IsUserDefinedField);
            }
            set
            {
                this.Set(ref this._isUserDefined, value, IsUserDefinedField);
            }
        }

        #endregion

        #region Query Helpers



        public const string IsCheckedField = "IsChecked";

        public const string DescriptionField = "Description";
        /// <summary>
        /// Use for constructing query predicates with the Abbreviation property
        /// </summary>
        public const string AbbreviationField = "Abbreviation";
        /// <summary>
        /// Use for constructing query predicates with the EventDetectionSystem property
        /// </summary>
        public const string EventDetectionSystemField = "EventDetectionSystem";
        /// <summary>
        /// Use for constructing query predicates with the IsUserDefined property
        /// </summary>
        public const string IsUserDefinedField = "IsUserDefined";
        
        #endregion
    }
}
