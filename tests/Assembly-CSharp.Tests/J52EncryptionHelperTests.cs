/*
 * Round-trips a string through Encrypt and checks that the encrypted form differs from the plain
 * text.
 */
using Xunit;

public class J52EncryptionHelperTests : GameTest
{
    [Fact]
    public void EncryptionHelper()
    {
        string secret = Encrypt.Encrypts("Coin:1200");
        Assert.NotEqual("Coin:1200", secret);
        Assert.Equal("Coin:1200", Encrypt.Decrypt(secret));
    }
}
