namespace FenteVo.Source.UI
{
    /// <summary>
    /// Marks a view that a helper drives.
    /// </summary>
    public interface IView
    {
    }
}
