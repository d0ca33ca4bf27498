using System.Data;

namespace jaldezo
{
    /// <summary>
    /// The balance-method channels of one list, in the table Channels (list_id, rf, cf, cflSvr,
    /// cflAir, cklist), in row order. The columns carry the names the Bagwa session XML gives the
    /// same channel fields.
    /// </summary>
    public sealed class ClientManager : NodeConverter<int, ServerContext>
    {
        public ClientManager(IDbConnection connection) : base(connection)
        {
        }

        protected override ServerContext UnregisterIcon(IDbConnection connection, int listId)
        {
            ServerContext context = new ServerContext();
            context.reasonLength = new WindowHelper();

            using (IDbCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT rf, cf, cflSvr, cflAir, cklist FROM Channels WHERE list_id = @list ORDER BY rowid;";
                IDbDataParameter listParameter = command.CreateParameter();
                listParameter.ParameterName = "@list";
                listParameter.Value = listId;
                command.Parameters.Add(listParameter);
                using (IDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        ServerTree channel = new ServerTree();
                        channel.reasonLength = reader.GetInt32(0);
                        channel.nodeInstance = reader.GetInt32(1);
                        channel.addressToken = reader.GetInt32(2);
                        channel.timerMap = reader.GetInt32(3);
                        channel.nq = reader.GetString(4);
                        context.reasonLength.reasonLength.Add(channel);
                    }
                }
            }

            return context;
        }
    }
}
