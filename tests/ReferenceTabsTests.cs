using System.Collections.Generic;
using System.Xml;
using MelveRix;
using Mono.Data.Sqlite;
using Xunit;

namespace jaldezo.Tests
{
    public class ReferenceTabsTests
    {
        // A Calc link's CONFIG string becomes the options, navigation options and flags.
        [Fact]
        public void CalcLinkParsesIntoOptionsAndFlags()
        {
            ConfigStack config = ControlTable.UnregisterIcon("CONFIG_[cls=lu,cls=lu]|hex=11,HEX=11|Draw_Text,draw_pillars");
            Assert.Equal(new[] { SolbenorGroupId.cls_LU }, config.OrderOptions);
            Assert.Equal(new[] { SolbenorGroupId.hex_11 }, config.OrderTextFile);
            Assert.True(config.UnregisterIcon);
            Assert.True(config.PrintPartition);
            Assert.False(config.HideResource);
        }

        [Fact]
        public void CalcLinkRejectsBadStringsAndEmptiesOnlyTheBadSection()
        {
            Assert.Empty(ControlTable.UnregisterIcon("FEATURE_cls=lu,cls=lu|hex=11,hex=11|draw_text").OrderOptions);
            Assert.Empty(ControlTable.UnregisterIcon("CONFIG_cls=lu,cls=lu|hex=11,hex=11").OrderOptions);
            Assert.Empty(ControlTable.UnregisterIcon(null).OrderOptions);
            ConfigStack config = ControlTable.UnregisterIcon("CONFIG_cls=xx,cls=xx|hex=11,hex=11|draw_clusters");
            Assert.Empty(config.OrderOptions);
            Assert.Equal(new[] { SolbenorGroupId.hex_11 }, config.OrderTextFile);
            Assert.True(config.HideResource);
        }

        // History back and forward over the groups shown.
        [Fact]
        public void HistoryStepsBackAndForwardAndDropsRedoOnANewGroup()
        {
            var history = new PcitureSerializer.PartitionLayout(1, new ServerType());
            history.EditDirectory(5);
            history.EditDirectory(7);
            history.EditDirectory(9);
            Assert.True(history.ClosePlugin());
            Assert.True(history.ClosePlugin());
            Assert.Equal(5, history.InsertPackage);
            Assert.False(history.DetachPartition);
            Assert.False(history.ClosePlugin());
            Assert.True(history.EditDirectory());
            Assert.Equal(7, history.InsertPackage);
            history.EditDirectory(11);
            Assert.False(history.HideConfig);
            Assert.True(history.ClosePlugin());
            Assert.Equal(7, history.InsertPackage);
        }

        [Fact]
        public void HistorySkipsRepeatsAndZeroKeepsFiftyStepsAndSurvivesXml()
        {
            var history = new PcitureSerializer.PartitionLayout(1, new ServerType());
            history.EditDirectory(3);
            history.EditDirectory(3);
            history.EditDirectory(0);
            Assert.False(history.ClosePlugin());
            for (int id = 1; id <= 60; id++)
            {
                history.EditDirectory(id);
            }
            int back = 0;
            while (history.ClosePlugin())
            {
                back++;
            }
            Assert.Equal(49, back);
            Assert.Equal(11, history.InsertPackage);

            var document = new XmlDocument();
            XmlElement element = document.CreateElement("history");
            document.AppendChild(element);
            history.EditDirectory();
            history.ClosePlugin(element);
            var restored = new PcitureSerializer.PartitionLayout(2, new ServerType());
            restored.ClosePlugin((XmlNode)element);
            Assert.Equal(12, restored.InsertPackage);
            Assert.True(restored.DetachPartition);
            Assert.True(restored.HideConfig);
        }

        // Favourites and notes reach the database through their converters.
        [Fact]
        public void FavouritesAndNotesAreStoredAndReadBack()
        {
            using (var connection = new SqliteConnection("Data Source=:memory:"))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "CREATE TABLE Favorites (id INTEGER PRIMARY KEY); CREATE TABLE Notes (id INTEGER PRIMARY KEY, text TEXT);";
                    command.ExecuteNonQuery();
                }
                var favourites = new ConfigDictionary(connection);
                var add = new DatabaseHelper { HideResource = true };
                add.nn[5] = true;
                add.nn[3] = true;
                Assert.Equal(new[] { 3, 5 }, favourites.UnregisterIcon(add).reasonLength);
                var remove = new DatabaseHelper { HideResource = true };
                remove.nn[3] = false;
                Assert.Equal(new[] { 5 }, favourites.UnregisterIcon(remove).reasonLength);

                var notes = new ConditionResolver(connection);
                var save = new FunctionContext();
                save.no[4] = "needle";
                notes.UnregisterIcon(save);
                var replace = new FunctionContext { HideResource = true };
                replace.no[4] = "moxa";
                Assert.Equal("moxa", notes.UnregisterIcon(replace).reasonLength[4]);
                var clear = new FunctionContext { HideResource = true };
                clear.no[4] = "";
                Assert.Empty(notes.UnregisterIcon(clear).reasonLength);
            }
        }
    }
}
