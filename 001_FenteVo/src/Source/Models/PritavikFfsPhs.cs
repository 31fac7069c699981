namespace FenteVo.Source.Models
{
    using System;
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Linq;
    
    /// <summary>
    /// Entity stored in PRITAVIK_FFS_PHS. It records how a contaminant was introduced for a parent
    /// PritavikFfs. The method may come from the lookup list or be entered as free text.
    /// </summary>
    [global::System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    [global::System.ComponentModel.DataObject()]
    [global::Mindscape.LightSpeed.Table("PRITAVIK_FFS_PHS", IdColumnName="FFS_PHS_ID")]
    public class PritavikFfsPhs : global::Mindscape.LightSpeed.Entity<int>
    {
        
        /// <summary>
        /// Length rule: null or up to 100 characters. The value is checked when the entity is
        /// validated, before it is saved.
        /// </summary>
        [global::Mindscape.LightSpeed.Column("INTRODUCTION_METHOD_OTHER")]
        [global::Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
        private string _introductionMethodOther;
        public const string IntroductionMethodOtherField = "IntroductionMethodOther";
        [global::Mindscape.LightSpeed.Column("FFS_ID")]
        private int _ffsId;
        public const string FfsIdField = "FfsId";
        /// <summary>
        /// Nullable, so a record may have no chosen method. In that case the IntroductionMethod
        /// association resolves to null.
        /// </summary>
        [global::Mindscape.LightSpeed.Column("INTRODUCTION_METHOD_ID")]
        private global::System.Nullable<int> _introductionMethodId;
        public const string IntroductionMethodIdField = "IntroductionMethodId";
        /// <summary>
        /// The reverse name PritavikFfsPhs is the same as this class's name, but here it refers to the
        /// collection member on PritavikFfs.
        /// </summary>
        [ReverseAssociation("PritavikFfsPhs")]
        private readonly global::Mindscape.LightSpeed.EntityHolder<PritavikFfs> _ffs = new global::Mindscape.LightSpeed.EntityHolder<PritavikFfs>();
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public PritavikFfs Ffs
        {
            get
            {
                return this.Get(this._ffs);
            }
            set
            {
                this.Set(this._ffs, value);
            }
        }
        
        /// <summary>
        /// PritavikIntroductionMethod also serves PritavikFfsEsmDetail through its own reverse collection.
        /// This reverse name must stay different from that one.
        /// </summary>
        [ReverseAssociation("PritavikFfsPhs")]
        private readonly global::Mindscape.LightSpeed.EntityHolder<PritavikIntroductionMethod> _introductionMethod = new global::Mindscape.LightSpeed.EntityHolder<PritavikIntroductionMethod>();
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public PritavikIntroductionMethod IntroductionMethod
        {
            get
            {
                return this.Get(this._introductionMethod);
            }
            set
            {
                this.Set(this._introductionMethod, value);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public string IntroductionMethodOther
        {
            get
            {
                return this.Get(ref this._introductionMethodOther, "IntroductionMethodOther");
            }
            set
            {
                this.Set(ref this._introductionMethodOther, value, "IntroductionMethodOther");
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public int FfsId
        {
            get
            {
                return this.Get(ref this._ffsId, "FfsId");
            }
            set
            {
                this.Set(ref this._ffsId, value, "FfsId");
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public global::System.Nullable<int> IntroductionMethodId
        {
            get
            {
                return this.Get(ref this._introductionMethodId, "IntroductionMethodId");
            }
            set
            {
                this.Set(ref this._introductionMethodId, value, "IntroductionMethodId");
            }
        }
    }
}
