/*
 * Backs the conducting-exercise view with one command. The constructor hands the view and model to
 * BaseViewHelper, keeps the injected document helper, and wraps HandleActivityChecklist in a
 * BusyActionCommand exposed as ActivityChecklist. Running that command asks the document helper to
 * open the activity checklist.
 */
using System;
using System.Windows.Controls;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Validators;
using FenteVo.Modules.Shared.Views;
using System.Windows.Input;
using Microsoft.Win32;
using FenteVo.Source.Utilities;
using FenteVo.Modules.FunctionalFullScale.Models;

namespace FenteVo.Modules.FunctionalFullScale.Helpers
{
    public class ConductingExerciseHelper : BaseViewHelper<Views.IConductingExercise, FfsModel>
    {
        private IConductingExerciseDocumentHelper docHelper;
        public ConductingExerciseHelper(Views.IConductingExercise view, IConductingExerciseDocumentHelper docHelper, FfsModel model)
            : base(view, model)
        {
            this.docHelper = docHelper;
            ActivityChecklist = new BusyActionCommand(HandleActivityChecklist);
        }
        /// <summary>
        /// The command parameter is ignored, so the same checklist opens whatever the view passes.
        /// </summary>
        public void HandleActivityChecklist(Object parameter)
        {
            docHelper.DisplayActivityChecklist();
        }
        public ICommand ActivityChecklist { set; get; }
    }
}
