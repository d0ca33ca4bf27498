using System.Collections.Generic;
using System.Data;

namespace jaldezo
{
    /// <summary>
    /// Custom source locations in the table CustomSourceLocations (id, value). Each
    /// UnregisterIcon entry is stored, replacing an earlier value for its id, and a set
    /// PrintPartition returns every stored row (backup export); otherwise the result is empty.
    /// </summary>
    public sealed class ActionLoader : NodeConverter<ControlProvider, TreeNodeInfo>
    {
        public ActionLoader(IDbConnection connection) : base(connection)
        {
        }

        protected override TreeNodeInfo UnregisterIcon(IDbConnection connection, ControlProvider request)
        {
            TreeNodeInfo info = new TreeNodeInfo();
            info.reasonLength = new PluginSet();

            using (IDbCommand command = connection.CreateCommand())
            {
                command.CommandText = "INSERT OR REPLACE INTO CustomSourceLocations (id, value) VALUES (@id, @value);";
                IDbDataParameter idParameter = command.CreateParameter();
                idParameter.ParameterName = "@id";
                command.Parameters.Add(idParameter);
                IDbDataParameter valueParameter = command.CreateParameter();
                valueParameter.ParameterName = "@value";
                command.Parameters.Add(valueParameter);
                foreach (KeyValuePair<int, int> entry in request.UnregisterIcon)
                {
                    idParameter.Value = entry.Key;
                    valueParameter.Value = entry.Value;
                    command.ExecuteNonQuery();
                }
                command.Parameters.Clear();

                if (request.PrintPartition)
                {
                    command.CommandText = "SELECT id, value FROM CustomSourceLocations ORDER BY id;";
                    NetworkScope.AddRows(command, info.reasonLength);
                }
            }

            return info;
        }
    }
}
