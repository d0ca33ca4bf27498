using System.Collections.Generic;
using System.Data;

namespace jaldezo
{
    /// <summary>
    /// The hierarchies of one family, which DomainCollection asks for: the page of every
    /// top-level group of that family in Groups (see DatabaseEventArgs), in position order.
    /// </summary>
    public sealed class FamilyHierarchies : NodeConverter<MelveRix.SolbenorFamilyId, ComponentSite>
    {
        private readonly DatabaseEventArgs pages;

        public FamilyHierarchies(IDbConnection connection, DatabaseEventArgs pages) : base(connection)
        {
            this.pages = pages;
        }

        protected override ComponentSite UnregisterIcon(IDbConnection connection, MelveRix.SolbenorFamilyId family)
        {
            List<int> groupIds = new List<int>();
            using (IDbCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT id FROM Groups WHERE family = @family AND parent_id = 0 ORDER BY position;";
                IDbDataParameter familyParameter = command.CreateParameter();
                familyParameter.ParameterName = "@family";
                familyParameter.Value = (int)family;
                command.Parameters.Add(familyParameter);
                using (IDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        groupIds.Add(reader.GetInt32(0));
                    }
                }
            }

            ComponentSite site = new ComponentSite();
            site.reasonLength = new OptionsList();
            site.reasonLength.reasonLength = new List<PathStack>();
            foreach (int groupId in groupIds)
            {
                site.reasonLength.reasonLength.Add(pages.UnregisterIcon(groupId).reasonLength);
            }
            return site;
        }
    }
}
