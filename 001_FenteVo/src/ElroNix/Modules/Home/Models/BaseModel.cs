using FenteVo.Source.UI;

namespace ElroNix.Modules.Home.Models
{
    /// <summary>
    /// Base of the training module's models: a view model that knows which screen it backs.
    /// </summary>
    public abstract class BaseModel : BaseViewModel
    {
        protected BaseModel(PritavikScreen screen)
        {
            Screen = screen;
        }

        public PritavikScreen Screen { get; private set; }
    }
}
