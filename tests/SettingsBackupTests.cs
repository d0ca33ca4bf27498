using System.Data;
using Mono.Data.Sqlite;
using Xunit;

namespace jaldezo.Tests
{
    /// <summary>
    /// Settings, backup export and import stop at their first hidden value before any of
    /// their own code runs (Dialog's constructor, VectorManager's and ProcessAttribute's fields), so
    /// ProcessAttribute can't be made here. This runs the two converters that the import's saves
    /// reach (ConditionResolver for notes, ConfigDictionary for favourites), with the requests set
    /// as the import sets them.
    /// </summary>
    public class SettingsBackupTests
    {
        // The import saves notes and favourites with PrintPartition set, which drops every
        // stored one before the imported ones are written.
        [Fact]
        public void ImportReplacesEveryStoredNoteAndFavourite()
        {
            using (var connection = new SqliteConnection("Data Source=:memory:"))
            {
                connection.Open();
                using (IDbCommand command = connection.CreateCommand())
                {
                    command.CommandText = "CREATE TABLE Notes (id INTEGER PRIMARY KEY, text TEXT); INSERT INTO Notes VALUES (1, 'old'), (2, 'kept?');" +
                        "CREATE TABLE Favorites (id INTEGER PRIMARY KEY); INSERT INTO Favorites VALUES (1), (2);";
                    command.ExecuteNonQuery();
                }
                var import = new FunctionContext { PrintPartition = true, HideResource = true };
                import.no[2] = "new";
                import.no[7] = "added";
                var notes = new ConditionResolver(connection).UnregisterIcon(import).reasonLength;
                Assert.Equal(2, notes.Count);
                Assert.Equal("new", notes[2]);
                Assert.Equal("added", notes[7]);

                var favourites = new DatabaseHelper { PrintPartition = true, HideResource = true };
                favourites.nn[5] = true;
                Assert.Equal(new[] { 5 }, new ConfigDictionary(connection).UnregisterIcon(favourites).reasonLength);
            }
        }
    }
}
