/*
 * Window for a full-scale or functional exercise. Each constructor first rejects any other
 * ApplicationModel.ExerciseType, then sets the title from that type, then creates an FfsHelper
 * that serves as the binding source. The two-argument form also passes an ffsId and a step to the
 * helper. Dispose disposes the helper before clearing DataContext.
 */
using System;
using System.Windows.Controls;
using FenteVo.Modules.FunctionalFullScale.Services;
using FenteVo.Modules.FunctionalFullScale.Helpers;
using System.Windows;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.FunctionalFullScale.Views
{
    public class Ffs : Shared.Views.Exercise, IFfs
    {
        FfsHelper helper;

        public Ffs()
        {
            CheckType();
            SetTitle();

            helper = new FfsHelper(this);
            DataContext = helper;
        }

        public Ffs(int ffsId, int step)
        {
            CheckType();
            SetTitle();

            helper = new FfsHelper(this, ffsId, step);
            DataContext = helper;

        }

        void CheckType()
        {
            // This check runs before the helper exists, so an unsupported type throws from the
            // constructor and no helper is ever built.
            if (ApplicationModel.ExerciseType != ExerciseType.FullScale &&
                ApplicationModel.ExerciseType != ExerciseType.Functional)
            {
                throw new Exception("Unsupported type for Full Functional Scale Exercise");
            }
        }

        void SetTitle()
        {
            ExerciseType type = ApplicationModel.ExerciseType;
            SetTitle(ApplicationModel.ExerciseType == ExerciseType.FullScale ? "Full Scale" : 
                (ApplicationModel.ExerciseType == ExerciseType.Functional ? "Functional" : string.Empty));
        }

        public override void Dispose()
        {
            helper.Dispose();
            DataContext = null;
        }
    }
}
