using System;
using System.IO;

namespace FenteVo.Tests
{
    /// <summary>
    /// A fresh copy of the program's database (CWSDB.sdf, made by the build in the test output
    /// folder) in a new temporary folder, set as the AppDomain's "DataDirectory" that the
    /// "dbContext" connection string points at. DataDirectory is process-wide, so test classes
    /// that use it share the <see cref="Collection"/> and do not run in parallel.
    /// </summary>
    public static class TestDatabase
    {
        public const string Collection = "CWSDB";

        public static string Create()
        {
            string folder = Path.Combine(Path.GetTempPath(), "FenteVo.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(AppContext.BaseDirectory, "CWSDB.sdf"), Path.Combine(folder, "CWSDB.sdf"));
            AppDomain.CurrentDomain.SetData("DataDirectory", folder);
            return folder;
        }
    }
}
