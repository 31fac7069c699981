/*
 * A bindable lookup row: Name and IsChecked notify on every set, while Id and Code are plain
 * auto-properties whose later changes raise no notification.
 */
namespace FenteVo.Modules.TableTops.Models
{
    using Source.UI;
    

    public class LookUpModel : BaseViewModel
    {
        public int Id { get; set; }
        public string Code { get; set; }

        string _name;
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                NotifyPropertyChanged("Name");
            }
        }
        
        /// <summary>
        /// Defaults to false, so each row starts unchecked.
        /// </summary>
        bool _isChecked;
        public bool IsChecked
        {
            get { return _isChecked;  }
            set
            {
                _isChecked = value;
                NotifyPropertyChanged("IsChecked");
            }
        }
    }
}
