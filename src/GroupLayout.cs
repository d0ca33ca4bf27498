using System.Collections.Generic;
using System.Data;

namespace jaldezo
{
    /// <summary>
    /// The related points of each requested point, in the table PointLinks (point_id, kind,
    /// linked_id): kind 0 fills PrintPartition, 1 HideResource and 2 OrderOptions of that point's
    /// entry, in row order. There is one entry per requested id, in request order.
    /// </summary>
    public sealed class GroupLayout : NodeConverter<TextFileType, SolutionTree>
    {
        public GroupLayout(IDbConnection connection) : base(connection)
        {
        }

        protected override SolutionTree UnregisterIcon(IDbConnection connection, TextFileType request)
        {
            SolutionTree tree = new SolutionTree();
            tree.reasonLength = new ServerEventArgs();

            using (IDbCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT kind, linked_id FROM PointLinks WHERE point_id = @id ORDER BY rowid;";
                IDbDataParameter idParameter = command.CreateParameter();
                idParameter.ParameterName = "@id";
                command.Parameters.Add(idParameter);
                foreach (int id in request.UnregisterIcon)
                {
                    PageCollection links = new PageCollection();
                    List<int>[] lists = { links.nm, links.nodeInstance, links.addressToken };
                    idParameter.Value = id;
                    using (IDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            lists[reader.GetInt32(0)].Add(reader.GetInt32(1));
                        }
                    }
                    tree.reasonLength.reasonLength.Add(links);
                }
            }

            return tree;
        }
    }
}
