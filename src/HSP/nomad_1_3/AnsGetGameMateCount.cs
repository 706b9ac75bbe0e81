/*
 * Serializes a reply made of an AnsHeader and an integer count. When the sub-message flag is
 * clear, the message ID comes first in network byte order: GetLength counts it, Save writes it and
 * Load reads and checks it. When the flag is set, the ID is omitted, so the caller must set the
 * flag the same way on both the writing and the reading side.
 */
using System.Net;
using System.IO;
using HSP.XDR;
using HSP.XDR.Translator;

namespace HSP.nomad_1_3
{
public sealed class AnsGetGameMateCount : IMessage
{
    /// <summary>
    /// Written and checked as the first four bytes of a top-level message.
    /// </summary>
    public const int nMsgID = 0xDEE810A; //        233734410

    private   bool  bSubMessageFlag = false;
    public    AnsHeader header = new AnsHeader();
    public    int count;

    public AnsGetGameMateCount()
    {
        bSubMessageFlag = false;
    }

    public override int GetID()
    {
        return nMsgID;
    }

    public override string GetName()
    {
        return "AnsGetGameMateCount";
    }

    public override int GetLength()
    {
        int iSize = 0;

        // For a top-level message the length is the ID plus the header plus the count; as a
        // sub-message it is only the header and the count.
        if (false == bSubMessageFlag)
        {
            iSize += Serializer.GetIntLength(nMsgID);
        }

        iSize += Serializer.GetMessageLength(header);
        iSize += Serializer.GetIntLength(count);
   
        return iSize;
    }

    public override void Save(BinaryWriter stream)
    {
        if (false == bSubMessageFlag)
        {
            stream.Write(IPAddress.HostToNetworkOrder(nMsgID));
        }

        // Header then count; Load reads in this same order, and GetLength sums the same parts.
        Serializer.SaveMessage(stream, header);
        Serializer.SaveInt(stream, count);
   }

    public override void Load(BinaryReader stream)
    {
        if (false == bSubMessageFlag)
        {
            int iMsgID = IPAddress.NetworkToHostOrder(stream.ReadInt32());
            // ReadInt32 has already consumed four bytes, so on a mismatch the stream is left past
            // the ID when XDRException is thrown.
            if (nMsgID != iMsgID)
            {
                throw new XDRException("AnsGetGameMateCount.Load() - Invalid message identifier");
            }
        }

        Serializer.LoadMessage(stream, header);
        count = Serializer.LoadInt(stream);
   }

    public override void SetSubMessageFlag(bool bSubMessageFlag)
    {
        this.bSubMessageFlag = bSubMessageFlag;
    }
    
    public override bool GetSubMessageFlag()
    {
        return bSubMessageFlag;
    }
}
}
