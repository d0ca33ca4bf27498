using System.Collections.Generic;
using System.Data;

namespace jaldezo
{
    /// <summary>
    /// Favourite groups, one row per group id in the table Favorites (id). A set PrintPartition
    /// clears the table first (backup import), each UnregisterIcon entry then adds (true) or
    /// removes (false) its id, and a set HideResource returns every stored id in ascending order.
    /// Without HideResource the returned list is empty.
    /// </summary>
    public sealed class ConfigDictionary : NodeConverter<DomainLayout, DialogSettings>
    {
        public ConfigDictionary(IDbConnection connection) : base(connection)
        {
        }

        protected override DialogSettings UnregisterIcon(IDbConnection connection, DomainLayout request)
        {
            DialogSettings settings = new DialogSettings();
            settings.reasonLength = new List<int>();

            using (IDbCommand command = connection.CreateCommand())
            {
                if (request.PrintPartition)
                {
                    command.CommandText = "DELETE FROM Favorites;";
                    command.ExecuteNonQuery();
                }

                IDbDataParameter idParameter = command.CreateParameter();
                idParameter.ParameterName = "@id";
                command.Parameters.Add(idParameter);
                foreach (KeyValuePair<int, bool> entry in request.UnregisterIcon)
                {
                    command.CommandText = entry.Value
                        ? "INSERT OR IGNORE INTO Favorites (id) VALUES (@id);"
                        : "DELETE FROM Favorites WHERE id = @id;";
                    idParameter.Value = entry.Key;
                    command.ExecuteNonQuery();
                }
                command.Parameters.Clear();

                if (request.HideResource)
                {
                    command.CommandText = "SELECT id FROM Favorites ORDER BY id;";
                    using (IDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            settings.reasonLength.Add(reader.GetInt32(0));
                        }
                    }
                }
            }

            return settings;
        }
    }
}
