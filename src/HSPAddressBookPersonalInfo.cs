using System;

/// <summary>
/// An entry of the device's address book
/// </summary>
public class HSPAddressBookPersonalInfo
{
    private String name;
    private String phoneNo;

    public HSPAddressBookPersonalInfo(String name, String phoneNo)
    {
        this.name = name;
        this.phoneNo = phoneNo;
    }

    public String GetName()
    {
        return name;
    }

    public String GetPhoneNo()
    {
        return phoneNo;
    }
}
