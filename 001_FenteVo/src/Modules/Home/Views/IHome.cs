/*
 * A home view that enables or disables each exercise kind; it extends neither IView nor
 * IDisposable.
 */
namespace FenteVo.Modules.Home.Views
{
    public interface IHome
    {
        void EnableDisableDrills(bool isEnabled);
        void EnableDisableSeminars(bool isEnabled);
        void EnableDisableTableTops(bool isEnabled);
        void EnableDisableWorkshops(bool isEnabled);
        void EnableDisableFullScaleFunctionals(bool isEnabled);
    }
}
