/*
 * Checks the string packing helpers, which append typed values to a string and read them back from
 * its front in the same order. Also checks the registry that hands out numbers for callback
 * objects.
 */
using EVDANO.Hsp;
using Xunit;
using StringBuilder = EVDANO.Hsp.Util.StringBuilder;

namespace HSP.Tests
{
    public class UtilTests
    {
        [Fact]
        public void EachTypeRoundTripsInOrder()
        {
            string res = string.Empty;
            StringBuilder.AddIntValue(ref res, -42);
            StringBuilder.AddLongValue(ref res, 9876543210L);
            // The payload holds colon, semicolon and digit characters, and it must still come back
            // whole.
            StringBuilder.AddStringValue(ref res, "a:b;12:c");
            // null and the empty string are stored apart and read back apart.
            StringBuilder.AddStringValue(ref res, null);
            StringBuilder.AddStringValue(ref res, "");
            // An int 1 is written so that the bool read at the end has a value to read, and the
            // test expects it to read as true.
            StringBuilder.AddIntValue(ref res, 1);

            int i = 0; long l = 0; string s = "x", n = "x", e = "x"; bool b = false;
            StringBuilder.GetIntValue(ref res, ref i);
            StringBuilder.GetLongValue(ref res, ref l);
            StringBuilder.GetStringValue(ref res, ref s);
            StringBuilder.GetStringValue(ref res, ref n);
            StringBuilder.GetStringValue(ref res, ref e);
            StringBuilder.GetBoolValue(ref res, ref b);

            Assert.Equal(-42, i);
            Assert.Equal(9876543210L, l);
            Assert.Equal("a:b;12:c", s);
            Assert.Null(n);
            Assert.Equal("", e);
            Assert.True(b);
            // Each read consumes its value, so after six reads the string is empty again.
            Assert.Equal("", res);
        }

        [Fact]
        public void ReadsPastTheEndOrOfTheWrongTypeLeaveTheValue()
        {
            string res = string.Empty;
            StringBuilder.AddStringValue(ref res, "text");
            int i = 7;
            // A read of the wrong type fails without consuming anything: i keeps 7, and the string
            // entry is still there for the next read.
            StringBuilder.GetIntValue(ref res, ref i);
            Assert.Equal(7, i);

            string s = null;
            StringBuilder.GetStringValue(ref res, ref s);
            long l = 5; bool b = true;
            StringBuilder.GetLongValue(ref res, ref l);
            StringBuilder.GetBoolValue(ref res, ref b);
            string garbage = "12:short";
            // A malformed input makes the read fail and is left untouched, and s keeps the text
            // read earlier.
            StringBuilder.GetStringValue(ref garbage, ref s);

            Assert.Equal("text", s);
            Assert.Equal(5, l);
            Assert.True(b);
            Assert.Equal("12:short", garbage);
        }

        [Fact]
        public void CallbackNumbersAreDistinctAndARemovedOneGivesNull()
        {
            object first = new object(), second = new object();
            int a = HSPCallbackHandler.RegisterCallback(first);
            // Registering the same object twice gives two distinct numbers, and each can be
            // removed on its own. The number -1 is not handed out, and looking it up gives null.
            int b = HSPCallbackHandler.RegisterCallback(first);

            Assert.NotEqual(a, b);
            Assert.NotEqual(-1, a);
            Assert.Same(first, HSPCallbackHandler.GetCallback(a));
            HSPCallbackHandler.UnregisterCallback(a);
            Assert.Null(HSPCallbackHandler.GetCallback(a));
            Assert.Same(first, HSPCallbackHandler.GetCallback(b));
            Assert.Null(HSPCallbackHandler.GetCallback(-1));
        }
    }
}
