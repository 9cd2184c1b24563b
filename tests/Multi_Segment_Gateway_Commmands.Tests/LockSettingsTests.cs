/*
 * Checks that CreateKey returns a 16-character ASCII key whose last eight characters are the
 * customer key's decimal digits.
 */
using System.Text;
using Multi_Segment_Gateway_Commmands;
using Xunit;

namespace Multi_Segment_Gateway_Commmands.Tests
{
    public class LockSettingsTests
    {
        [Fact]
        public void CreateKeyPutsTheInternalCodeBeforeTheCustomerKey()
        {
            byte[] key = new LockSettings { CustomerKey = 12345678 }.CreateKey();

            // With CustomerKey 12345678, the key is eight other characters followed by "12345678".
            Assert.Equal("4680530812345678", Encoding.ASCII.GetString(key));
        }
    }
}
