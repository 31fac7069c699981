/*
 * Maps a PRITAVIK_FFS_CONTAMINANT_CLASS link row to a LightSpeed entity that joins one
 * PritavikContaminant to one PritavikFfs. Each side has a plain int key, read and written through
 * Get and Set with its field-name constant, and an EntityHolder association whose reverse name is
 * PritavikFfsContaminantClasses on the target type. Many-to-many views on either side would be
 * built from these rows.
 */
using System;
using System.Diagnostics;
using FluentValidation;
using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Linq;
using System.ComponentModel;

namespace FenteVo.Source.Models
{
    /// <summary>
    /// Link entity for PRITAVIK_FFS_CONTAMINANT_CLASS: each row joins one PritavikContaminant to one PritavikFfs.
    /// </summary>
    [global::System.Serializable, global::System.CodeDom.Compiler.GeneratedCode("LightSpeedModelGenerator", "1.0.0.0"), global::System.ComponentModel.DataObject, Table ("PRITAVIK_FFS_CONTAMINANT_CLASS", IdColumnName="FFS_CONTAMINANT_CLASS_ID")] 
    public class PritavikFfsContaminantClass : Entity<int>
    {
        #region Fields and properties

        /// <summary>
        /// Both constants match their property names and serve as the keys Get and Set use for
        /// tracking and change events.
        /// </summary>
        public const string ContaminantIdField = "ContaminantId";
        
        public const string FfsIdField = "FfsId";
        

        #region ContaminantId Property

        [DebuggerNonUserCode()]
        public int ContaminantId
        {
            get { return Get<int>(ref this._contaminantId, PritavikFfsContaminantClass.ContaminantIdField); }
            set { Set<int>(ref this._contaminantId, value, PritavikFfsContaminantClass.ContaminantIdField); }
        }
        
        /// <summary>
        /// A plain int, so an unassigned contaminant reads as 0 rather than null; every row is
        /// expected to carry both keys.
        /// </summary>
        [global::Mindscape.LightSpeed.ColumnAttribute("CONTAMINANT_ID")] private int _contaminantId;
        #endregion

        #region Contaminant Property

        [DebuggerNonUserCode()]
        public PritavikContaminant Contaminant
        {
            get { return Get<PritavikContaminant>(this._contaminant); }
            set { Set<PritavikContaminant>(this._contaminant, value); }
        }
        
        /// <summary>
        /// Pairs with the PritavikFfsContaminantClasses collection on PritavikContaminant.
        /// </summary>
        [global::Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikFfsContaminantClasses")] private readonly EntityHolder<PritavikContaminant> _contaminant = new EntityHolder<PritavikContaminant>();
        #endregion

        #region FfsId Property

        [DebuggerNonUserCode()]
        public int FfsId
        {
            get { return Get<int>(ref this._ffsId, PritavikFfsContaminantClass.FfsIdField); }
            set { Set<int>(ref this._ffsId, value, PritavikFfsContaminantClass.FfsIdField); }
        }
        
        /// <summary>
        /// A plain int like ContaminantId, so an unset value reads as 0.
        /// </summary>
        [global::Mindscape.LightSpeed.ColumnAttribute("FFS_ID")] private int _ffsId;
        #endregion

        #region Ffs Property

        [DebuggerNonUserCode()]
        public PritavikFfs Ffs
        {
            get { return Get<PritavikFfs>(this._ffs); }
            set { Set<PritavikFfs>(this._ffs, value); }
        }
        
        /// <summary>
        /// Pairs with the PritavikFfsContaminantClasses collection on PritavikFfs; keep both names in step.
        /// </summary>
        [global::Mindscape.LightSpeed.ReverseAssociationAttribute("PritavikFfsContaminantClasses")] private readonly EntityHolder<PritavikFfs> _ffs = new EntityHolder<PritavikFfs>();
        #endregion

        #endregion
    }
}
