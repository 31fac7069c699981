/*
 * Holds the PHS exercise state a tabletop screen binds to: a current record and a list of records,
 * both created at construction, plus detail records and selected toxidromes that start null until
 * assigned. PhsTtx and PhsTtxs notify only when the new value differs by !=, while PhsDetails and
 * SelectedToxidromes notify on every set, including null.
 */
namespace FenteVo.Modules.TableTops.Models
{
    using Source.Models;
    using Source.UI;
    using System.Collections.ObjectModel;

    public class PhsTtxModel : TtxModel
    {
        public PhsTtxModel()
        {

        }

        PritavikTtxPhs phsTtx = new PritavikTtxPhs();
        public PritavikTtxPhs PhsTtx
        {
            get
            {
                return phsTtx;
            }
            set
            {
                if (phsTtx != value)
                {
                    phsTtx = value;
                    NotifyPropertyChanged("PhsTtx");
                }
            }
        }


        ObservableCollection<PritavikTtxPhs> phsTtxs = new ObservableCollection<PritavikTtxPhs>();
        public ObservableCollection<PritavikTtxPhs> PhsTtxs
        {
            get
            {
                return phsTtxs;
            }
            set
            {
                if (phsTtxs != value)
                {
                    phsTtxs = value;
                    NotifyPropertyChanged("PhsTtxs");
                }
            }
        }


        /// <summary>
        /// Nothing here creates this list, so a reader must expect null until a caller assigns one.
        /// </summary>
        ObservableCollection<PritavikTtxPhsDetail> phsDetails;
        public ObservableCollection<PritavikTtxPhsDetail> PhsDetails
        {
            get
            {
                return phsDetails;
            }
            set
            {

                phsDetails = value;
                NotifyPropertyChanged("PhsDetails");

            }
        }

        /// <summary>
        /// Backs SelectedToxidromes; assigning null clears the selection and still notifies.
        /// </summary>
        ObservableCollection<PritavikPhsToxidrome> selectedToxidrome;

        public ObservableCollection<PritavikPhsToxidrome> SelectedToxidromes
        {
            get
            {
                return selectedToxidrome;
            }
            set
            {
                selectedToxidrome = value;
                NotifyPropertyChanged("SelectedToxidromes");
            }
        }
    }
}
