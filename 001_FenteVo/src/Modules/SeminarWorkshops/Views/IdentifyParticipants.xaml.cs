/*
 * Code-behind for the participants step, with IdentifyParticipantsHelper as the DataContext. The
 * helper receives this view, whose public methods set the role-responsibility text boxes and
 * uncheck the role radio buttons. SetDefaults picks which guidance texts and tabs appear, and
 * which tab is selected, for each Exercise and ExerciseType combination. Deleting a grid row is
 * confirmed by the user and then reported to the helper.
 */
using FenteVo.Modules.SeminarWorkshops.Helpers;
using FenteVo.Modules.SeminarWorkshops.Services;
using FenteVo.Source;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Views {
  public partial class IdentifyParticipants : UserControl, IIdentifyParticipants {
    private IdentifyParticipantsHelper helper;

    public IdentifyParticipants () { }
    public IdentifyParticipants (SwModel model, ISwService service) {
      InitializeComponent ();

      helper = new IdentifyParticipantsHelper (this, model, service);
      DataContext = helper;
    }

    public void RefreshUtilPersonRoleResponsibilities (String roleResp) {
      UtilPersonRoleResponsibility.Text = roleResp;
    }

    public void RefreshRespPartnerAgencyRoleResponsibilities (String roleResp) {
      RespPartnerAgencyRoleResponsibility.Text = roleResp;
    }

    public void SetDefaults (Exercise exercise, ExerciseType type) {
      // Everything starts from a baseline: the responsible-partner tab is shown and every optional
      // text is collapsed. This keeps a call for one type from inheriting what an earlier type
      // turned on.
      respPartnerTab.Visibility = System.Windows.Visibility.Visible;
      cmpText.Visibility = System.Windows.Visibility.Collapsed;
      rpiText1.Visibility = System.Windows.Visibility.Collapsed;
      rpiText2.Visibility = System.Windows.Visibility.Collapsed;
      workshopText.Visibility = System.Windows.Visibility.Collapsed;
      seminarText.Visibility = System.Windows.Visibility.Collapsed;
      tabtext.Visibility = System.Windows.Visibility.Collapsed;

      if (exercise == Exercise.Workshop) {
        workshopText.Visibility = System.Windows.Visibility.Visible;
        seminarText.Visibility = System.Windows.Visibility.Collapsed;

        // For workshops, CmpWorkshop adds cmpText, and RpiWorkshop adds tabtext plus both RPI
        // texts. OsWorkshop and TldWorkshop add only tabtext, and any other workshop type adds
        // nothing.
        if (type == ExerciseType.CmpWorkshop) {
          cmpText.Visibility = System.Windows.Visibility.Visible;
        } else if (type == ExerciseType.RpiWorkshop) {
          tabtext.Visibility = System.Windows.Visibility.Visible;
          rpiText1.Visibility = System.Windows.Visibility.Visible;
          rpiText2.Visibility = System.Windows.Visibility.Visible;
        } else if (type == ExerciseType.OsWorkshop || type == ExerciseType.TldWorkshop) {
          tabtext.Visibility = System.Windows.Visibility.Visible;
        }
      } else if (exercise == Exercise.Seminar) {
        seminarText.Visibility = System.Windows.Visibility.Visible;
        workshopText.Visibility = System.Windows.Visibility.Collapsed;

        // Four seminar types get tabtext, while the ICS and NIMS seminars get only the first RPI
        // text. The outreach seminar selects the second tab (index 1) and hides the utility-person
        // tab.
        if (type == ExerciseType.PritavikOrientationSeminar || type == ExerciseType.CmSeminar || type == ExerciseType.OsSeminar || type == ExerciseType.ScSeminar) {
          tabtext.Visibility = System.Windows.Visibility.Visible;
        } else if (type == ExerciseType.IcsSeminar || type == ExerciseType.NimsSeminar) {
          rpiText1.Visibility = System.Windows.Visibility.Visible;
        } else if (type == ExerciseType.PritavikOutreachSeminar) {
          tabControl.SelectedIndex = 1;
          utilPersonTab.Visibility = System.Windows.Visibility.Collapsed;
        }
      }
    }

    public void ResetRoleSelection () {
      // Unchecks the local, state and federal radio buttons so no level stays selected.
      localRadioBtn.IsChecked = false;
      stateRadioBtn.IsChecked = false;
      federalRadioBtn.IsChecked = false;
    }

    public void ReleaseFocus () { }

    public void Dispose () {
      helper.Dispose ();
      DataContext = null;
    }

    private void DataGrid_PreviewKeyDown (object sender, KeyEventArgs e) {
      if (e.Key == Key.Delete) {
        if (MessageBox.Show ("Are you sure to delete this record?", "", MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK) {
          e.Handled = false;
          // The row is read from SelectedItem before the grid acts on the key. Because Handled
          // stays false, the grid also removes the row itself after the helper is told.
          ParticipantRoleViewModel pevm = (sender as DataGrid).SelectedItem as ParticipantRoleViewModel;
          helper.DeleteClicked (pevm);
        } else {
          e.Handled = true;
        }
      }
    }
  }
}
