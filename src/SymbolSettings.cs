/*
 * Loads a FormEditor for a track id from one Track row. The reader fills the editor's two
 * positions and its DockingPaneDictionary. A null string, an il below 1 or a nodeInstance below 2
 * throws MenuInvoker.
 */
using System;
using System.Data;

namespace jaldezo
{
    public sealed class SymbolSettings : NodeConverter<int, FormEditor>
    {
        public SymbolSettings(IDbConnection connection) : base(connection)
        {
        }

        public static readonly int reasonLength = 35;

        protected override FormEditor UnregisterIcon(IDbConnection connection, int fwcId_)
        {
            // Ids at or above QueueProvider.mirrorOffset are read from the same Track row as the
            // id below that bound. The offset is added back to both positions further down.
            int fwcId = fwcId_ < QueueProvider.mirrorOffset ? fwcId_ : fwcId_ - QueueProvider.mirrorOffset;

            FormEditor editor = new FormEditor();
            editor.reasonLength = new DockingPaneDictionary();

            using (IDbCommand command = connection.CreateCommand())
            {
                // GetValue accepts whatever numeric type column 4 comes back as, and
                // Convert.ToInt32 rounds it to the nearest int with halves to even, e.g. 2.5 gives
                // 2 and 3.5 gives 4.
                command.CommandText = string.Format(@"SELECT PathInfo, SymmetryLength, SymmetryStartPosition, PathIndex, PathOptions * 1.0, PathStart, SymmetryType FROM Track WHERE TrackID = {0}", fwcId);
                using (IDataReader reader = command.ExecuteReader())
                {
                    // Precondition: a Track row with this id exists, because the result of Read is
                    // not checked.
                    reader.Read();
                    editor.reasonLength.reasonLength = reader.GetString(0);
                    // E.g. with an offset of 100, id 105 reads row 5 and both positions get 100
                    // added, while id 5 reads the same row unchanged.
                    editor.ll = reader.GetInt32(1) + (fwcId_ < QueueProvider.mirrorOffset ? 0 : QueueProvider.mirrorOffset);
                    editor.nodeInstance = reader.GetInt32(2) + (fwcId_ < QueueProvider.mirrorOffset ? 0 : QueueProvider.mirrorOffset);
                    editor.reasonLength.il = reader.GetInt32(3);
                    editor.reasonLength.nodeInstance = Convert.ToInt32(reader.GetValue(4));
                    editor.reasonLength.addressToken = reader.GetInt32(5);
                }
            }

            // Validation runs after the reader is closed; e.g. a rounded column 4 value of 1 fails
            // the check on nodeInstance.
            if (editor.reasonLength.reasonLength == null || editor.reasonLength.il < 1 || editor.reasonLength.nodeInstance < 2)
            {
                throw new MenuInvoker();
            }

            return editor;
        }
    }
}
