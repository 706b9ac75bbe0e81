// Stand-in for the Java side of the plugin (the platform's Android SDK and its servers): a plain
// replacement that keeps what the calls give it and answers through UnitySendMessage, as the real
// activity does. It holds no business rules of the platform. This file: the object table, the
// answer path and the result objects; one file per module beside it.
using System;
using System.Collections.Generic;
using System.Globalization;
using com.unity3d.player;
using StringBuilder = EVDANO.Hsp.Util.StringBuilder;
using Code = HSPResult.HSPResultCode;

namespace com.hangame.hsp.unityPlugin
{
    public static partial class HSPUnityPluginActivity
    {
        /// <summary>A date as the plugin's date getters parse it: yyyyMMddHHmmss, with the Gregorian year.</summary>
        static string NativeDate(DateTime date)
        {
            return date.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
        }

        /// <summary>A result as the SDK issues it.</summary>
        class Result
        {
            public int Code;
            public string Domain;
            public string Detail;
        }

        static readonly Dictionary<int, object> objects = new Dictionary<int, object>();
        static int lastObjectNum = 0;

        /// <summary>The name of the GameObject that receives the answers (given to hsp_core_createInstance).</summary>
        static string objectName;

        /// <summary>Keeps an object in the table and gives its number.</summary>
        static int Issue(object value)
        {
            objects[++lastObjectNum] = value;
            return lastObjectNum;
        }

        /// <summary>The object of that number, or null when unknown or of another kind.</summary>
        static T Get<T>(int num) where T : class
        {
            object value;
            return objects.TryGetValue(num, out value) ? value as T : null;
        }

        public static void hsp_global_releaseObject(int objectNum)
        {
            objects.Remove(objectNum);
        }

        static int Success()
        {
            return Issue(new Result { Code = Code.HSP_RESULT_CODE_SUCCESS, Domain = HSPResult.HSPResultDomain.HSP_RESULT_DOMAIN_HSPSERVICE, Detail = "Success" });
        }

        static int Failure(int code, string detail)
        {
            return Issue(new Result { Code = code, Domain = HSPResult.HSPResultDomain.HSP_RESULT_DOMAIN_HSPSERVICE, Detail = detail });
        }

        /// <summary>A success, or NOT_LOGIN while no member is signed in.</summary>
        static int SignedInResult()
        {
            return IsSignedIn() ? Success() : Failure(Code.HSP_RESULT_CODE_NOT_LOGIN, "Not logged in");
        }

        /// <summary>
        /// Writes the fields in order (int, long, string, bool as 1/0, a null string, or a
        /// collection of such fields) and sends them to the controller's handler.
        /// </summary>
        static void Send(string handler, params object[] fields)
        {
            string res = string.Empty;
            Add(ref res, fields);
            UnityPlayer.UnitySendMessage(objectName, handler, res);
        }

        static void Add(ref string res, System.Collections.IEnumerable fields)
        {
            foreach (object field in fields)
            {
                if (field is int)
                {
                    StringBuilder.AddIntValue(ref res, (int)field);
                }
                else if (field is long)
                {
                    StringBuilder.AddLongValue(ref res, (long)field);
                }
                else if (field is bool)
                {
                    StringBuilder.AddIntValue(ref res, (bool)field ? 1 : 0);
                }
                else if (field == null || field is string)
                {
                    StringBuilder.AddStringValue(ref res, (string)field);
                }
                else
                {
                    Add(ref res, (System.Collections.IEnumerable)field);
                }
            }
        }

        public static string hsp_result_toString(int resultNum)
        {
            Result result = Get<Result>(resultNum);
            return result == null ? null : string.Format("[{0}] {1:x} {2}", result.Domain, result.Code, result.Detail);
        }

        public static int hsp_result_getCode(int resultNum)
        {
            Result result = Get<Result>(resultNum);
            return result == null ? Code.HSP_RESULT_CODE_UNKNOWN_ERROR : result.Code;
        }

        public static string hsp_result_getDomain(int resultNum)
        {
            return Get<Result>(resultNum)?.Domain;
        }

        public static string hsp_result_getDetail(int resultNum)
        {
            return Get<Result>(resultNum)?.Detail;
        }

        public static bool hsp_result_isSuccess(int resultNum)
        {
            Result result = Get<Result>(resultNum);
            return result != null && result.Code == Code.HSP_RESULT_CODE_SUCCESS;
        }
    }
}
