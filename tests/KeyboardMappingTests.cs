/*
 * Checks that KeyboardMapping converts by culture, that a later mapping for the same key replaces
 * the earlier one, and that unmapped keys or cultures return the typed character.
 */
using FastColoredTextBoxNS;
using Xunit;

namespace Tests
{
    public class KeyboardMappingTests
    {
        [Fact]
        public void Convert_UsesLastMapping_AndFallsBackToTypedCharacter()
        {
            KeyboardMapping mapping = new KeyboardMapping();
            mapping.AddKeyData("ru-RU", 'q', 'й');
            Assert.Equal('й', mapping.Convert("ru-RU", 'q'));
            mapping.AddKeyData("ru-RU", 'q', 'ц');
            Assert.Equal('ц', mapping.Convert("ru-RU", 'q'));
            Assert.Equal('w', mapping.Convert("ru-RU", 'w'));
            Assert.Equal('q', mapping.Convert("de-DE", 'q'));

            // The one-argument Convert looks up CurrentInputCulture.
            mapping.AddKeyData(mapping.CurrentInputCulture, 'a', 'ф');
            Assert.Equal('ф', mapping.Convert('a'));
        }
    }
}
