using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using log4net;
using WelroLio.Core.Config;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ColorObjectSupport;
using WelroLio.UI.Controls;
using com.colorexchangeformat.CxF3;
using cxf_v3 = com.colorexchangeformat.v3;
using cxfFandeck = com.colorexchangeformat.CxF3Fandeck;

namespace WelroLio.Core.Serialization
{
    /// <summary>
    /// Reads the fan deck custom resource into a palette, setting its name, GUID and identification
    /// attributes and attaching per-language color notes to its colors.
    /// </summary>
    [InjectedSingleton]
    public class Cxf3FanDeckConverter : Cxf3BaseConverter, ICxf3FanDeckConverter, ICxf3CustomResourceConverter
    {
        public static class FileInformationAttributes
        {
            public const string FanDeckName             = "FandeckName";
            public const string FanDeckShortName        = "FandeckShortName";
            public const string FanDeckVersion          = "FandeckVersion";
            public const string FanDeckId               = "FandeckId";
            public const string Company                 = "Company";
        }
        public static class FanDeckAttributes
        {
            public const string FanDeck             = "Fandeck";

            public const string Identification      = "Identification";
            public const string Edition             = "Edition";
            public const string Version             = "Version";
            public const string Supplier            = "Supplier";
        }

        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private static readonly bool IsLogErrorEnabled = Log.IsErrorEnabled;

        public string SupportedNamespace
        {
            get { return "http://colorexchangeformat.com/CxF-Fandeck-1.0"; }
        }

        /// <summary>
        /// Tristimulus values whose illuminant color specification name starts with this prefix are
        /// dropped on read.
        /// </summary>
        private const string ProhibitedColorSpecIdPrefix = "CS-GE";

        private readonly ICxf3LocalIdTracker _localIdTracker;
        private readonly ICultureUtility _cultureUtility;
        private readonly IColorNoteLogic _colorNoteLogic;

        public Cxf3FanDeckConverter(ICxf3LocalIdTracker localIdTracker, ICultureUtility cultureUtility,
                                    IColorNoteLogic colorNoteLogic)
        {
            _localIdTracker = localIdTracker;
            _cultureUtility = cultureUtility;
            _colorNoteLogic = colorNoteLogic;
        }

        public override string ToString()
        {
            return SupportedNamespace;
        }

        /// <summary>
        /// Only tristimulus values are examined; other value kinds pass through unchanged. Setting
        /// the reference to null discards the value.
        /// </summary>
        public void ConvertReadColorValue( ref ColorValue colorValue )
        {
            var cvtt = colorValue as ColorValueTristimulus;
            if (cvtt == null)
                return;
            var colorSpecName = cvtt.IlluminantColor.Name;
            if (colorSpecName.StartsWith(ProhibitedColorSpecIdPrefix))
                colorValue = null;
        }

        public void ConvertFromCustomXmlForRead(string cxfCustomXml, Palette palette)
        {
            // The file-information tags are cleared before parsing, so these entries are not kept
            // on the palette; identification is stored under the Fandeck attribute instead.
            RemoveDuplicateTags(palette);
            using (var fanDeck = new cxfFandeck.Fandeck())
            {
                fanDeck.fromString(cxfCustomXml);
                UpdatePaletteFromCxfIdentification(fanDeck, palette);
                ReadColorNoteValues(fanDeck, palette);
            }
        }

        private static void RemoveDuplicateTags(IAttributeContainer palette)
        {
            var tags = palette.Attributes.GetAttributes("Tags");
            tags.Remove(FileInformationAttributes.FanDeckName);
            tags.Remove(FileInformationAttributes.FanDeckShortName);
            tags.Remove(FileInformationAttributes.FanDeckVersion);
            tags.Remove(FileInformationAttributes.FanDeckId);
            tags.Remove(FileInformationAttributes.Company);
        }

        private static void UpdatePaletteFromCxfIdentification(cxfFandeck.Fandeck cxfFanDeck, Palette palette)
        {
            var fanDeckIdentification = new AttributeDictionary();
            var cxfIdentification = cxfFanDeck.Identification;
            palette.SetName(cxfIdentification.Name, false);
            if (cxfIdentification.isset_Edition())
                fanDeckIdentification.Add(FanDeckAttributes.Edition, cxfIdentification.Edition);
            if (cxfIdentification.isset_Version())
                fanDeckIdentification.Add(FanDeckAttributes.Version, cxfIdentification.Version);
            if(cxfIdentification.isset_Supplier())
                fanDeckIdentification.Add(FanDeckAttributes.Supplier, cxfIdentification.Supplier);
            if(cxfIdentification.isset_GUID())
                palette.ObjectId = cxfIdentification.GUID;
            // The Fandeck attribute is created only when Edition, Version or Supplier is present.
            // The RM200 match writer reads these same keys back, so renaming them breaks that
            // round trip.
            if (fanDeckIdentification.Count > 0)
            {
                var fanDeck = new AttributeDictionary();
                palette.Attributes.Add(FanDeckAttributes.FanDeck, fanDeck);
                fanDeck.Add(FanDeckAttributes.Identification, fanDeckIdentification);
            }
        }

