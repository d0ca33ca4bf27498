/*
 * Reads the first 32 characters of each Patch HashValue into reasonLength, with the highest
 * PatchID first.
 */
using System.Collections.Generic;
using System.Data;

namespace jaldezo
{
    public class ImageList : ToolbarService
    {
        public List<string> reasonLength;

        public ImageList() { }

        public IReadOnlyList<string> UnregisterIcon => reasonLength;

        public void PrintPartition(IDbConnection connection)
        {
            // Each call builds a new list, so results from an earlier load are dropped, not
            // appended to.
            this.reasonLength = new List<string>();
            using (IDbCommand command = connection.CreateCommand())
            {
                command.CommandText = @"SELECT SUBSTR(HashValue, 1, 32) FROM Patch ORDER BY PatchID desc;";
                using (IDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string hash = reader.GetString(0);
                        // A null hash aborts the load with MenuInvoker; rows read before it remain
                        // in the new list.
                        if (hash == null)
                        {
                            throw new MenuInvoker();
                        }

                        this.reasonLength.Add(hash);
                    }
                }
            }
        }
    }
}
