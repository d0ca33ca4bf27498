using System.Collections.Generic;
using System.Data;

namespace jaldezo
{
    /// <summary>
    /// One group page, from the table Groups (id, parent_id, position, family, index_type, sorted)
    /// where parent_id 0 marks a top-level group, plus the user tables Favorites (id) and Notes
    /// (id, text). The page holds the group's family, index type and sort flag, the path of its
    /// ancestors from the top down (Connect), its siblings with their folder flag (UpdateBookmark),
    /// and its children in position order with their family and folder flag, where a folder is a
    /// group that has children. Each child gets a marker list, holding the favourite and note
    /// markers the group list toggles, and its note text, "" when it has none.
    /// </summary>
    public sealed class DatabaseEventArgs : NodeConverter<int, PartitionToken>
    {
        /// <summary>
        /// The page has no field for the patch list or the licensed plugin factories, so neither
        /// is kept.
        /// </summary>
        public DatabaseEventArgs(IDbConnection connection, ImageList imageList, List<PluginFactory> factories) : base(connection)
        {
        }

        protected override PartitionToken UnregisterIcon(IDbConnection connection, int groupId)
        {
            PartitionToken token = new PartitionToken();
            ConnectionService page = new ConnectionService();
            token.reasonLength = page;
            page.reasonLength = groupId;
            page.nc = new List<int>();
            page.nd = new List<KeyValuePair<int, bool>>();
            page.addressToken = new List<int>();
            page.nf = new List<MelveRix.SolbenorFamilyId>();
            page.ng = new List<bool>();
            page.nh = new Dictionary<int, List<int>>();
            page.ni = new Dictionary<int, string>();

            using (IDbCommand command = connection.CreateCommand())
            {
                IDbDataParameter idParameter = command.CreateParameter();
                idParameter.ParameterName = "@id";
                command.Parameters.Add(idParameter);

                int parentId;
                command.CommandText = "SELECT parent_id, family, index_type, sorted FROM Groups WHERE id = @id;";
                idParameter.Value = groupId;
                using (IDataReader reader = command.ExecuteReader())
                {
                    // An unknown group id is rejected with MenuInvoker.
                    if (!reader.Read())
                    {
                        throw new MenuInvoker();
                    }
                    parentId = reader.GetInt32(0);
                    page.my = (MelveRix.SolbenorFamilyId)reader.GetInt32(1);
                    page.nb = (DeviceQueue)reader.GetInt32(2);
                    page.nj = reader.GetInt32(3) != 0;
                }

                command.CommandText = "SELECT parent_id FROM Groups WHERE id = @id;";
                for (int ancestor = parentId; ancestor != 0; ancestor = System.Convert.ToInt32(command.ExecuteScalar()))
                {
                    page.nc.Insert(0, ancestor);
                    idParameter.Value = ancestor;
                }

                command.CommandText = "SELECT g.id, g.family, EXISTS (SELECT 1 FROM Groups c WHERE c.parent_id = g.id) FROM Groups g WHERE g.parent_id = @id ORDER BY g.position;";
                idParameter.Value = parentId;
                using (IDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        page.nd.Add(new KeyValuePair<int, bool>(reader.GetInt32(0), reader.GetInt32(2) != 0));
                    }
                }
                idParameter.Value = groupId;
                using (IDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        page.addressToken.Add(reader.GetInt32(0));
                        page.nf.Add((MelveRix.SolbenorFamilyId)reader.GetInt32(1));
                        page.ng.Add(reader.GetInt32(2) != 0);
                    }
                }
                command.Parameters.Clear();

                HashSet<int> favorites = new HashSet<int>();
                command.CommandText = "SELECT id FROM Favorites;";
                using (IDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        favorites.Add(reader.GetInt32(0));
                    }
                }
                Dictionary<int, string> notes = new Dictionary<int, string>();
                command.CommandText = "SELECT id, text FROM Notes;";
                using (IDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        notes[reader.GetInt32(0)] = reader.GetString(1);
                    }
                }

                foreach (int child in page.addressToken)
                {
                    List<int> markers = new List<int>();
                    // The same markers PageConverter.MemoryContext adds when a group is made a
                    // favourite and when a note is saved for it.
                    if (favorites.Contains(child))
                    {
                        markers.Add(MenuItemHelper.UnregisterIcon(50356));
                    }
                    string note;
                    if (notes.TryGetValue(child, out note))
                    {
                        markers.Add(MenuItemHelper.UnregisterIcon(50376));
                    }
                    page.nh[child] = markers;
                    page.ni[child] = note ?? "";
                }
            }

            return token;
        }
    }
}
