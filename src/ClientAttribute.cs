using System.Data;

namespace jaldezo
{
    /// <summary>
    /// The current location choices, in the table CurrentLocations (id, value), that are set to
    /// the given source, in ascending id order. The settings' source pane asks for it.
    /// </summary>
    public sealed class ClientAttribute : NodeConverter<int, TreeNodeInfo>
    {
        public ClientAttribute(IDbConnection connection) : base(connection)
        {
        }

        protected override TreeNodeInfo UnregisterIcon(IDbConnection connection, int source)
        {
            TreeNodeInfo info = new TreeNodeInfo();
            info.reasonLength = new PluginSet();

            using (IDbCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT id, value FROM CurrentLocations WHERE value = @value ORDER BY id;";
                IDbDataParameter valueParameter = command.CreateParameter();
                valueParameter.ParameterName = "@value";
                valueParameter.Value = source;
                command.Parameters.Add(valueParameter);
                NetworkScope.AddRows(command, info.reasonLength);
            }

            return info;
        }
    }
}
