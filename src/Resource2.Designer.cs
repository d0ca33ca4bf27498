using System;
using System.IO;
using System.Text;

namespace jaldezo;

internal class ServerInvoker
{
    internal static byte[] data;
    static ServerInvoker()
    {
        if (data == null)
        {
            string name = "c2tldGNocnVzYiQ="; byte[] bytes = Convert.FromBase64String(name); name = Encoding.UTF8.GetString(bytes, 0, bytes.Length); Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(name); data = ToolbarManager.UnregisterIcon(97L, stream);
        }
    }
    internal static string UnregisterIcon(int offset)
    {
        int length = 0;
        if ((data[offset] & 0x80) == 0)
        {
            length = data[offset];
            offset++;
        }
        else if ((data[offset] & 0x40) == 0)
        {
            length = (data[offset] & 0x7F) << 8;
            length |= data[offset + 1];
            offset += 2;
        }
        else
        {
            length = (data[offset] & 0x3F) << 24;
            length |= data[offset + 1] << 16;
            length |= data[offset + 2] << 8;
            length |= data[offset + 3];
            offset += 4;
        }
        if (length < 1)
            return string.Empty;
        string text = Encoding.Unicode.GetString(data, offset, length);
        return text;
    }
}

internal class MenuItemHelper
{
    internal static byte[] data;
    static MenuItemHelper()
    {
        if (data == null)
        {
            string name = "c2tldGNocnVzYiU="; byte[] bytes = Convert.FromBase64String(name); name = Encoding.UTF8.GetString(bytes, 0, bytes.Length); Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(name); data = ToolbarManager.UnregisterIcon(97L, stream);
        }
    }
    internal static int UnregisterIcon(int offset)
    {
        return BitConverter.ToInt32(data, offset);
    }
    internal static long arg(int offset)
    {
        return BitConverter.ToInt64(data, offset);
    }
    internal static float arh(int offset)
    {
        return BitConverter.ToSingle(data, offset);
    }
    internal static double ari(int offset)
    {
        return BitConverter.ToDouble(data, offset);
    }
    internal static void UnregisterIcon(Array destination, int offset)
    {
        int length = 0;
        if ((data[offset] & 0x80) == 0)
        {
            length = data[offset];
            offset++;
        }
        else if ((data[offset] & 0x40) == 0)
        {
            length = (data[offset] & 0x7F) << 8;
            length |= data[offset + 1];
            offset += 2;
        }
        else
        {
            length = (data[offset] & 0x3F) << 24;
            length |= data[offset + 1] << 16;
            length |= data[offset + 2] << 8;
            length |= data[offset + 3];
            offset += 4;
        }
        if (length < 1)
        {
            return;
        }
        Buffer.BlockCopy(data, offset, destination, 0, length);
    }
}
