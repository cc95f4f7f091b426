// The tests share one |DataDirectory| setting, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DentistAppointment.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data.SQLite;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using Xunit;

    /// <summary>
    /// A test that opens the database; it skips where System.Data.SQLite has no native part.
    /// </summary>
    public sealed class DatabaseFactAttribute : FactAttribute
    {
        public DatabaseFactAttribute()
        {
            if (RuntimeInformation.ProcessArchitecture != Architecture.X64)
            {
                Skip = "System.Data.SQLite ships its native part for x64 Linux only, so on this processor the database can't be opened";
            }
        }
    }

    /// <summary>
    /// Gives each test a fresh database file made from the shipped schema, in a folder of its own
    /// that the connection string's |DataDirectory| names.
    /// </summary>
    public abstract class DatabaseTest : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "DentistAppointment.Tests", Guid.NewGuid().ToString("N"));

        protected DatabaseTest()
        {
            Directory.CreateDirectory(folder);
            AppDomain.CurrentDomain.SetData("DataDirectory", folder + Path.DirectorySeparatorChar);
            Execute(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Concrete", "DentistAppointment.sql")));
        }

        /// <summary>
        /// Runs SQL whose values are passed as @p0, @p1, ...
        /// </summary>
        protected static void Execute(string sql, params object[] values)
        {
            Query(sql, values);
        }

        /// <summary>
        /// Each row of the result as its columns joined by '|', a NULL as empty text.
        /// </summary>
        protected static List<string> Query(string sql, params object[] values)
        {
            using (var connection = new SQLiteConnection(ConfigurationManager.ConnectionStrings["EFDentistAppointmentContext"].ConnectionString))
            {
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = sql;
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                }
                var rows = new List<string>();
                using (var reader = command.ExecuteReader())
                {
                    do
                    {
                        while (reader.Read())
                        {
                            rows.Add(string.Join("|", Enumerable.Range(0, reader.FieldCount).Select(c => Convert.ToString(reader.GetValue(c)))));
                        }
                    }
                    while (reader.NextResult());
                }
                return rows;
            }
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }
    }
}
