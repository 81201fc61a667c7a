/*
 * xUnit tests that drive the fan-deck and RM200 match converters through one shared local ID
 * tracker. The constructor registers two fan-deck colors under IDs 1 and 2, and xUnit builds a new
 * class instance for every test, so each test starts from exactly that state. Read assembles
 * fan-deck XML in which sample c1 maps to object 2. The tests check the palette name, attributes
 * and notes, which color values are dropped, the RM200 XML, and the color specifications added to
 * a CxF document.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Serialization;
using WelroLio.UI.Controls;
using WelroLio.Core.ColorObjectSupport;
using Xunit;
using cxf_v3 = com.colorexchangeformat.v3;

namespace WelroLioCxf3.Tests
{
    public class Cxf3ConverterTests
    {
        /// <summary>
        /// All five identification fields. Per the first test, Name and GUID become the palette's
        /// Name and ObjectId, and Edition, Version and Supplier become Fandeck/Identification
        /// attributes.
        /// </summary>
        private const string Identification = "<Identification><Name>Deck</Name><Edition>3</Edition><Version>1.0</Version><Supplier>Acme</Supplier><GUID>g-1</GUID></Identification>";

        private readonly Cxf3LocalIdTracker _localIdTracker = new Cxf3LocalIdTracker();
        private readonly Cxf3FanDeckConverter _fanDeckConverter;
        private readonly Cxf3RM200MatchConverter _matchConverter;
        private readonly Palette _fanDeck = new Palette();

        public Cxf3ConverterTests()
        {
            _fanDeckConverter = new Cxf3FanDeckConverter(_localIdTracker, new CultureUtility(), new ColorNoteLogic());
            _matchConverter = new Cxf3RM200MatchConverter(new Cxf3ColorSpecConverter(), _localIdTracker);
            foreach (var objectId in new[] { "1", "2" })
            {
                // Same setup as the example program: each color points at its palette and is
                // registered before any read.
                var color = new Color { ColorConditions = _fanDeck };
                _fanDeck.Colors.Add(color);
                _localIdTracker.AssociateObjectWithId(objectId, color);
            }
        }

        private void Read(string identification, params string[] notes)
        {
            // Each note string is "language kind text"; e.g. "en-US Small Red" becomes a Notes
            // element with lang en-US holding a Note of Kind Small with text Red, all for ColorId
            // c1. Note text therefore cannot contain spaces.
            var supplements = notes.Select(note => note.Split(' ')).Select(note => string.Format(
                "<Notes lang='{0}'><Color ColorId='c1'><Color><Note Kind='{1}'>{2}</Note></Color></Color></Notes>", note[0], note[1], note[2]));
            // The sample ties ColorId c1 to ObjectId 2, so every note lands on the color
            // registered as 2. With no notes the Supplements element is left out entirely, which
            // the second test relies on.
            _fanDeckConverter.ConvertFromCustomXmlForRead("<Fandeck xmlns='http://colorexchangeformat.com/CxF-Fandeck-1.0'>" + identification
                + "<Pages><Page><Sample ColorId='c1' ObjectId='2'/></Page></Pages>"
                + (notes.Length == 0 ? "" : "<Supplements><CustomColorNotes>" + string.Concat(supplements) + "</CustomColorNotes></Supplements>") + "</Fandeck>", _fanDeck);
        }

        private static Color Measured(Color bridgedColor, string device)
        {
            // Serial is always 7, so device RM200 gives color specification ID CS-Device-RM200-7;
            // the date is fixed at local midnight so the Date text can be asserted exactly.
            return new Color { BridgedColor = bridgedColor, MeasurementDate = new DateTime(2026, 1, 2), MeasurementDeviceName = device, MeasurementDeviceSerialNumber = "7", Tags = "match" };
        }

        [Fact]
        public void FanDeckReadFillsPaletteAndSkipsUnknownLanguage()
        {
            // Seeds Tags with the fan-deck-name key and an unrelated key. After the read only Kept
            // remains, so the read is expected to remove just that one entry.
            var tags = _fanDeck.Attributes.GetAttributes("Tags");
            tags.Add(Cxf3FanDeckConverter.FileInformationAttributes.FanDeckName, "Deck");
            tags.Add("Kept", "yes");

            // Three note sets for c1; xx-nowhere matches no culture, so that set is expected to be
            // dropped rather than failing the read.
            Read(Identification, "en-US Small Red", "de-DE Large Rot", "xx-nowhere Tiny Skip");

            Assert.Equal("Deck g-1", _fanDeck.Name + " " + _fanDeck.ObjectId);
            // Only the optional fields become attributes, in the order Edition, Version, Supplier.
            Assert.Equal(new[] { "Edition 3", "Version 1.0", "Supplier Acme" },
                         _fanDeck.Attributes.GetAttributes("Fandeck").GetAttributes("Identification").Select(a => a.Key + " " + a.Value));
            Assert.Equal(new[] { "Kept" }, tags.Keys);
            var noted = _localIdTracker.GetObject<Color>("2");
            // Note sets keep file order, one note each, so the searchable note joins their texts
            // as "Red Rot".
            Assert.Equal(new[] { "en-US Small Red", "de-DE Large Rot" }, noted.ColorNoteSets.SelectMany(s => s.Notes.Select(n => s.Language + " " + n.Key + " " + n.Value)));
            Assert.Equal("Red Rot", noted.SearchableColorNote);
            // No sample in the file maps to object 1, so that color gains no note sets.
            Assert.Empty(_localIdTracker.GetObject<Color>("1").ColorNoteSets);
        }

        [Fact]
        public void FanDeckReadWithoutSupplementsFillsIdentificationOnlyAndRejectsUnknownNoteKind()
        {
            Read("<Identification><Name>Bare</Name></Identification>");

            Assert.Equal("Bare", _fanDeck.Name);
            // Without a GUID the palette gets no ObjectId.
            Assert.Null(_fanDeck.ObjectId);
            // With no optional identification fields, no Fandeck attribute dictionary is created
            // at all.
            Assert.False(_fanDeck.Attributes.ContainsKey("Fandeck"));
            // Huge is no ColorNoteTypes member, so the read is expected to throw
            // ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => Read(Identification, "en-US Huge Red"));
        }

        [Fact]
        public void ReadColorValueDropsOnlyProhibitedColorSpecs()
        {
            ColorValue prohibited = new ColorValueTristimulus { IlluminantColor = new IlluminantColor { Name = "CS-GE-D50" } };
            ColorValue allowed = new ColorValueTristimulus { IlluminantColor = new IlluminantColor { Name = "CS-D50" } };
            // kept holds the same prohibited value but goes only to the match converter, which is
            // expected to leave it unchanged.
            ColorValue kept = prohibited;

            _fanDeckConverter.ConvertReadColorValue(ref prohibited);
            _fanDeckConverter.ConvertReadColorValue(ref allowed);
            _matchConverter.ConvertReadColorValue(ref kept);

            Assert.Null(prohibited);
            Assert.NotNull(allowed);
            Assert.NotNull(kept);
        }

        [Fact]
        public void RM200WriteGivesOneFanDeckAMatchPerColorAndAddsDeviceSpecs()
        {
            // Where .NET takes the local zone from TZ, this zone and the cache reset make local
            // times carry a negative half-hour offset, which the Date assertion checks as -03:30.
            Environment.SetEnvironmentVariable("TZ", "America/St_Johns");
            TimeZoneInfo.ClearCachedData();
            // Read with no notes sets the deck's name and GUID, which the Fandeck element needs.
            Read(Identification);
            // Two measured colors bridge to fan-deck colors 1 and 2; the third bridges to nothing.
            var measured = new Palette { Colors = { Measured(_fanDeck.Colors[0], "RM200"), Measured(_fanDeck.Colors[1], "RM200"), Measured(null, "RM200") } };
            var cxfDoc = new cxf_v3.CxF();

            var rm200 = XElement.Parse(_matchConverter.ConvertToCustomXmlForWrite(measured, cxfDoc));
            // All three colors share one device and serial, so the first write adds one
            // specification.
            Assert.Equal(1u, cxfDoc.Resources.ColorSpecificationCollection.size_ColorSpecification());
            // Same document and tracker: a new device adds exactly one more specification, and the
            // existing one is not added again.
            _matchConverter.ConvertToCustomXmlForWrite(new Palette { Colors = { Measured(null, "Other") } }, cxfDoc);
            Assert.Equal(2u, cxfDoc.Resources.ColorSpecificationCollection.size_ColorSpecification());

            XNamespace ns = _matchConverter.SupportedNamespace;
            var fanDeck = rm200.Element(ns + "Fandecks").Elements().Single();
            // Both bridged colors come from one deck, so there is a single Fandeck element with Id
            // F1 and child values in GUID, Name, Edition, Version, Supplier order.
            Assert.Equal("F1 g-1 Deck 3 1.0 Acme", fanDeck.Attribute("Id").Value + " " + string.Join(" ", fanDeck.Elements().Select(e => e.Value)));
            var matches = rm200.Element(ns + "Matches").Elements().ToList();
            // The unbridged match has no Color element, so its joined attributes are empty.
            Assert.Equal(new[] { "F1 1", "F1 2", "" }, matches.Select(m => string.Join(" ", m.Elements(ns + "Color").Attributes().Select(a => a.Value))));
            // Apart from Color, every match has exactly Date, Device and Text, in that order.
            Assert.All(matches, m => Assert.Equal("Date Device Text", string.Join(" ", m.Elements().Select(e => e.Name.LocalName).Where(n => n != "Color"))));
            Assert.Equal("2026-01-02T00:00:00-03:30", matches[0].Element(ns + "Date").Value);
            // The unbridged match still refers to its device's color specification.
            Assert.Equal("CS-Device-RM200-7", matches[2].Element(ns + "Device").Attribute("ColorSpecificationId").Value);
        }

        [Fact]
        public void RM200WriteNamesTheBindingErrorForFanDeckWithoutObjectId()
        {
            // Without Read, the deck has neither name nor ObjectId, so writing its Fandeck hits a
            // null value.
            var measured = new Palette { Colors = { Measured(_fanDeck.Colors[0], "RM200") } };

            var error = Assert.Throws<InvalidOperationException>(() => _matchConverter.ConvertToCustomXmlForWrite(measured, new cxf_v3.CxF()));
            // The message is expected to carry the elmx_error name, after the "CxF3 binding error:
            // " prefix from ThrowLmxErrorException.
            Assert.Contains("null_value", error.Message);
        }

        [Fact]
        public void ConvertersArePickedByNamespaceAndWriteType()
        {
            var converters = new ICxf3CustomResourceConverter[] { _fanDeckConverter, _matchConverter };

            // Concatenating a converter with a string calls its ToString, so this expects ToString
            // to return the supported namespace, followed by the write type.
            Assert.Equal("http://colorexchangeformat.com/CxF-Fandeck-1.0 FanDeckCustomResource", converters[0] + " " + converters[0].SupportedWriteType);
            Assert.Equal("http://colorexchangeformat.com/CxF-RM200-Matches-1.0 MatchCustomResource", converters[1] + " " + converters[1].SupportedWriteType);
        }
    }
}
