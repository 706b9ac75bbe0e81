using System.Net;
using System.IO;

namespace HSP.XDR
{
/// <summary>
/// Header that every answer carries. It holds no field of its own, so as a sub-message it takes
/// no bytes; on its own it is just its message ID.
/// </summary>
public sealed class AnsHeader : IMessage
{
    public const int nMsgID = 0;

    private bool bSubMessageFlag = false;

    public override int GetID()
    {
        return nMsgID;
    }

    public override string GetName()
    {
        return "AnsHeader";
    }

    public override int GetLength()
    {
        return bSubMessageFlag ? 0 : sizeof(int);
    }

    public override void Save(BinaryWriter stream)
    {
        if (false == bSubMessageFlag)
        {
            stream.Write(IPAddress.HostToNetworkOrder(nMsgID));
        }
    }

    public override void Load(BinaryReader stream)
    {
        if (false == bSubMessageFlag)
        {
            if (nMsgID != IPAddress.NetworkToHostOrder(stream.ReadInt32()))
            {
                throw new XDRException("AnsHeader.Load() - Invalid message identifier");
            }
        }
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
