/*
 * Tests the XDR message format through one answer message type. Save writes a four-byte identifier
 * header followed by the count, Load checks that header before reading, and GetLength must match
 * what Save writes.
 */
using System.IO;
using HSP.nomad_1_3;
using HSP.XDR;
using Xunit;

namespace HSP.Tests
{
    public class XdrTests
    {
        /// <summary>
        /// Collects everything the message writes into a byte array so lengths and byte positions
        /// can be checked.
        /// </summary>
        static byte[] Save(IMessage message)
        {
            MemoryStream stream = new MemoryStream();
            message.Save(new BinaryWriter(stream));
            return stream.ToArray();
        }

        [Fact]
        public void SaveThenLoadGivesTheSameCountInNetworkOrder()
        {
            byte[] bytes = Save(new AnsGetGameMateCount { count = 0x01020304 });
            AnsGetGameMateCount loaded = new AnsGetGameMateCount();
            loaded.Load(new BinaryReader(new MemoryStream(bytes)));

            Assert.Equal(0x01020304, loaded.count);
            Assert.Equal(new byte[] { 0x0D, 0xEE, 0x81, 0x0A }, bytes[..4]);
            // The count is written big-endian, so 0x01020304 becomes 1, 2, 3, 4, where
            // BinaryWriter's own Write of an int would give 4, 3, 2, 1.
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, bytes[^4..]);
        }

        [Fact]
        public void LengthEqualsTheBytesWrittenAsAMessageAndAsASubMessage()
        {
            AnsGetGameMateCount message = new AnsGetGameMateCount { count = 7 };
            Assert.Equal(Save(message).Length, message.GetLength());

            // As a sub-message the header is left out, so only the four count bytes are written.
            // The reader must set the same flag to load them.
            message.SetSubMessageFlag(true);
            byte[] bytes = Save(message);
            Assert.Equal(bytes.Length, message.GetLength());
            Assert.Equal(4, bytes.Length);

            AnsGetGameMateCount loaded = new AnsGetGameMateCount();
            loaded.SetSubMessageFlag(true);
            loaded.Load(new BinaryReader(new MemoryStream(bytes)));
            Assert.Equal(7, loaded.count);
        }

        [Fact]
        public void AStreamWithAnotherIdThrows()
        {
            byte[] bytes = Save(new AnsGetGameMateCount { count = 5 });
            // Flips the lowest bit of the last header byte so the identifier no longer matches.
            bytes[3] ^= 1;
            AnsGetGameMateCount loaded = new AnsGetGameMateCount();

            XDRException e = Assert.Throws<XDRException>(() => loaded.Load(new BinaryReader(new MemoryStream(bytes))));
            Assert.Contains("Invalid message identifier", e.Message);
            // The count stays 0, which shows the header is checked before any field is read.
            Assert.Equal(0, loaded.count);
        }
    }
}
