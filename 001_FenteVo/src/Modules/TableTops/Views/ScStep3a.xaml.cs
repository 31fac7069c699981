/*
 * Code-behind of a table-top step user control, with an empty constructor and no other members.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Views {
    /// <summary>
    /// Interaction logic for ScStep3a.xaml
    /// </summary>
    public partial class ScStep3a : UserControl {

        public ScStep3a() {
        }

    }

}
