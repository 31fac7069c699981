/*
 * Folder, database file and directory names for the application's data storage.
 */
namespace FenteVo.Source.Constants
{
    public static class ApplicationConstants
    {
        public const string AppDataDbFolderName = "ElroNix";
        public const string DatabaseFileName = "CWSDB";
        public const string DataDirectoryName = "DataDirectory";
        public const string LocalAppDataFolderName = "App_Data";
    }
}
