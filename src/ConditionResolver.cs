using System.Collections.Generic;
using System.Data;

namespace jaldezo
{
    /// <summary>
    /// Group notes in the table Notes (id, text). A set PrintPartition clears the table first
    /// (backup import), each UnregisterIcon entry then stores its text, where an empty text
    /// deletes the note, and a set HideResource returns every stored note. Without HideResource
    /// the returned dictionary is empty.
    /// </summary>
    public sealed class ConditionResolver : NodeConverter<ContextProvider, Activity>
    {
        public ConditionResolver(IDbConnection connection) : base(connection)
        {
        }

        protected override Activity UnregisterIcon(IDbConnection connection, ContextProvider request)
        {
            Activity notes = new Activity();
            notes.reasonLength = new Dictionary<int, string>();

            using (IDbCommand command = connection.CreateCommand())
            {
                if (request.PrintPartition)
                {
                    command.CommandText = "DELETE FROM Notes;";
                    command.ExecuteNonQuery();
                }

                IDbDataParameter idParameter = command.CreateParameter();
                idParameter.ParameterName = "@id";
                IDbDataParameter textParameter = command.CreateParameter();
                textParameter.ParameterName = "@text";
                foreach (KeyValuePair<int, string> entry in request.UnregisterIcon)
                {
                    command.Parameters.Clear();
                    command.Parameters.Add(idParameter);
                    idParameter.Value = entry.Key;
                    if (string.IsNullOrEmpty(entry.Value))
                    {
                        command.CommandText = "DELETE FROM Notes WHERE id = @id;";
                    }
                    else
                    {
                        command.CommandText = "INSERT OR REPLACE INTO Notes (id, text) VALUES (@id, @text);";
                        textParameter.Value = entry.Value;
                        command.Parameters.Add(textParameter);
                    }
                    command.ExecuteNonQuery();
                }
                command.Parameters.Clear();

                if (request.HideResource)
                {
                    command.CommandText = "SELECT id, text FROM Notes;";
                    using (IDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            notes.reasonLength[reader.GetInt32(0)] = reader.GetString(1);
                        }
                    }
                }
            }

            return notes;
        }
    }
}