        private void ReadColorNoteValues(cxfFandeck.Fandeck cxfFanDeck, Palette palette)
        {
            // Notes are optional. Without Supplements or CustomColorNotes nothing further runs,
            // not even the searchable-note update.
            if (!cxfFanDeck.isset_Supplements())
                return;
            var supplements = cxfFanDeck.Supplements;
            if (!supplements.isset_CustomColorNotes())
                return;
            var customColorNotes = supplements.CustomColorNotes;
            // Samples must be registered before any note list is converted, because each note set
            // finds its sample by ColorId.
            AssociateSamplesWithIds(cxfFanDeck);
            for (var languageIndex = 0; languageIndex < customColorNotes.size_Notes(); languageIndex++)
            {
                var cxfNotesLanguageList = customColorNotes.get_Notes((uint) languageIndex);
                ConvertCxfColorNoteSetList(cxfNotesLanguageList);
            }

            SetSearchableColorNotes(palette);
        }

        private void ConvertCxfColorNoteSetList(cxfFandeck.Notes cxfNoteList)
        {
            var languageName = cxfNoteList.lang;
            var culture = _cultureUtility.GetCulture(languageName);
            if (culture == null)
            {
                // An unrecognized language skips only its own list; other languages are still
                // read.
                if (IsLogErrorEnabled) Log.ErrorFormat("Skipping note list for language [{0}] because it is not recognized as a valid culture.", languageName);
                return;
            }
            for (var colorIndex = 0; colorIndex < cxfNoteList.size_Color(); colorIndex++)
            {
                var textNoteColors = cxfNoteList.get_Color((uint) colorIndex);
                ConvertCxfColorNoteSet(textNoteColors, languageName, culture);
            }
        }

        private void ConvertCxfColorNoteSet(cxfFandeck.Notes_Color cxfNoteColors, string noteLanguage, CultureInfo culture)
        {
            var colorId = cxfNoteColors.ColorId;
            var cxfSample = _localIdTracker.GetObject<cxfFandeck.Sample>(colorId);
            var color = _localIdTracker.GetObject<Color>(cxfSample.ObjectId);
            var colorNoteSet = new ColorNoteSet(noteLanguage, culture);
            // One new set is added per language, so a color with notes in two languages ends up
            // with two sets.
            color.ColorNoteSets.Add(colorNoteSet);
            for (var colorNoteIndex = 0; colorNoteIndex < cxfNoteColors.size_inner_Color(); colorNoteIndex++)
            {
                var note = cxfNoteColors.get_inner_Color((uint) colorNoteIndex);
                ConvertCxfColorNote(note, colorNoteSet);
            }
        }

        private static void ConvertCxfColorNote(cxfFandeck.Notes_Color_inner_Color cxfNoteColor, ColorNoteSet colorNoteSet)
        {
            for (var noteIndex = 0; noteIndex < cxfNoteColor.size_Note(); noteIndex++)
            {
                var note = cxfNoteColor.get_Note((uint) noteIndex);
                // Absent or empty note texts are skipped rather than stored as blank notes.
                if (note.isset_Note() && !string.IsNullOrEmpty(note.Note))
                {
                    var noteType = GetColorNoteTypes(note.Kind);
                    colorNoteSet.AddNote(noteType, note.Note);
                }
            }
        }

        private void AssociateSamplesWithIds(cxfFandeck.Fandeck cxfFanDeck)
        {
            var cxfPages = cxfFanDeck.Pages;
            for (var pageIndex = 0; pageIndex < cxfPages.size_Page(); pageIndex++)
            {
                var cxfPage = cxfPages.get_Page((uint) pageIndex);
                for (var sampleIndex = 0; sampleIndex < cxfPage.size_Sample(); sampleIndex++)
                {
                    var cxfSample = cxfPage.get_Sample((uint) sampleIndex);
                    // Only samples with an ObjectId are registered. If several samples share a
                    // ColorId, the first one wins.
                    if (cxfSample.isset_ObjectId())
                    {
                        var localId = cxfSample.ColorId;
                        if (!_localIdTracker.HasAssociatedObjectWithId<cxfFandeck.Sample>(localId))
                            _localIdTracker.AssociateObjectWithId(localId, cxfSample);
                    }
                }
            }
        }

        private static ColorNoteTypes GetColorNoteTypes(string noteTypeName)
        {
            switch (noteTypeName)
            {
                case "Small":
                    return ColorNoteTypes.Small;

                case "Tiny":
                    return ColorNoteTypes.Tiny;

                case "Large":
                    return ColorNoteTypes.Large;
            }
            // Matching is exact and case-sensitive. Any other Kind aborts the whole read.
            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Runs once for every palette color, including colors that got no notes, after all
        /// languages are read.
        /// </summary>
        private void SetSearchableColorNotes(Palette palette)
        {
            foreach (Color color in palette.Colors)
                _colorNoteLogic.SetSearchableColorNote(color);
        }

        // Writes

        public FileCustomResourceTypes SupportedWriteType
        {
            get { return FileCustomResourceTypes.FanDeckCustomResource; }
        }
    }
}
