/*
 * Bindable holder for one component alert: its id, alert number, type, type id and time. Every
 * property setter except TimeCritical raises PropertyChanged with that property's name, so bound
 * controls refresh. TimeCritical is an auto-property and raises no notification. The full
 * constructor writes the fields directly, so it raises no notifications, and it leaves
 * TtxCmComponentAlertId at 0. The AlertTime setter ignores null: the previous time is kept, but
 * the change notification is still raised.
 */
using System;

using FenteVo.Source.Utilities;

namespace FenteVo.Modules.Shared.Helpers
{
    public class ComponentAlertInfo : ObservableObject
    {
        private int componentDetailId;
        private int ffsComponentAlertId;
        private int ttxCmComponentAlertId;
        private short alertNumber;
        private String alertType;
        /// <summary>
        /// Nullable so a type id can be left unset; the default constructor leaves it null.
        /// </summary>
        private int? alertTypeId;
        private DateTime? alertTime;


        public ComponentAlertInfo()
        {

        }

        /// <summary>
        /// Fills every field except ttxCmComponentAlertId; the non-nullable alertTypeId and
        /// alertTime arguments are stored as their nullable forms.
        /// </summary>
        public ComponentAlertInfo(int componentDetailId, int ffsComponentAlertId, short alertNumber, String alertType, int alertTypeId, DateTime alertTime)
        {
            this.componentDetailId = componentDetailId;
            this.ffsComponentAlertId = ffsComponentAlertId;
            this.alertNumber = alertNumber;
            this.alertType = alertType;
            this.alertTypeId = alertTypeId;
            this.alertTime = alertTime;
        }

        public int ComponentDetailId
        {
            get { return componentDetailId; }
            set
            {
                componentDetailId = value;
                NotifyPropertyChanged("ComponentDetailId");
            }
        }

        public int FfsComponentAlertId
        {
            get { return ffsComponentAlertId; }
            set
            {
                ffsComponentAlertId = value;
                NotifyPropertyChanged("FfsComponentAlertId");
            }
        }

        public int TtxCmComponentAlertId
        {
            get { return ttxCmComponentAlertId; }
            set
            {
                ttxCmComponentAlertId = value;
                NotifyPropertyChanged("TtxCmComponentAlertId");
            }
        }

        public short AlertNumber
        {
            get { return alertNumber; }
            set
            {
                alertNumber = value;
                NotifyPropertyChanged("AlertNumber");
            }
        }

        public String AlertType
        {
            get { return alertType; }
            set
            {
                alertType = value;
                NotifyPropertyChanged("AlertType");
            }
        }

        public int? AlertTypeId
        {
            get { return alertTypeId; }
            set
            {
                alertTypeId = value;
                NotifyPropertyChanged("AlertTypeId");
            }
        }

        /// <summary>
        /// Marks the alert as time critical in the FFS handbook and after-action report.
        /// </summary>
        public bool TimeCritical { get; set; }

        public DateTime? AlertTime
        {
            get { return alertTime; }
            set
            {
                // Null never replaces an existing time. For example, with AlertTime at 10:00,
                // assigning null leaves 10:00 and only raises the notification.
                if (value!=null)
                {
                    alertTime = value;   
                }
                NotifyPropertyChanged("AlertTime");
            }
        }


    }
}
