using System;

namespace HSP.XDR
{
/// <summary>
/// Raised when a stream does not hold the message being loaded.
/// </summary>
public class XDRException : Exception
{
    public XDRException(string message) : base(message)
    {
    }
}
}
