using System;
using System.Collections.Generic;
using System.Xml;


namespace jaldezo
{
    /// <summary>
    /// Набор именованных параметров с флагами.
    /// </summary>
    public class ActionTree
    {
        /// <summary>
        /// перечисление параметров
        /// </summary>
        public enum ProcessHelper
        {
            /// <summary>
            /// конфигурации
            /// </summary>
            CONFIG, 
            FEATURE, 
            CONSTRAINT,
            TIMER,
            /// <summary>
            /// словаря
            /// </summary>
            DICTIONARY, 
            /// <summary>
            /// http-контекста
            /// </summary>
            HTTPCONTEXT, 
            /// <summary>
            /// элементов управления
            /// </summary>
            CONTROLS, 
            /// <summary>
            /// групп
            /// </summary>
            GROUPS,
            /// <summary>
            /// сессии
            /// </summary>
            HTTPSESSION, 
            POSITION,
            /// <summary>
            /// друзей
            /// </summary>
            FRIEND, 
            /// <summary>
            /// реквеста
            /// </summary>
            REQUEST, 
            LayersFilter,
            UnusedAction_SidePanel,
            ProjectionButton,
            SystemFilter,
            MeridianFilter,
            MeridianFilterLongPress,
            AreaFilter,
            AreaFilterLongPress,
        }; 

        /// <summary>
        /// класс хранения значений.
        /// </summary>
        protected sealed class ServerConverter
        {
            /// <summary>
            /// Строковое значение
            /// </summary>
            public string text;
            
            /// <summary>
            /// Флаг
            /// </summary>
            public bool flag;

            /// <summary>
            /// Числовое значение
            /// </summary>
            public int number;
        }

        /// <summary>
        /// Entries are added only through the protected setter, so a subclass decides which keys
        /// exist. The other methods never create keys.
        /// </summary>
        private Dictionary<ProcessHelper, ServerConverter> entries = new Dictionary<ProcessHelper, ServerConverter>();

        /// <summary>
        /// конструктор класса.
        /// </summary>
        public ActionTree()
        {
        }

        /// <summary>
        /// Возвращает флаг параметра.
        /// </summary>
        /// <param name="key">параметр</param>
        /// <returns></returns>
        public bool UnregisterIcon(ProcessHelper key)
        {
            // An unknown key reads as false, "" or 0, depending on the getter.
            if (this.entries.ContainsKey(key))
            {
                return this.entries[key].flag;
            }
            return false;
        }

        /// <summary>
        /// Устанавливает флаг параметра.
        /// </summary>
        /// <param name="key">параметр</param>
        /// <param name="value">булево</param>
        /// <returns></returns>
        public bool UnregisterIcon(ProcessHelper key, bool value)
        {
            // Returns false and changes nothing when the key was never registered.
            if (!this.entries.ContainsKey(key))
            {
                return false;
            }
            this.entries[key].flag = value;
            return true;
        }

        /// <summary>
        /// Возвращает строковое значение параметра.
        /// </summary>
        /// <param name="key">параметр</param>
        /// <returns></returns>
        public string arn(ProcessHelper key)
        {
            if (!this.entries.ContainsKey(key))
            {
                return "";
            }
            return this.entries[key].text;
        }

        /// <summary>
        /// Возвращает числовое значение параметра.
        /// </summary>
        /// <param name="key">параметр</param>
        /// <returns></returns>
        public int aro(ProcessHelper key)
        {
            if (!this.entries.ContainsKey(key))
            {
                return 0;
            }
            return this.entries[key].number;
        }

        /// <summary>
        /// Загружает флаги из дочерних элементов узла.
        /// </summary>
        /// <param name="node">узел</param>
        public void UnregisterIcon(XmlNode node)
        {
            // Every flag is set first, so after loading only keys present as children of the
            // node (written for the flags that were off) are cleared.
            foreach (var item in this.entries)
            {
                item.Value.flag = true;
            }
            // Children that are not an XmlElement, such as text or comments, are skipped.
            foreach (var item in node)
            {
                ProcessHelper key;
                // Child names must match enum member names exactly. Unknown names and unregistered
                // keys are skipped.
                if (!(item is XmlElement) || !Enum.TryParse<ProcessHelper>(((XmlElement)item).Name, out key))
                {
                    continue;
                }
                if (this.entries.ContainsKey(key))
                {
                    this.entries[key].flag = false;
                }
            }
        }

        /// <summary>
        /// Добавляет в элемент дочерние элементы для параметров без флага.
        /// </summary>
        /// <param name="element">элемент</param>
        public void UnregisterIcon(XmlElement element)
        {
            // Writes one empty child named after the key for each entry whose flag is false.
            // Flagged entries are not written.
            foreach (KeyValuePair<ProcessHelper, ServerConverter> item in this.entries)
            {
                ProcessHelper key = item.Key;
                if (item.Value.flag)
                {
                    continue;
                }
                // The child must come from the element's own document, or AppendChild throws.
                XmlElement child = ((XmlNode)element).OwnerDocument.CreateElement(Enum.GetName(key.GetType(), key));
                XmlNode appended = ((XmlNode)element).AppendChild(child);
            }
        }

        /// <summary>
        /// Задает значение параметра.
        /// </summary>
        /// <param name="key">ключом</param>
        /// <param name="value">значением</param>
        protected void UnregisterIcon(ProcessHelper key, ServerConverter value)
        {
            // Adds the key or replaces its holder. The holder object is stored as given, not
            // copied.
            this.entries[key] = value;
        }
    }
}
