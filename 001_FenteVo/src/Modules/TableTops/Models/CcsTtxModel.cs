/*
 * Holds the state a CCS tabletop-exercise screen binds to: a list of CCS exercise records with a
 * current record and a detail record, plus the available and selected aesthetic qualities and a
 * free-text other quality. Each public property reads and writes a private auto-property of the
 * same name in lower camel case. On every set it calls the inherited NotifyPropertyChanged with
 * its own name, even when the value is null or unchanged.
 */
namespace FenteVo.Modules.TableTops.Models
{
    using Source.Models;
    using DocumentFormat.OpenXml.Spreadsheet;
    using System.Collections.ObjectModel;

    public class CcsTtxModel : TtxModel
    {
        public CcsTtxModel()
        {

        }

        /// <summary>
        /// Members without an access modifier are private, so these auto-properties serve only as
        /// backing stores; writing them directly skips the change notification the public
        /// properties raise.
        /// </summary>
        ObservableCollection<PritavikTtxCcs> ccsTtxs { get; set; }
        PritavikTtxCcs ccsTtx { get; set; }
        PritavikTtxCcs ccsTtxDetail { get; set; }

        string otherAestheticQuality { get; set; }

        ObservableCollection<PritavikAestheticQuality> aestheticQualities { get; set; }
        ObservableCollection<PritavikAestheticQuality> selectedAestheticQualities { get; set; }



        public ObservableCollection<PritavikAestheticQuality> AestheticQualities
        {
            get { return aestheticQualities; }
            set
            {
                aestheticQualities = value;
                NotifyPropertyChanged("AestheticQualities");
            }
        }

        public ObservableCollection<PritavikAestheticQuality> SelectedAestheticQualities
        {
            get { return selectedAestheticQualities; }
            set
            {
                selectedAestheticQualities = value;
                NotifyPropertyChanged("SelectedAestheticQualities");
            }
        }

        public string OtherAestheticQuality
        {
            get
            {
                return otherAestheticQuality;
            }
            set
            {
                otherAestheticQuality = value;
                NotifyPropertyChanged("OtherAestheticQuality");
            }
        }

        public ObservableCollection<PritavikTtxCcs> CcsTtxs
        {
            get
            {
                return ccsTtxs;
            }
            set
            {
                ccsTtxs = value;
                NotifyPropertyChanged("CcsTtxs");
            }
        }

        public PritavikTtxCcs CcsTtx
        {
            get
            {
                return ccsTtx;
            }
            set
            {
                ccsTtx = value;
                NotifyPropertyChanged("CcsTtx");
            }
        }
        /// <summary>
        /// Kept separate from CcsTtx, so assigning one never changes or notifies the other.
        /// </summary>
        public PritavikTtxCcs CcsTtxDetail
        {
            get
            {
                return ccsTtxDetail;
            }
            set
            {
                ccsTtxDetail = value;
                NotifyPropertyChanged("CcsTtxDetail");
            }
        }



    }
}
