/*
 * Abstract contract for messages that report an ID, name and encoded length, and save or load
 * themselves through binary streams.
 */
using System.IO;

namespace HSP.XDR
{
public abstract class IMessage
{
    public abstract int GetID();
    public abstract string GetName();
    public abstract int GetLength();
    public abstract void Save(BinaryWriter Stream);
    public abstract void Load(BinaryReader Stream);
    public abstract void SetSubMessageFlag(bool bSubMsgFlag);
    public abstract bool GetSubMessageFlag();

}
}
