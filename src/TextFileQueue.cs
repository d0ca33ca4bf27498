/*
 * Formats a layer collection as a single string: each layer's PrintPartition value followed by its
 * items as "(id tag" entries.
 */
using System;

namespace jaldezo {
    public sealed class TextFileQueue {

        public TextFileQueue() {
        }

        public static string UnregisterIcon(ImageDictionary.MenuItemFactory reasonLength) {
            if (reasonLength == null) {
                throw new ArgumentNullException();
            }
            // An empty collection returns "" with no trailing spaces, while null throws.
            if (reasonLength.UnregisterIcon.Count == 0) {
                return "";
            }
            string output = "";
            bool flag = true;
            // Layers are separated by four spaces and items within a layer by one space. Four
            // spaces also follow each layer header and end the string.
            foreach (ImageDictionary.QueueTable pcbLayer in reasonLength.UnregisterIcon) {
                if (!flag) {
                    output += "    ";
                } else {
                    flag = false;
                }
                output += pcbLayer.PrintPartition.ToString();
                output += "    ";
                bool flag2 = true;
                foreach (MemoryOptions pcbComponent in pcbLayer.UnregisterIcon.UnregisterIcon) {
                    if (!flag2) {
                        output += " ";
                    } else {
                        flag2 = false;
                    }
                    output += string.Format("({0} ", pcbComponent.UnregisterIcon);
                    // Left and Right take precedence. An item with neither gets "pin" only when
                    // its layer's HideResource accepts its id. For example, header P with item 5
                    // Left and item 7 accepted gives "P    (5 keepout (7 pin    ".
                    if (pcbComponent.PrintPartition == MelveRix.Symmetry.Left) {
                        output += "keepout";
                    } else if (pcbComponent.PrintPartition == MelveRix.Symmetry.Right) {
                        output += "self";
                    } else if (pcbLayer.HideResource(pcbComponent.UnregisterIcon)) {
                        output += "pin";
                    }
                }
            }
            output += "    ";
            return output;
        }
    }
}
