using System.Data;

namespace jaldezo
{
    /// <summary>
    /// Current location choices in the table CurrentLocations (id, value). Each requested entry
    /// whose value is DockingPaneSite.reasonLength is a lookup and comes back with the stored
    /// value, or with DockingPaneSite.reasonLength when none is stored; any other value is stored
    /// and comes back unchanged. A set PrintPartition then appends every stored row (backup
    /// export).
    /// </summary>
    public sealed class NetworkScope : NodeConverter<DomainStream, TreeNodeInfo>
    {
        public NetworkScope(IDbConnection connection) : base(connection)
        {
        }

        protected override TreeNodeInfo UnregisterIcon(IDbConnection connection, DomainStream request)
        {
            TreeNodeInfo info = new TreeNodeInfo();
            info.reasonLength = new PluginSet();

            using (IDbCommand command = connection.CreateCommand())
            {
                IDbDataParameter idParameter = command.CreateParameter();
                idParameter.ParameterName = "@id";
                IDbDataParameter valueParameter = command.CreateParameter();
                valueParameter.ParameterName = "@value";
                foreach (SymbolType entry in request.UnregisterIcon)
                {
                    DockingPaneSite site = new DockingPaneSite();
                    site.nodeInstance = entry.UnregisterIcon;
                    site.addressToken = entry.PrintPartition;
                    command.Parameters.Clear();
                    command.Parameters.Add(idParameter);
                    idParameter.Value = entry.UnregisterIcon;
                    if (entry.PrintPartition == DockingPaneSite.reasonLength)
                    {
                        command.CommandText = "SELECT value FROM CurrentLocations WHERE id = @id;";
                        object stored = command.ExecuteScalar();
                        if (stored != null)
                        {
                            site.addressToken = System.Convert.ToInt32(stored);
                        }
                    }
                    else
                    {
                        command.CommandText = "INSERT OR REPLACE INTO CurrentLocations (id, value) VALUES (@id, @value);";
                        valueParameter.Value = entry.PrintPartition;
                        command.Parameters.Add(valueParameter);
                        command.ExecuteNonQuery();
                    }
                    info.reasonLength.nl.Add(site);
                }
                command.Parameters.Clear();

                if (request.PrintPartition)
                {
                    command.CommandText = "SELECT id, value FROM CurrentLocations ORDER BY id;";
                    AddRows(command, info.reasonLength);
                }
            }

            return info;
        }

        /// <summary>
        /// Adds one location choice for each (id, value) row the command selects.
        /// </summary>
        internal static void AddRows(IDbCommand command, PluginSet sites)
        {
            using (IDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    DockingPaneSite site = new DockingPaneSite();
                    site.nodeInstance = reader.GetInt32(0);
                    site.addressToken = reader.GetInt32(1);
                    sites.nl.Add(site);
                }
            }
        }
    }
}
