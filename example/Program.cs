// The start: does Unity's part (the scene's GameObject with the controller), then what a game does
// first: create the SDK instance, log in, print the result, and log out.
using System;
using UnityEngine;

class Program : HSPCore.HSPLoginCB, HSPCore.HSPLogoutCB
{
    static void Main()
    {
        GameObject plugin = new GameObject("HSPUnityPlugin");
        plugin.AddComponent<HSPUnityPluginController>();

        HSPCore.CreateInstance();
        HSPCore.GetInstance().Login(false, new Program());
        HSPCore.GetInstance().Logout(new Program());
        Console.WriteLine("State after logout: " + HSPCore.GetInstance().GetState());
    }

    public void OnLogin(HSPResult result, bool isPlayable)
    {
        Console.WriteLine("Login: " + (result.IsSuccess() ? "success" : "failed") + " (" + result + ")");
        Console.WriteLine("Member no: " + HSPCore.GetInstance().GetMemberNo());
        Console.WriteLine("State: " + HSPCore.GetInstance().GetState());
    }

    public void OnLogout(HSPResult result)
    {
        Console.WriteLine("Logout: " + (result.IsSuccess() ? "success" : "failed"));
    }
}
