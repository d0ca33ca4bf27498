/*
 * Loads one QueueProvider for a Share id through two queries on the stored connection. The Share
 * row fills the DatabaseConverter and names a second share id, and each Lap row for that id
 * becomes a SymbolResolver appended to lj.lx.laps. The id is formatted straight into the SQL text
 * as an int. After both reads, a set lk adds 2 to nodeInstance, and a null first string throws
 * MenuInvoker.
 */
using System.Collections.Generic;
using System.Data;
using MelveRix;

namespace jaldezo
{
    public sealed class NetworkType : NodeConverter<int, QueueProvider>
    {
        public NetworkType(IDbConnection connection) : base(connection)
        {
        }

        protected override QueueProvider UnregisterIcon(IDbConnection connection, int fwcId)
        {
            // The nested objects are created before the queries because the readers write straight
            // into lj, lj.lx and laps.
            QueueProvider provider = new QueueProvider();
            provider.lj = new DatabaseConverter();
            provider.lj.lx = new StubOptions();
            provider.lj.lx.laps = new List<SymbolResolver>();

            using (IDbCommand command = connection.CreateCommand())
            {
                command.CommandText = $@"SELECT CarID, NumPitstops, Driver, Symmetry, SymmetryReverse, TrackPos FROM Share WHERE ShareID = {fwcId}";
                int lapShareId;
                using (IDataReader reader = command.ExecuteReader())
                {
                    // Precondition: a Share row with this id exists, because the result of Read is
                    // not checked.
                    reader.Read();

                    provider.lj.reasonLength = reader.GetString(0);
                    provider.nodeInstance = reader.GetInt32(1);
                    provider.lj.lw = (Symmetry)reader.GetInt32(2);
                    // lk becomes true for any non-zero value in this column.
                    provider.lk = reader.GetInt32(3) != 0;
                    // This value selects the share whose Lap rows the second query reads.
                    lapShareId = reader.GetInt32(4);
                    provider.lj.nodeInstance = (Symmetry)reader.GetInt32(5);
                    provider.lj.addressToken = (Symmetry)reader.GetInt32(6);
                }

                command.CommandText = $@"SELECT LegID, LapCount, CPosition, SymmetryStart, SymmetryLength, SymmetryEnd, Criteria, LBehindPosition, m0_postn, m0_agg1, m0_agg2, m0_aggA, m1_postn, m1_agg1, m1_agg2, m1_aggA, m2_postn, m2_agg1, m2_agg2, m2_aggA, m3_postn, m3_agg1, m3_agg2, m3_aggA FROM Lap WHERE ShareID = {lapShareId}";
                using (IDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        SymbolResolver lap = new SymbolResolver();
                        lap.reasonLength = reader.GetInt32(0);
                        // Columns 1 and 6 may be null and then become -1; the other columns are
                        // read as non-null.
                        lap.nodeInstance = reader.IsDBNull(1) ? -1 : reader.GetInt32(1);
                        lap.pathSet = reader.GetInt32(2);
                        lap.propStoreCache = reader.GetInt32(3);
                        lap.mr = (XmlFileConverter)reader.GetInt32(4);
                        lap.addressToken = reader.GetInt32(5);
                        lap.timerMap = reader.IsDBNull(6) ? -1 : reader.GetInt32(6);
                        // Column 7 is skipped. Columns 8 to 15 fill ms and columns 16 to 23 fill
                        // mt, eight floats each, in the same field order.
                        lap.ms.reasonLength = reader.GetFloat(8);
                        lap.ms.nodeInstance = reader.GetFloat(9);
                        lap.ms.addressToken = reader.GetFloat(10);
                        lap.ms.timerMap = reader.GetFloat(11);
                        lap.ms.pathSet = reader.GetFloat(12);
                        lap.ms.propStoreCache = reader.GetFloat(13);
                        lap.ms.managerCollection = reader.GetFloat(14);
                        lap.ms.syncObjectLength = reader.GetFloat(15);
                        lap.mt.reasonLength = reader.GetFloat(16);
                        lap.mt.nodeInstance = reader.GetFloat(17);
                        lap.mt.addressToken = reader.GetFloat(18);
                        lap.mt.timerMap = reader.GetFloat(19);
                        lap.mt.pathSet = reader.GetFloat(20);
                        lap.mt.propStoreCache = reader.GetFloat(21);
                        lap.mt.managerCollection = reader.GetFloat(22);
                        lap.mt.syncObjectLength = reader.GetFloat(23);

                        // Laps are appended in reader order; the query has no ORDER BY.
                        provider.lj.lx.laps.Add(lap);
                    }
                }
            }

            // Runs after both queries; e.g. nodeInstance 3 with lk set becomes 5.
            if (provider.lk)
            {
                provider.nodeInstance += 2;
            }

            // The check comes only after both queries have run, so a null string still costs the
            // Lap read.
            if (provider.lj.reasonLength == null)
            {
                throw new MenuInvoker();
            }

            return provider;
        }
    }
}
