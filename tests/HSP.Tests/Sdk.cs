using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HSP.Tests
{
    /// <summary>
    /// Starts the plugin as the example does (the GameObject with the controller, CreateInstance,
    /// Login) once for all tests, and makes callback objects that record what they receive.
    /// </summary>
    public static class Sdk
    {
        static bool started;

        /// <summary>The SDK created and a member signed in.</summary>
        public static HSPCore Start()
        {
            if (!started)
            {
                new GameObject("HSPUnityPlugin").AddComponent<HSPUnityPluginController>();
                HSPCore.CreateInstance();
                started = true;
            }
            if (HSPCore.GetInstance().GetState() != HSPCore.HSPState.HSP_STATE_ONLINE)
            {
                HSPCore.GetInstance().Login(false, Callback<HSPCore.HSPLoginCB>(out _));
            }
            return HSPCore.GetInstance();
        }

        /// <summary>
        /// Goes on as a new member (ResetAccount) and gives its number. The stand-in numbers members
        /// in turn, so a test can act towards the next member before it exists.
        /// </summary>
        public static long NewMember()
        {
            HSPCore core = Start();
            core.ResetAccount(Callback<HSPCore.HSPResetAccountCB>(out _));
            return core.GetMemberNo();
        }

        /// <summary>A callback of interface T whose calls are recorded in the answer.</summary>
        public static T Callback<T>(out Answer answer)
        {
            T callback = DispatchProxy.Create<T, Answer>();
            answer = (Answer)(object)callback;
            return callback;
        }

        /// <summary>Runs the action while the current culture counts years in the Thai Buddhist calendar.</summary>
        public static void InBuddhistEra(Action action)
        {
            CultureInfo before = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("th-TH");
            try
            {
                action();
            }
            finally
            {
                CultureInfo.CurrentCulture = before;
            }
        }
    }

    /// <summary>The calls a callback received: the method's name and arguments.</summary>
    public class Answer : DispatchProxy
    {
        public readonly List<(string Method, object[] Args)> Calls = new List<(string, object[])>();

        /// <summary>The arguments of the only call.</summary>
        public object[] Args
        {
            get { return Assert.Single(Calls).Args; }
        }

        /// <summary>The result argument of the only call.</summary>
        public HSPResult Result
        {
            get { return Assert.Single(Args, a => a is HSPResult) as HSPResult; }
        }

        public T Arg<T>(int index)
        {
            return (T)Args[index];
        }

        protected override object Invoke(MethodInfo method, object[] args)
        {
            Calls.Add((method.Name, args));
            return null;
        }
    }
}
