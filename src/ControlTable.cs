using System;
using System.Linq;

using MelveRix;


namespace jaldezo
{
    /// <summary>
    /// Класс разбора конфигурации из строки
    /// </summary>
    public class ControlTable
    {
        private static char[] sectionSeparators;
        private static char[] itemSeparators;

        /// <summary>
        /// Конструктор
        /// </summary>
        public ControlTable()
        {
        }

        /// <summary>
        /// Статический конструктор, разделители.
        /// </summary>
        static ControlTable()
        {
            char[] pipe = "|".ToCharArray();
            pipe[0] = '|';
            ControlTable.sectionSeparators = pipe;
            char[] comma = ",".ToCharArray();
            comma[0] = ',';
            ControlTable.itemSeparators = comma;
        }

        /// <summary>
        /// Парсим в поля.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static ConfigStack UnregisterIcon(string value)
        {
            // Format: "CONFIG_" + "ids|ids|names". The first two sections are comma lists of
            // name=value pairs, and the third is a comma list of flag names. Any '[' or ']' is
            // dropped first.
            StoreList config = new StoreList();
            try
            {
                // This check is inside the try, so a null value fails here and gives an empty
                // config instead of an exception.
                if (!value.StartsWith("CONFIG_"))
                {
                    return new StoreList();
                }
                // сплитируем строку
                string[] sections = value.Substring(7).Replace("[", "").Replace("]", "").Split(ControlTable.sectionSeparators);
                // Fewer than three sections gives an empty config. Any sections after the third
                // are ignored.
                if (sections.Length < 3)
                {
                    return new StoreList();
                }
                // копируем из строки флаги
                try
                {
                    string [] items = sections[0].Split(ControlTable.itemSeparators);

                    for (int i = 0; i != items.Length; i += 2)
                    {
                        string [] pair = items[i].Split('=');

                        // The pair is rebuilt as lower(name) + "_" + UPPER(value). For example,
                        // "Mode=fast" becomes "mode_FAST", which must match an SolbenorGroupId member
                        // exactly.
                        SolbenorGroupId id = (SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), 
                            pair[0].ToLower() + "_" + pair[1].ToUpper());

                        if (!config.firstIds.Contains(id))
                        {
                            config.firstIds.Add(id);
                        }
                    }
                }
                catch (System.Exception)
                {
                    // A failure anywhere in this section empties the whole list, not just the bad
                    // entry. The other sections are still parsed.
                    config.firstIds.Clear();
                }

                try
                {
                    string[] items = sections[1].Split(ControlTable.itemSeparators);

                    for (int i = 0; i != items.Length; i = i + 2)
                    {
                        string[] pair = items[i].Split('=');

                        SolbenorGroupId id = (SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), 
                            pair[0].ToLower() + "_" + pair[1].ToUpper());

                        if (!config.secondIds.Contains(id))
                        {
                            config.secondIds.Add(id);
                        }
                    }
                }
                catch (Exception)
                {
                    config.secondIds.Clear();
                }
                
                // парсим по именам
                string[] names = sections[2].Split(ControlTable.itemSeparators);

                // Names are compared case-insensitively. Unknown names are ignored, and a repeated
                // name has no further effect.
                for (int i = 0; i < names.Length; i++)
                {
                    if (names[i].ToLower() == "draw_clusters") config.drawClusters = true;

                    if (names[i].ToLower() == "draw_text") config.drawText = true;

                    if (names[i].ToLower() == "draw_pillars") config.drawPillars = true;
                }

            }
            catch (Exception )
            {
                return new StoreList();
            }

            return config;

        }

    }

}
