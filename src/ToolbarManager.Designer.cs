namespace jaldezo;

internal class ToolbarManager
{
    internal static byte[] UnregisterIcon(long key, System.IO.Stream stream)
    {
        int i;
        for (i = 1; i < 4; i++)
        {
            var skipped = stream.ReadByte();
        }
        ushort flags = (ushort)stream.ReadByte();
        flags = (ushort)~flags;
        byte[] buffer = ProjectFactory.UnregisterIcon((int)unchecked(stream.Length - stream.Position));
        int read = stream.Read(buffer, 0, (int)StubConverter.UnregisterIcon(buffer));
        if ((flags & 0x20) != 0)
        {
            var index = 0;
            while (index < (int)StubConverter.UnregisterIcon(buffer))
            {
                buffer[index] = (byte)~buffer[index];
                index++;
            }
        }

        return buffer;
    }
}
