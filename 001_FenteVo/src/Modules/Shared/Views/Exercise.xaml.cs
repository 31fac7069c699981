/*
 * Shared page frame for exercises, with a title, a left panel and a swappable main content area.
 * Subclasses set the title and fill the content, and ReplaceAndDisposeMainContent disposes the
 * outgoing control when it is disposable. The access keys < and > move focus between the left
 * panel and the main content. A static count tracks live instances.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.Shared.Views
{
	public partial class Exercise : IExercise
	{
		/// <summary>
		/// Raised in the constructor and lowered in the finalizer, so it falls only after garbage
		/// collection, not on Dispose.
		/// </summary>
		private static int instanceCount = 0;

		public Exercise()
        {
            this.InitializeComponent();
            instanceCount++;
            AccessKeyManager.AddAccessKeyPressedHandler(mainContent, Grid_AccessKeyPressed);
            AccessKeyManager.AddAccessKeyPressedHandler(DpLeft, Grid_AccessKeyPressed);
            // Registers < for the left panel and > for the main content; Grid_AccessKeyPressed
            // turns either key into a focus move.
            AccessKeyManager.Register(">", mainContent);
            AccessKeyManager.Register("<", DpLeft);
        }

        ~Exercise()
        {
            instanceCount--;
        }

        public void ReplaceMainContent(Control control)
        {
            mainContent.Content = control;
        }

        public void ReplaceAndDisposeMainContent(Control control)
        {
            var oldMainContent = mainContent.Content;
            if (mainContent.Content is IDisposable)
            {
                (oldMainContent as IDisposable).Dispose();
            }
            ReplaceMainContent(control);
        }
        
        /// <summary>
        /// Enables or disables the save, second save, delete and response buttons, found by name
        /// anywhere under the main window; any name that is not found is skipped.
        /// </summary>
        public void ResetSave(bool isViewMode)
        {
            var saveButton = Application.Current.MainWindow.FindChild<Button>("saveBtn");
            if (saveButton != null)
            {
                saveButton.IsEnabled = !isViewMode;
            }
            var saveButton1 = Application.Current.MainWindow.FindChild<Button>("saveBtn2");
            if (saveButton1 != null)
            {
                saveButton1.IsEnabled = !isViewMode;
            }

            var deleteButton = Application.Current.MainWindow.FindChild<Button>("deleteBtn");
            if (deleteButton != null)
            {
                deleteButton.IsEnabled = !isViewMode;
            }

            var responseButton = Application.Current.MainWindow.FindChild<Button>("btnResponse");
            if (responseButton != null)
            {
                responseButton.IsEnabled = !isViewMode;
            }
        }

		public void SetTitle(string title)
		{
			Title.Text = title;
		}

		/// <summary>
		/// Empty by default; subclasses such as CcsDrill and EsmDrill override it to dispose their
		/// helpers.
		/// </summary>
		public virtual void Dispose() 
		{
		}

		public static int InstanceCount
		{
			get{return instanceCount;}
		}

        private void Grid_AccessKeyPressed(object sender, AccessKeyPressedEventArgs e)
        {
            if (e.Key == "<")
            {
                DpLeft.Focus();
            }
            else if (e.Key == ">")
            {
                mainContent.Focus();
            }
        }

        /// <summary>
        /// Tab on an unchecked or indeterminate check box raises a left mouse-down on this page.
        /// </summary>
        private void CheckBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab)
            {
                CheckBox te = sender as CheckBox;
                if (te.IsChecked == false || te.IsChecked == null)
                {
                    RaiseEvent(new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left)
                    {
                        RoutedEvent = Mouse.MouseDownEvent,
                        Source = this
                    }
                    );
                }
            
            }
        }
    }
}
