/*
 * Checks that Resources.GetString returns the embedded resource text for a known name and null for
 * an unknown name. Also checks that a string set through Resources.Customizer overrides the text
 * until it is set back to null, as seen through DocumentEncryptedException's default message.
 */
using Infragistics.Documents.Core;
using Xunit;

namespace Documents.Core.Tests
{
    public class ResourcesTests
    {
        /// <summary>
        /// DocumentEncryptedException builds its default Message from this resource name, so the
        /// two tests observe the same string.
        /// </summary>
        private const string EncryptedMessageKey = "LE_DocumentEncryptedException_DefaultMessage";

        [Fact]
        public void GetString_ReturnsTheTextOfTheEmbeddedResources()
        {
            Assert.Equal("The document is encrypted. Encrypted documents are not supported.", Resources.GetString(EncryptedMessageKey));
        }

        [Fact]
        public void Customizer_ReplacesTheStringUntilRemoved()
        {
            // The override is shared static state, so it must be undone even if the assertion
            // fails, or later tests would see the customized text.
            Resources.Customizer.SetCustomizedString(EncryptedMessageKey, "Verschlüsselt.");
            try
            {
                Assert.Equal("Verschlüsselt.", new DocumentEncryptedException().Message);
            }
            finally
            {
                // Passing null clears the override rather than storing a null string, which the
                // assertion after the block relies on.
                Resources.Customizer.SetCustomizedString(EncryptedMessageKey, null);
            }

            Assert.Equal("The document is encrypted. Encrypted documents are not supported.", new DocumentEncryptedException().Message);
        }

        [Fact]
        public void GetString_OfAnUnknownNameIsNull()
        {
            // An unknown name yields null rather than throwing.
            Assert.Null(Resources.GetString("NoSuchResource"));
        }
    }
}
