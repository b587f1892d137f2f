using Infragistics.Documents.Core;
using Xunit;

namespace Documents.Core.Tests
{
    public class ResourcesTests
    {
        private const string EncryptedMessageKey = "LE_DocumentEncryptedException_DefaultMessage";

        [Fact]
        public void GetString_ReturnsTheTextOfTheEmbeddedResources()
        {
            Assert.Equal("The document is encrypted. Encrypted documents are not supported.", Resources.GetString(EncryptedMessageKey));
        }

        [Fact]
        public void DocumentEncryptedException_DefaultMessageComesFromTheResources()
        {
            Assert.Equal(Resources.GetString(EncryptedMessageKey), new DocumentEncryptedException().Message);
        }

        [Fact]
        public void Customizer_ReplacesTheStringUntilReset()
        {
            Resources.Customizer.SetCustomizedString(EncryptedMessageKey, "Verschlüsselt.");
            try
            {
                Assert.Equal("Verschlüsselt.", new DocumentEncryptedException().Message);
            }
            finally
            {
                Resources.Customizer.ResetCustomizedString(EncryptedMessageKey);
            }

            Assert.Equal("The document is encrypted. Encrypted documents are not supported.", new DocumentEncryptedException().Message);
        }

        [Fact]
        public void GetString_OfAnUnknownNameIsNull()
        {
            Assert.Null(Resources.GetString("NoSuchResource"));
        }
    }
}
