/*
 * Maps one row of PRITAVIK_FFS_LABORATORY onto a LightSpeed entity keyed by FFS_LABORATORY_ID. Two
 * required int keys link the parent PritavikFfs and a PritavikLaboratory through EntityHolders
 * paired with them by name. Two text fields carry validation limits of 100 and 500 characters.
 * Each property reads and writes through the base class's Get and Set, so LightSpeed tracks each
 * change for the next save.
 */
namespace FenteVo.Source.Models
{
    using System;
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Linq;
    
    /// <summary>
    /// Entity stored in PRITAVIK_FFS_LABORATORY. It links a PritavikFfs to one laboratory and adds an
    /// optional location and free-text entry.
    /// </summary>
    [global::System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
    [global::System.ComponentModel.DataObject()]
    [global::Mindscape.LightSpeed.Table("PRITAVIK_FFS_LABORATORY", IdColumnName="FFS_LABORATORY_ID")]
    public class PritavikFfsLaboratory : global::Mindscape.LightSpeed.Entity<int>
    {
        
        /// <summary>
        /// Unlike the other fields, this one has no Column attribute, so its column name comes from
        /// LightSpeed's default mapping of the field name. Renaming _location would therefore
        /// change the column it maps to.
        /// </summary>
        [global::Mindscape.LightSpeed.Validation.ValidateLength(0, 100)]
        private string _location;
        public const string LocationField = "Location";
        /// <summary>
        /// The limit here is 500 characters, five times that of Location. For example, a
        /// 450-character entry passes on this field but would fail validation on Location.
        /// </summary>
        [global::Mindscape.LightSpeed.Column("LABORATORY_OTHER")]
        [global::Mindscape.LightSpeed.Validation.ValidateLength(0, 500)]
        private string _laboratoryOther;
        public const string LaboratoryOtherField = "LaboratoryOther";
        /// <summary>
        /// Both keys are non-nullable ints, so a laboratory row with no laboratory cannot be
        /// expressed. Each key is 0 until it is set.
        /// </summary>
        [global::Mindscape.LightSpeed.Column("FFS_ID")]
        private int _ffsId;
        public const string FfsIdField = "FfsId";
        [global::Mindscape.LightSpeed.Column("LABORATORY_ID")]
        private int _laboratoryId;
        public const string LaboratoryIdField = "LaboratoryId";
        [ReverseAssociation("PritavikFfsLaboratories")]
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
        /// The reverse collection is PritavikFfsLaboratories on PritavikLaboratory. The name must match that
        /// member exactly.
        /// </summary>
        [ReverseAssociation("PritavikFfsLaboratories")]
        private readonly global::Mindscape.LightSpeed.EntityHolder<PritavikLaboratory> _laboratory = new global::Mindscape.LightSpeed.EntityHolder<PritavikLaboratory>();
        
        /// <summary>
        /// Reading returns the linked PritavikLaboratory, loading it when needed. Assigning one
        /// writes its ID into _laboratoryId.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public PritavikLaboratory Laboratory
        {
            get
            {
                return this.Get(this._laboratory);
            }
            set
            {
                this.Set(this._laboratory, value);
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
        public string LaboratoryOther
        {
            get
            {
                return this.Get(ref this._laboratoryOther, "LaboratoryOther");
            }
            set
            {
                this.Set(ref this._laboratoryOther, value, "LaboratoryOther");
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
        
        /// <summary>
        /// Setting the key directly relinks this row to another laboratory by ID without loading
        /// it. Nothing here checks that the ID exists.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public int LaboratoryId
        {
            get
            {
                return this.Get(ref this._laboratoryId, "LaboratoryId");
            }
            set
            {
                this.Set(ref this._laboratoryId, value, "LaboratoryId");
            }
        }
    }
}
