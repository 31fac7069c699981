/*
 * Holds the ESM exercise records a tabletop screen binds to: a list and one current record, both
 * created empty at construction so neither starts null.
 */
namespace FenteVo.Modules.TableTops.Models
{
    using System.Collections.ObjectModel;
    using Source.Models;
    using Source.UI;    



    public class EsmTtxModel : TtxModel
    {
        public EsmTtxModel()
        {
            
        }

         PritavikTtxEsm esmTtx = new PritavikTtxEsm();
        public ObservableCollection<PritavikTtxEsm> EsmTtxs
        {
            get
            {
                return esmTtxs;
            }
            set
            {
                // Raises the notification only when the new value differs by !=; for an
                // ObservableCollection that means a different instance, so reassigning the same
                // list stays silent.
                if (esmTtxs != value)
                {
                    esmTtxs = value;
                    NotifyPropertyChanged("EsmTtxs");
                }
            }
        }

        ObservableCollection<PritavikTtxEsm> esmTtxs = new ObservableCollection<PritavikTtxEsm>();

        public PritavikTtxEsm EsmTtx
        {
            get 
            {
                return esmTtx;
            }
            set
            {
                if (esmTtx != value)
                {
                    esmTtx = value;
                    NotifyPropertyChanged("EsmTtx");
                }
            }
        }
        
    }
}
