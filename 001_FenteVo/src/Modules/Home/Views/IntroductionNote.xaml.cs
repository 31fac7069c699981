/*
 * Shows the introduction note page, with a new IntroductionNoteHelper as its binding source.
 */
using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.Home.Helpers;
using FenteVo.Source.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Home.Views
{
    public partial class IntroductionNote : UserControl
    {
        public IntroductionNote()
        {
            InitializeComponent();
            DataContext = new IntroductionNoteHelper();
        }
    }
}
