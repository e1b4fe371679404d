// Stand-in for the company's common library: the settings the fixtures and the SQLite store read.
using System;
using System.IO;

namespace Fenlalio.CommonLibrary.Common
{
    public static class CommonSettings
    {
        public static string ApplicationName = "MDAUnitTests";

        public static string SystemUserCode = "SYSTEM";

        public static string SystemCompanyCode = "SYSTEM";

        /// <summary>
        /// The SQLite file beside the test assembly.
        /// </summary>
        public static string ConnectionString = "Data Source=" + Path.Combine(AppContext.BaseDirectory, "MDAUnitTests.db");

        /// <summary>
        /// The schema script that each business transaction runs before it begins.
        /// </summary>
        public static string SchemaScriptPath = Path.Combine(AppContext.BaseDirectory, "Schema.sql");
    }
}
