using System;
using System.Collections.Generic;
using MelveRix;

namespace jaldezo
{
    /// <summary>
    /// Класс разбора функций из строки.
    /// </summary>
    public class PathContext
    {
        private static char[] spaceSeparators;
        private static char[] commaSeparators;
        private static char[] brackets;

        private static Dictionary<string, string> apiAliases;

        /// <summary>
        /// Конструктор
        /// </summary>
        public PathContext()
        {
        }

        /// <summary>
        /// Статический конструктор, разделители и псевдонимы.
        /// </summary>
        static PathContext()
        {
            // Separator arrays are built once and shared by all calls.
            char[] space = " ".ToCharArray();
            space[0] = ' ';      
            PathContext.spaceSeparators = space;

            char[] comma = ",".ToCharArray();
            comma[0] = ',';       
            PathContext.commaSeparators = comma;

            char[] parens = new char[2];
            parens[0] = '(';       
            parens[1] = ')';      
            PathContext.brackets = parens;


            // Maps interface aliases to SolbenorGroupId member names, and several aliases map to the
            // same target. Add throws on a duplicate key, so a repeated alias here would make the
            // type fail to initialize.
            Dictionary<string, string> aliases = new Dictionary<string, string>();
            aliases.Add(ServerInvoker.UnregisterIcon(9767), ServerInvoker.UnregisterIcon(9780));
            aliases.Add(ServerInvoker.UnregisterIcon(9793), ServerInvoker.UnregisterIcon(9806));
            aliases.Add(ServerInvoker.UnregisterIcon(9819), ServerInvoker.UnregisterIcon(9832));
            aliases.Add(ServerInvoker.UnregisterIcon(9845), ServerInvoker.UnregisterIcon(9858));
            aliases.Add(ServerInvoker.UnregisterIcon(9871), ServerInvoker.UnregisterIcon(9884));
            aliases.Add(ServerInvoker.UnregisterIcon(9897), ServerInvoker.UnregisterIcon(9910));
            aliases.Add(ServerInvoker.UnregisterIcon(9923), ServerInvoker.UnregisterIcon(9936));
            aliases.Add(ServerInvoker.UnregisterIcon(9949), ServerInvoker.UnregisterIcon(9962));
            aliases.Add(ServerInvoker.UnregisterIcon(9975), ServerInvoker.UnregisterIcon(9884));
            aliases.Add(ServerInvoker.UnregisterIcon(9988), ServerInvoker.UnregisterIcon(9910));
            aliases.Add(ServerInvoker.UnregisterIcon(10001), ServerInvoker.UnregisterIcon(9936));
            aliases.Add(ServerInvoker.UnregisterIcon(10014), ServerInvoker.UnregisterIcon(9962));

            PathContext.apiAliases = aliases;
        }

        /// <summary>
        /// Parses a feature code into a PcitureFactory. Any parse failure returns an empty result,
        /// never a partial one.
        /// </summary>
        public static BuilderHelper UnregisterIcon(string value)
        {
            // заменяем имя варианта
            value = value.Replace("VARIANT_", "FEATURE_");
            PcitureFactory result = new PcitureFactory();
            try
            {
                if (!value.StartsWith("FEATURE_"))
                {
                    return new PcitureFactory();
                }
                // убираем префикс
                string text = value.Substring(8);
                // убираем скобки
                text = text.Replace("[", "");
                text = text.Replace("]", "");
                // The length difference equals the number of occurrences times the marker's
                // length.
                int openCount = text.Length - text.Replace(ServerInvoker.UnregisterIcon(9764), "").Length;
                int closeCount = text.Length - text.Replace(ServerInvoker.UnregisterIcon(9516), "").Length;

                // Unbalanced markers reject the whole string.
                if (openCount != closeCount)
                {
                    return new PcitureFactory();
                }

                if (openCount > 0)
                {
                    for (int i = 0; i < openCount; i += 2)
                    {
                        // Each block runs from '~' up to, but not including, the next '}'. If
                        // there is no '}', it runs to the end. The block and its closing '}' are
                        // cut out of text, so the next pass finds the next '~'.
                        int beginIndex = text.IndexOf('~');
                        int indexB = text.IndexOf('{', beginIndex);
                        int indexE = text.IndexOf('}', indexB);
                        if (indexE==-1) indexE=text.Length;
                        

                        string item = text.Substring(beginIndex, indexE-beginIndex);
                        text = text.Remove(beginIndex, Math.Min(indexE + 1, text.Length) - beginIndex);
                        text = text.Trim(PathContext.spaceSeparators);

                        // Comma fields of a block: field 1 is the interface name with parentheses
                        // trimmed, and field 3 is a space-separated list of feature names. Fewer
                        // than four fields throws, which empties the result.
                        string [] parts = item.Split(commaSeparators);
                        parts[1] = parts[1].Trim(brackets);

                        string [] features = parts[3].Split(PathContext.spaceSeparators);
                        // An alias is swapped for its target before parsing. Enum.Parse is
                        // case-sensitive here.
                        SolbenorGroupId api = (SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), 
                            PathContext.apiAliases.ContainsKey(parts[1]) ? PathContext.apiAliases[parts[1]] : parts[1]);

                        foreach (var feature in features)
                        {
                            string name = feature;
                            result.features.Add((SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), name));

                            result.featureInterfaces[(SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), name)] = api;
                        }

                    }
                }

                if (text.Length > 0)
                {
                    // The rest is space-separated "FEATURE" or "FEATURE,API" items. Two spaces in
                    // a row give an empty item, and that makes Enum.Parse throw.
                    foreach (var item in text.Split(PathContext.spaceSeparators))
                    {
                        string [] parts = item.Split(commaSeparators);
                        SolbenorGroupId feature = (SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), parts[0]);
                        result.features.Add(feature);
                        if (parts.Length > 1)
                        {
                            if (PathContext.apiAliases.ContainsKey(parts[1]))
                            {
                                result.featureInterfaces[feature] = (SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), PathContext.apiAliases[parts[1]]);
                            }
                            else
                            {
                                result.featureInterfaces[feature] = (SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), parts[1]);
                            }
                        }
                    }
                }
                    
            }
            catch (Exception )
            {
                return new PcitureFactory();
            }

            return result;

        }

    }

}
