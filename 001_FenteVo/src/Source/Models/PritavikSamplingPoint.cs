namespace FenteVo.Source.Models
{
    using System;
    
    /// <summary>
    /// There is no documentation for this type.
    /// </summary>
    [Mindscape.LightSpeed.TableAttribute("PRITAVIK_SAMPLING_POINT", IdColumnName="SAMPLING_POINT_ID")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
    [Serializable()]
    [System.ComponentModel.DataObjectAttribute()]
    public class PritavikSamplingPoint : Mindscape.LightSpeed.Entity<int>
    {
        
        #region Association Collection Properties
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public Mindscape.LightSpeed.EntityCollection<PritavikFfsSc> PritavikFfsScs
        {
            get
            {
                return this.Get<PritavikFfsSc>(this._pritavikFfsScs);
            }
        }
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public Mindscape.LightSpeed.EntityCollection<PritavikScDrillDetail> PritavikScDrillDetails
        {
            get
            {
                return this.Get<PritavikScDrillDetail>(this._pritavikScDrillDetails);
            }
        }
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public Mindscape.LightSpeed.EntityCollection<PritavikTtxCmScDetail> PritavikTtxCmScDetails
        {
            get
            {
                return this.Get<PritavikTtxCmScDetail>(this._pritavikTtxCmScDetails);
            }
        }
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public Mindscape.LightSpeed.EntityCollection<PritavikTtxSc> PritavikTtxScs
        {
            get
            {
                return this.Get<PritavikTtxSc>(this._pritavikTtxScs);
            }
        }
        #endregion
        
        #region Properties
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        [Mindscape.LightSpeed.Validation.ValidateLengthAttribute(0, 100)]
        [Mindscape.LightSpeed.Validation.ValidatePresenceAttribute()]
        private string _name;
        
        /// <summary>
        /// There is no documentation for this member.
        /// </summary>
        public string Name
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this.Get(ref this._name, NameField);
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                this.Set(ref this._name, value, NameField);
            }
        }
        #endregion
        
        #region Available Fields
        /// <summary>
        /// Identifies the Name field.
        /// </summary>
        public const string NameField = "Name";
        #endregion
        
        #region Foreign Key fields
        #endregion
        
        #region Extended Properties
        #endregion
        
        #region Parents
        #endregion
        
        #region Children
        #endregion
        
        #region Backfields
        #region Reverse Associations
        /// <summary>
        /// Gets the entity collection for the PritavikFfsScs property.
        /// </summary>
        [Mindscape.LightSpeed.ReverseAssociationAttribute("SamplingPoint")]
        private readonly Mindscape.LightSpeed.EntityCollection<PritavikFfsSc> _pritavikFfsScs = new Mindscape.LightSpeed.EntityCollection<PritavikFfsSc>();
        /// <summary>
        /// Gets the entity collection for the PritavikScDrillDetails property.
        /// </summary>
        [Mindscape.LightSpeed.ReverseAssociationAttribute("SamplingPoint")]
        private readonly Mindscape.LightSpeed.EntityCollection<PritavikScDrillDetail> _pritavikScDrillDetails = new Mindscape.LightSpeed.EntityCollection<PritavikScDrillDetail>();
        /// <summary>
        /// Gets the entity collection for the PritavikTtxCmScDetails property.
        /// </summary>
        [Mindscape.LightSpeed.ReverseAssociationAttribute("SamplingPoint")]
        private readonly Mindscape.LightSpeed.EntityCollection<PritavikTtxCmScDetail> _pritavikTtxCmScDetails = new Mindscape.LightSpeed.EntityCollection<PritavikTtxCmScDetail>();
        /// <summary>
        /// Gets the entity collection for the PritavikTtxScs property.
        /// </summary>
        [Mindscape.LightSpeed.ReverseAssociationAttribute("SamplingPoint")]
        private readonly Mindscape.LightSpeed.EntityCollection<PritavikTtxSc> _pritavikTtxScs = new Mindscape.LightSpeed.EntityCollection<PritavikTtxSc>();
        #endregion
        #endregion
    }
}
