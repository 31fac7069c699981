/*
 * A checkable lookup entry: Id and Code are plain auto-properties with no change call, while the
 * Name and IsChecked setters store the value and call NotifyPropertyChanged with the property name
 * on every assignment.
 */
using FenteVo.Source.UI;

namespace FenteVo.Modules.FunctionalFullScale.Models
{
    public class LookUpModel : BaseViewModel
    {
        private string _name;
        private bool _isChecked;

        public int Id { get; set; }

        public string Code { get; set; }

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                NotifyPropertyChanged("Name");
            }
        }

        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                _isChecked = value;
                NotifyPropertyChanged("IsChecked");
            }
        }
    }
}
