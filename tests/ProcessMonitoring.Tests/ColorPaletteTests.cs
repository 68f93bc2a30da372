/*
 * Saves a palette holding one custom colour to a memory stream and loads it back. It then gives
 * Load a BinaryFormatter stream whose root object is a list of strings. The test expects a
 * SerializationException there rather than a loaded palette.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Infragistics.Win.UltraColorPalette;
using Xunit;

namespace ProcessMonitoring.Tests
{
    public class ColorPaletteTests
    {
        [Fact]
        public void LoadsASavedPaletteButRefusesAStreamOfOtherTypes()
        {
            UltraPaletteInfo saved = new UltraPaletteInfo();
            saved.CustomColors.Add(Color.Teal);
            MemoryStream stream = new MemoryStream();
            saved.Save(stream, PaletteInfoCategories.All);
            // Rewinds the stream so that Load reads from the first byte written by Save, not from
            // the end of the stream.
            stream.Position = 0;

            UltraPaletteInfo loaded = new UltraPaletteInfo();
            loaded.Load(stream, PaletteInfoCategories.All);

            Assert.Equal(Color.Teal, loaded.CustomColors[0]);

            MemoryStream other = new MemoryStream();
            new BinaryFormatter().Serialize(other, new List<string> { "not a palette" });
            other.Position = 0;
            Assert.Throws<SerializationException>(() => new UltraPaletteInfo().Load(other, PaletteInfoCategories.All));
        }
    }
}
