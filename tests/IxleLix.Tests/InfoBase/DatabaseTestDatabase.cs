using System;
using System.Configuration;
using System.Data.EntityClient;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Ixtanix.IxleLix.Domain.InfoBase.Providers.Database;
using Xunit;

namespace IxleLix.Tests.InfoBase
{
    /// <summary>
    /// A new SQLite database of one InfoBase model, made from the schema that the Domain embeds
    /// (e.g. "Providers.sql"); the test fills it with rows of its own.
    /// </summary>
    internal sealed class TestDatabase
    {
        private readonly string mFile = Path.GetTempFileName();

        public TestDatabase(string aModel)
        {
            using (var lReader = new StreamReader(typeof(ProvidersEntities).Assembly.GetManifestResourceStream(aModel + ".sql")))
                Execute(lReader.ReadToEnd());
        }

        /// <summary>
        /// The app.config connection string of a context, pointed at this database. The file is read anew:
        /// under Mono, ConfigurationManager.ConnectionStrings loses app.config's entries once a context is made.
        /// </summary>
        public string ConnectionString(string aName)
        {
            var lConfigFile = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            var lBuilder = new EntityConnectionStringBuilder(ConfigurationManager.OpenMappedExeConfiguration(lConfigFile, ConfigurationUserLevel.None)
                .ConnectionStrings.ConnectionStrings[aName].ConnectionString);
            lBuilder.ProviderConnectionString = "Data Source=" + mFile + ";BinaryGUID=False";
            return lBuilder.ToString();
        }

        /// <summary>Inserts a row with a new Id and the given columns' values; returns the Id.</summary>
        public Guid Insert(string aTable, string aColumns, params object[] aValues)
        {
            var lId = Guid.NewGuid();
            object[] lValues = new object[] { lId }.Concat(aValues).ToArray();
            Execute(string.Format("INSERT INTO [{0}] (Id{1}) VALUES ({2})", aTable, aColumns.Length > 0 ? ", " + aColumns : "",
                string.Join(", ", lValues.Select((aValue, i) => "@p" + i))), lValues);
            return lId;
        }

        private void Execute(string aSql, params object[] aValues)
        {
            using (var lConnection = new SQLiteConnection("Data Source=" + mFile + ";BinaryGUID=False"))
            using (var lCommand = lConnection.CreateCommand())
            {
                lConnection.Open();
                lCommand.CommandText = aSql;
                for (int i = 0; i < aValues.Length; i++)
                    lCommand.Parameters.AddWithValue("@p" + i, aValues[i]);
                lCommand.ExecuteNonQuery();
            }
        }
    }

    /// <summary>A test on SQLite: skipped where the package has no native SQLite (it has none for Arm).</summary>
    public sealed class DatabaseFactAttribute : FactAttribute
    {
        public DatabaseFactAttribute()
        {
            if (RuntimeInformation.ProcessArchitecture != Architecture.X64)
                Skip = "No native SQLite in the package for " + RuntimeInformation.ProcessArchitecture;
        }
    }
}
