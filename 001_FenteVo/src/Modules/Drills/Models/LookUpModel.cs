/*
 * Small bindable lookup item holding an id, a code, a name and a checked flag. Only Name and
 * IsChecked raise change notices, so changes to Id and Code are not announced.
 */
using FenteVo.Source.UI;

namespace FenteVo.Modules.Drills.Models
{
    public class LookUpModel : BaseViewModel
    {
        private string _name;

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

        private bool _isChecked;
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
