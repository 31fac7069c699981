/*
 * Choosing a radio writes the matching IncidentTypes id into PritavikTtxCms[0]. On open, the
 * constructor reads that id back and checks the matching radio. A component-type selection shows
 * or hides the view's other-component field, and a separate command opens a toxidrome table
 * document from the temporary documents folder.
 */
using System;
using System.Windows.Input;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using Mindscape.LightSpeed;
using FenteVo.Source.Utilities;
using System.IO;

namespace FenteVo.Modules.TableTops.Helpers
{
    /// <summary>
    /// Keeps the incident-type radio pair and the "other component" field in step with the first
    /// PritavikTtxCms entry.
    /// </summary>
    public class CmpIdentifyContaminantHelper : BaseViewHelper<ICmpIdentifyContaminant, CmpTtxModel>
    {

        private ICmpTtxService service;
        private bool isAccident;
        private bool isIntentional;

        public bool IsAccident
        {
            get
            {
                return this.isAccident;
            }
            set
            {
                this.isAccident = value;
                this.NotifyPropertyChanged("IsAccident");
                // Only a true value writes to the model: IncidentTypes[0] means accident and
                // IncidentTypes[1] means intentional, so the list needs both entries in that
                // order. Setting false changes neither the stored id nor the other flag.
                if (value)
                {
                    this.Model.Ttx.PritavikTtxCms[0].IncidentTypeId = this.Model.IncidentTypes[0].Id;
                }
            }
        }

        public bool IsIntentional
        {
            get
            {
                return this.isIntentional;
            }
            set
            {
                this.isIntentional = value;
                this.NotifyPropertyChanged("IsIntentional");
                if (value)
                {
                    this.Model.Ttx.PritavikTtxCms[0].IncidentTypeId = this.Model.IncidentTypes[1].Id;
                }
            }
        }

        public ICommand ShowPhsContaminant { get; set; }
        public ICommand SelectComponentType { get; set; }


        public CmpIdentifyContaminantHelper(ICmpIdentifyContaminant view,
            CmpTtxModel model, ICmpTtxService service)
            : base(view, model)
        {
            this.service = service;
            // Dispose removes this subscription, so the model's event no longer holds a reference
            // to the helper once it is disposed.
            this.Model.Ttx.PropertyChanged += this.FfsPropertyChangedHandler;
            this.SetSelectedIncidentType();
            ShowPhsContaminant = new ActionCommand(ShowPhsContaminantTable);
            SelectComponentType = new ActionCommand(HandleSelectComponentType);
            // Applies the stored component type straight away. A nullable id with no value boxes
            // to null, which hides the field.
            HandleSelectComponentType(this.Model.Ttx.PritavikTtxCms[0].ComponentTypeId);
            FfsPropertyChangedHandler(null, null);
        }


        public void SetSelectedIncidentType()
        {
            // An id equal to IncidentTypes[0] checks accident and one equal to IncidentTypes[1]
            // checks intentional. Null or any other id leaves both unchecked. The setters write
            // the same id back, so the model value does not change.
            if (this.Model.Ttx.PritavikTtxCms[0].IncidentTypeId != null
                &&
                 this.Model.IncidentTypes[0].Id == this.Model.Ttx.PritavikTtxCms[0].IncidentTypeId
                &&
                this.Model.Ttx.PritavikTtxCms[0].IncidentTypeId != null)
            {
                this.IsAccident = true;
            }
            else if ((this.Model.Ttx.PritavikTtxCms[0].IncidentTypeId != null)
                &&
                (this.Model.IncidentTypes[1].Id == this.Model.Ttx.PritavikTtxCms[0].IncidentTypeId
                 &&
                 this.Model.Ttx.PritavikTtxCms[0].IncidentTypeId != null))
            {
                this.IsIntentional = true;
            }
        }

        public void ShowPhsContaminantTable(Object parameter)
        {
            // Joins DocumentTempFolder and the fixed relative path with the platform separator. A
            // folder T gives T\Shared\Documents\PHS\PHS_ToxidromeTable.docx on Windows.
            String phsToxidromeTable = String.Format(@"{0}{1}Shared\Documents\PHS\PHS_ToxidromeTable.docx",
                ApplicationModel.DocumentTempFolder, Path.DirectorySeparatorChar);
            DocumentHelper helper = new DocumentHelper();
            helper.OpenDocument(phsToxidromeTable);
        }

        public void HandleSelectComponentType(Object parameter)
        {
            if (parameter != null)
            {
                // The parameter must be a boxed int, or this unboxing cast throws
                // InvalidCastException. Only id 7 shows the other-component field.
                int selection = (int)parameter;
                if (selection == 7)
                {
                    this.View.ShowOtherComponentType();
                }
                else
                {
                    this.View.HideOtherComponentType();
                }
            }
            else
            {
                this.View.HideOtherComponentType();
            }
        }

        #region 3D

        private void FfsPropertyChangedHandler(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }
        #endregion

        public override void Dispose()
        {
            this.Model.Ttx.PropertyChanged -= this.FfsPropertyChangedHandler;
            base.Dispose();
        }
    }
}
