namespace ElroNix.Modules.Home.Models
{
    /// <summary>
    /// The screens that have a BaseModel.
    /// </summary>
    public enum PritavikScreen
    {
        TrainingModule
    }
}
