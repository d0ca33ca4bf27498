using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;
using Xunit;

namespace jaldezo.Tests
{
    /// <summary>
    /// The converters written for the database layer, against an SQLite file made here with the
    /// tables they read (the bundled database is not in the tree).
    /// </summary>
    public sealed class DatabaseConverterTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly SqliteConnection connection;

        public DatabaseConverterTests()
        {
            Directory.CreateDirectory(folder);
            connection = new SqliteConnection("Data Source=" + Path.Combine(folder, "test.db"));
            connection.Open();
            Run("CREATE TABLE Favorites (id INTEGER PRIMARY KEY);" +
                "CREATE TABLE Notes (id INTEGER PRIMARY KEY, text TEXT NOT NULL);" +
                "CREATE TABLE Channels (list_id INTEGER, rf INTEGER, cf INTEGER, cflSvr INTEGER, cflAir INTEGER, cklist TEXT);" +
                "CREATE TABLE Groups (id INTEGER PRIMARY KEY, parent_id INTEGER NOT NULL, position INTEGER, family INTEGER, index_type INTEGER, sorted INTEGER);");
        }

        public void Dispose()
        {
            connection.Dispose();
            Directory.Delete(folder, true);
        }

        private void Run(string sql)
        {
            using (IDbCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }

        [Fact]
        public void ChannelsComeFromTheirListInRowOrder()
        {
            Run("INSERT INTO Channels VALUES (2, 1, 30, 0, 0, 'a'), (1, 2, 40, 5, 6, 'b'), (2, 3, 10, 7, 8, 'c');");
            IReadOnlyList<ServerTree> channels = new ClientManager(connection).UnregisterIcon(2).reasonLength.UnregisterIcon;
            Assert.Equal(new[] { 30, 10 }, new[] { channels[0].PrintPartition, channels[1].PrintPartition });
            Assert.Equal(new[] { "a", "c" }, new[] { channels[0].HideResource, channels[1].HideResource });
            Assert.Equal(8, channels[1].OrderTextFile);
        }

        [Fact]
        public void GroupPageHoldsPathSiblingsAndChildren()
        {
            // 1 > 2 > {3, 4 > 6}, with 5 a second child of 1 placed before 2.
            Run("INSERT INTO Groups VALUES (1, 0, 0, 4, 0, 0), (2, 1, 2, 5, 1, 1), (5, 1, 1, 5, 0, 0)," +
                "(3, 2, 2, 6, 0, 0), (4, 2, 1, 7, 0, 0), (6, 4, 0, 6, 0, 0);");
            var pages = new DatabaseEventArgs(connection, new ImageList(), new List<PluginFactory>());
            PathStack page = pages.UnregisterIcon(2).reasonLength;
            Assert.Equal((MelveRix.SolbenorFamilyId)5, page.PrintPartition);
            Assert.True(page.EditPartition);
            Assert.Equal(new[] { 1 }, page.Connect);
            Assert.Equal(new[] { new KeyValuePair<int, bool>(5, false), new KeyValuePair<int, bool>(2, true) }, page.UpdateBookmark);
            Assert.Equal(new[] { 4, 3 }, page.UncheckTextFile);
            Assert.Equal(new[] { (MelveRix.SolbenorFamilyId)7, (MelveRix.SolbenorFamilyId)6 }, page.FormatBitmap);
            Assert.Equal(new[] { true, false }, page.TestDevice);
            Assert.Empty(page.ToggleTreeNode[3]);
            Assert.Equal("", page.ListDeployment[4]);
            // A nested group's path runs from the top; an unknown group is rejected.
            Assert.Equal(new[] { 1, 2 }, pages.UnregisterIcon(4).reasonLength.Connect);
            try
            {
                pages.UnregisterIcon(99);
                Assert.Fail("no exception");
            }
            catch (MenuInvoker)
            {
            }
        }

        [Fact]
        public void PointLookupOfAViewWithoutPointsAnswersEmpty()
        {
            Run("CREATE TABLE PointSymbols (point_id INTEGER, first_symbol INTEGER, second_symbol INTEGER, rank INTEGER);" +
                "INSERT INTO PointSymbols VALUES (7, 1, 2, 3);");
            ActivityScope request = new ActivityScope();
            request.op = new NoPointsView();
            DatabaseOptions answer = new ConnectionProvider(connection).UnregisterIcon(request).reasonLength;
            Assert.Empty(answer.UnregisterIcon);
            Assert.Empty(answer.HideResource.UnregisterIcon);
        }

        /// <summary>
        /// A view that lists no points (the app's own DiskTree reads hidden values when made).
        /// </summary>
        private sealed class NoPointsView : ViewInfo
        {
            public string UnregisterIcon => "";
            public bool PrintPartition => false;
            public bool HideResource => false;
            public bool OrderOptions => false;
            public IReadOnlyList<DriveTable> OrderTextFile => new List<DriveTable>();
            public IReadOnlyList<int> CloseConfig => null;
            public string Connect => "";
            public float UpdateBookmark => 0;
            public string AddOutline => "";
            public float UncheckTextFile => 0;
            public string FormatBitmap => "";
            public bool TestDevice => false;
            public bool ToggleTreeNode => false;
            public int ListDeployment => 0;
            public int SaveStub => 0;
        }
    }
}
