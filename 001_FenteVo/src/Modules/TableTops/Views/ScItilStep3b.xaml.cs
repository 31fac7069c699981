/*
 * Declares the code-behind of a table-top step user control; its constructor runs no code and it
 * adds no members.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using FenteVo.Source.Constants;
using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Views {
    /// <summary>
    /// Interaction logic for ScUtilStep3b.xaml
    /// </summary>
    public partial class ScItilStep3b : UserControl {

        public ScItilStep3b() {
        }

    }

}
