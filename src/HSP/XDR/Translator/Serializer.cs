using System.IO;
using System.Net;

namespace HSP.XDR.Translator
{
/// <summary>
/// Writes and reads the fields of a message: ints as 4 bytes in network byte order, and messages
/// inside another message as sub-messages, without their ID.
/// </summary>
public static class Serializer
{
    public static int GetIntLength(int value)
    {
        return sizeof(int);
    }

    public static int GetMessageLength(IMessage message)
    {
        message.SetSubMessageFlag(true);
        return message.GetLength();
    }

    public static void SaveInt(BinaryWriter stream, int value)
    {
        stream.Write(IPAddress.HostToNetworkOrder(value));
    }

    public static int LoadInt(BinaryReader stream)
    {
        return IPAddress.NetworkToHostOrder(stream.ReadInt32());
    }

    public static void SaveMessage(BinaryWriter stream, IMessage message)
    {
        message.SetSubMessageFlag(true);
        message.Save(stream);
    }

    public static void LoadMessage(BinaryReader stream, IMessage message)
    {
        message.SetSubMessageFlag(true);
        message.Load(stream);
    }
}
}
