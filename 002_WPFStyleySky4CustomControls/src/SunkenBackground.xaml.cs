/*
 * A user control that draws a sunken background by layering two named borders, LightEdgeBorder and
 * DarkEdgeBorder. A corner radius is copied onto both borders once, when the control loads. A
 * brush change takes a longer route: the dependency property callback raises PropertyChanged, and
 * the control's own handler for that event copies the brush onto the dark border.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace WPFStyley_Sky4.CustomControls
{
    /// <summary>
    /// Interaction logic for SunkenBackground.
    /// </summary>
    public partial class SunkenBackground : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// CornerRadius property 
        /// </summary>
        public CornerRadius WpfsCornerRadius
        {
            get { return (CornerRadius)GetValue(CornerRadius); }
            set
            {
                SetValue(CornerRadius, value);
            }
        }

        /// <summary>
        /// This field is named CornerRadius, so inside this class that name means this key and not
        /// the CornerRadius struct. It has no change callback, so the radius is only applied on
        /// Loaded.
        /// </summary>
        public static readonly DependencyProperty CornerRadius = DependencyProperty.Register("WpfsCornerRadius", typeof(CornerRadius), typeof(SunkenBackground));
        public static readonly DependencyProperty BackgroundBrush = DependencyProperty.Register("WpfsBackgroundBrush", typeof(Brush), typeof(SunkenBackground),
            new PropertyMetadata(null, (d, e) => ((SunkenBackground)d).OnPropertyChanged("WpfsBackgroundBrush")));

        /// <summary>
        /// BackgroundBrush property
        /// </summary>
        public Brush WpfsBackgroundBrush
        {
            get { return (Brush)GetValue(BackgroundBrush); }
            set
            {
                // This compares references, so assigning the same brush instance again does
                // nothing.
                if (GetValue(BackgroundBrush) != value)
                {
                    // the metadata callback raises the event
                    SetValue(BackgroundBrush, value);
                }

            }
        }

        /// <summary>
        /// Constructor. 
        /// </summary>
        public SunkenBackground()
        {
            this.InitializeComponent();
            this.Loaded += new RoutedEventHandler(SunkenBackground_Loaded);

            // The control listens to its own event, and this is the only path that updates
            // DarkEdgeBorder.Background.
            this.PropertyChanged += new PropertyChangedEventHandler(SunkenBackground_PropertyChanged);
        }

        private void SunkenBackground_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "WpfsBackgroundBrush")
            {
                DarkEdgeBorder.Background = WpfsBackgroundBrush;

            }
        }

        private void SunkenBackground_Loaded(object sender, RoutedEventArgs e)
        {
            // The radius is read only here, so setting WpfsCornerRadius after load leaves both
            // borders unchanged.
            LightEdgeBorder.CornerRadius = WpfsCornerRadius;
            DarkEdgeBorder.CornerRadius = WpfsCornerRadius;
        }

        #region event handling

        //declare event
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            // The handler is copied to a local first, so unsubscribing between the null check and
            // the call cannot cause a null invocation.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion
    }
}
