namespace FenteVo.Source.Constants
{
    /// <summary>
    /// This is the ApplicationConstants class.
    /// </summary>
    public static class ApplicationConstants
    {
        /// <summary>
        /// This is the AppDataDbFolderName constant.
        /// </summary>
        public const string AppDataDbFolderName = "ElroNix";

        /// <summary>
        /// This is the DatabaseFileName constant.
        /// </summary>
        public const string DatabaseFileName = "CWSDB";

        /// <summary>
        /// This is the DataDirectoryName constant.
        /// </summary>
        public const string DataDirectoryName = "DataDirectory";

        /// <summary>
        /// This is the LocalAppDataFolderName constant.
        /// </summary>
        public const string LocalAppDataFolderName = "App_Data";
    }
}
