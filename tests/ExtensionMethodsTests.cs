/*
 * Checks the string and number converters on valid text and on text they cannot parse.
 */
using System;
using Xunit;

namespace MidiStylusLibrary.Tests
{
    public class ExtensionMethodsTests
    {
        [Fact]
        public void ConvertersConvertGoodInput()
        {
            Guid guid = Guid.NewGuid();

            Assert.Equal(new DateTime(2026, 12, 13), "2026-12-13".ToDateTime());
            Assert.Equal(42, "42".ToInteger32());
            // The number 65 is taken as a character code and gives 'A'.
            Assert.Equal('A', 65.ToCharacter());
            Assert.True("true".ToBoolean());
            Assert.Equal(guid, guid.ToString().ToGuid());
        }

        [Fact]
        public void ConvertersFallBackOnBadInput()
        {
            // Bad input never throws; each converter returns its fallback of DateTime.MinValue, 0,
            // a space, false or Guid.Empty, and ToGuid accepts null too.
            Assert.Equal(DateTime.MinValue, "not a date".ToDateTime());
            Assert.Equal(0, "forty-two".ToInteger32());
            Assert.Equal(' ', "AB".ToCharacter());
            Assert.False("yes".ToBoolean());
            Assert.Equal(Guid.Empty, "not a guid".ToGuid());
            Assert.Equal(Guid.Empty, ((object)null).ToGuid());
        }
    }
}
