/*
 * Resolves the application's folder under the roaming application data folder, copies files into
 * it, and points the AppDomain's DataDirectory at it so connection strings using DataDirectory
 * resolve there. InitializeDataDirectory performs that setup; the copy helpers expect the target
 * folder to exist.
 */
using System;
using System.IO;

namespace FenteVo.Source.Utilities
{
    public static class FunctionLibrary
    {
        public static bool CheckIfFileExistsInAppDataFolder(string fileName, string appChildFolder = "")
        {
            return true;
        }

        public static void CopyOrOverwriteFileInAppDataFolder(string sourceFilePath, string appChildFolder = "")
        {
            // The file keeps its name; an existing copy is deleted first because File.Copy without
            // overwrite fails on an existing target.
            var targetFilePath = Path.Combine(GetAppDataFolder(appChildFolder), Path.GetFileName(sourceFilePath));
            if (File.Exists(targetFilePath))
            {
                File.Delete(targetFilePath);
            }
            File.Copy(sourceFilePath, targetFilePath);
        }

        public static void CopyFileToAppDataFolderIfNotExists(string sourceFilePath, string appChildFolder = "")
        {
            var targetFilePath = Path.Combine(GetAppDataFolder(appChildFolder), Path.GetFileName(sourceFilePath));
            // Copies when the target is missing or the source was written more recently;
            // File.Delete on a missing file does nothing, so a first copy also works.
            if (!File.Exists(targetFilePath) || File.GetLastWriteTime(sourceFilePath) > File.GetLastWriteTime(targetFilePath))
            {
                File.Delete(targetFilePath);
                File.Copy(sourceFilePath, targetFilePath);
            }
        }

        /// <summary>
        /// Gets the application's folder under the roaming application data folder,
        /// optionally combined with a child folder
        /// </summary>
        /// <param name="appChildFolder"></param>
        /// <returns></returns>
        public static string GetAppDataFolder(string appChildFolder = "")
        {
            // With child folder "Docs" the result is the roaming folder, then the fixed
            // application folder name, then Docs; nothing is created here.
            var folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            if (String.IsNullOrEmpty(appChildFolder))
                appChildFolder = "ElroNix";
            else
                appChildFolder = Path.Combine("ElroNix", appChildFolder);
        
            folder = Path.Combine(folder, appChildFolder);
            return folder;
        }

        #region App Folder Management for Sdf files

        public static void SetDataDirectoryInCurrentDomain()
        {
            var strAppDataFolder = FunctionLibrary.GetAppDataFolder();
            AppDomain.CurrentDomain.SetData("DataDirectory", strAppDataFolder);           
        }

        public static void CreateDataDirectory()
        {
            var strAppDataFolder = FunctionLibrary.GetAppDataFolder();

            // Only the base folder is created, not any child folders the copy helpers use.
            if (!Directory.Exists(strAppDataFolder))
            {
                Directory.CreateDirectory(strAppDataFolder);
            }
        }

        public static void InitializeDataDirectory()
        {
            SetDataDirectoryInCurrentDomain();
            CreateDataDirectory();
        }

        public static string GetDatabaseSourceLocation()
        {
            // Resolved against the process's current directory, which need not be the executable's
            // folder.
            return Path.Combine(Environment.CurrentDirectory, "CWSDB.sdf");
        }
        #endregion
    }
}
