/*
 * Builds the XML for the CxF RM200 matches custom resource from a palette. Each palette color
 * becomes a Match with an optional fandeck color reference, a date, a device color-spec id,
 * optional text and optional audio. Each distinct source palette becomes one Fandeck entry.
 * ConvertToCustomXmlForWrite drives the work: it fills the fandeck and match lists, copies color
 * specifications from the shared local-id tracker into the main CxF document, and then serializes
 * the RM200 object. The injected tracker is the shared state: it hands out fandeck ids, maps
 * palettes and colors to ids, and lists the color specifications it holds. The read hooks do
 * nothing.
 */
using System;
using System.Linq;
using WelroLio.Core.Config;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ColorObjectSupport;
using WelroLio.Core.Utility;
using cxfMatches = com.colorexchangeformat.CxF3RM200Matches;
using cxf_v3 = com.colorexchangeformat.v3;

namespace WelroLio.Core.Serialization
{
    [InjectedSingleton]
    public class Cxf3RM200MatchConverter : Cxf3BaseConverter, ICxf3RM200MatchConverter, ICxf3CustomResourceConverter
    {

        public string SupportedNamespace
        {
            get { return "http://colorexchangeformat.com/CxF-RM200-Matches-1.0"; }
        }

        /// <summary>
        /// Passed to GenerateNextId, so every fandeck id the tracker creates here starts with this
        /// prefix.
        /// </summary>
        private const string CxfFanDeckLocalIdPrefix = "F";

        private readonly ICxf3ColorSpecConverter _colorSpecConverter;
        private readonly ICxf3LocalIdTracker _localIdTracker;

        public Cxf3RM200MatchConverter(ICxf3ColorSpecConverter colorSpecConverter, ICxf3LocalIdTracker localIdTracker)
        {
            _colorSpecConverter = colorSpecConverter;
            _localIdTracker = localIdTracker;
        }

        public override string ToString()
        {
            return SupportedNamespace;
        }

        public void ConvertReadColorValue(ref ColorValue colorValue)
        {
            // Unless we need to, there is nothing to do here.
        }

        public void ConvertFromCustomXmlForRead(string cxfCustomXml, Palette palette)
        {
            // Unless we need to, there is nothing to do here.
        }

        // Writes

        public FileCustomResourceTypes SupportedWriteType
        {
            get { return FileCustomResourceTypes.MatchCustomResource; }
        }

        public string ConvertToCustomXmlForWrite(Palette palette, cxf_v3.CxF cxfDoc)
        {
            var cxfFanDecks = new cxfMatches.Fandecks();
            var cxfMatchList = new cxfMatches.Matches();
            // Matches are built before specs are copied. AddCxfColorSpecs takes whatever
            // specifications the tracker lists at that moment, and building matches resolves
            // device spec ids through the same tracker.
            ConvertColorsToCxfMatches(palette, cxfFanDecks, cxfMatchList);
            AddCxfColorSpecs(cxfDoc);
            // The using block disposes the RM200 object once to_XML has produced the string.
            using (var cxfMatchDoc = new cxfMatches.RM200())
            {
                AssertObjectIsValid(cxfFanDecks.is_occurs_ok());
                cxfMatchDoc.assign_Fandecks(cxfFanDecks);
                AssertObjectIsValid(cxfMatchList.is_occurs_ok());
                cxfMatchDoc.assign_Matches(cxfMatchList);
                AssertObjectIsValid(cxfMatchDoc.is_occurs_ok());
                return cxfMatchDoc.to_XML();
            }
        }

        private void AddCxfColorSpecs(cxf_v3.CxF cxfDoc)
        {
            var cxfResources = cxfDoc.Resources;
            // When the document has no collection yet, a fresh one is built. It is attached only
            // if something was added, so an empty collection never reaches the document.
            var isColorSpecCollectionBeingCreated = !cxfResources.isset_ColorSpecificationCollection();
            var prevColorSpecs = isColorSpecCollectionBeingCreated ? new cxf_v3.ColorSpecificationCollection() : cxfResources.ColorSpecificationCollection;
            if (AddDeviceCxfColorSpecs(prevColorSpecs))
            {
                AssertObjectIsValid(prevColorSpecs.is_occurs_ok());
                if (isColorSpecCollectionBeingCreated)
                {
                    cxfResources.assign_ColorSpecificationCollection(prevColorSpecs);
                    AssertObjectIsValid(cxfResources.is_occurs_ok());
                }
            }
        }

        private void ConvertColorsToCxfMatches(Palette palette,
            cxfMatches.Fandecks cxfFanDecks, cxfMatches.Matches cxfMatchList)
        {
            foreach (Color color in palette.Colors)
            {
                AssertNoLmxError(cxfMatchList.append_Match());
                var cxfMatch = cxfMatchList.back_Match();
                SetCxfFanDeckAndColorId(color, cxfFanDecks, cxfMatch);
                AssertNoLmxError(cxfMatch.set_Date(ConvertDotNetDate(color.MeasurementDate)));
                SetCxfDeviceColorSpecId(color, cxfMatch);
                if (!string.IsNullOrEmpty(color.Tags))
                    AssertNoLmxError(cxfMatch.set_Text(color.Tags));
                if (!string.IsNullOrEmpty(color.MeasurementAudioLocalRelativeUriPath))
                {
                    var cxfAudio = new cxfMatches.Audio();
                    AssertNoLmxError(cxfAudio.set_Source(color.MeasurementAudioLocalRelativeUriPath));
                    AssertObjectIsValid(cxfAudio.is_occurs_ok());
                    cxfMatch.assign_Audio(cxfAudio);
                }
                AssertObjectIsValid(cxfMatch.is_occurs_ok());
            }
        }

        private bool AddDeviceCxfColorSpecs(cxf_v3.ColorSpecificationCollection cxfColorSpecs)
        {
            // New entries are those the tracker lists beyond the collection's current size. For
            // example, with 5 tracked specs and 3 already in the collection, indices 3 and 4 are
            // inserted at positions 3 and 4. The method returns true only when it added something.
            var colorSpecs = _localIdTracker.EnumerateObjectsOfType<cxf_v3.ColorSpecification>().ToList();
            if (colorSpecs.Count > cxfColorSpecs.size_ColorSpecification())
            {
                var insertPtr = cxfColorSpecs.size_ColorSpecification();
                for (var i = (int)insertPtr;i<colorSpecs.Count;i++)
                {
                    // insert_ColorSpecification opens an empty slot at insertPtr, and
                    // assign_ColorSpecification fills it. The post-increment then moves the
                    // position for the next spec.
                    cxfColorSpecs.insert_ColorSpecification(insertPtr);
                    cxfColorSpecs.assign_ColorSpecification(insertPtr++, colorSpecs[i].Value);
                }
                return true;
            }
            return false;
        }

        private void SetCxfFanDeckAndColorId(Color color, cxfMatches.Fandecks cxfFanDecks, cxfMatches.Match cxfMatch)
        {
            var sourceColor = color.BridgedColor;
            // A color with no bridged source gets no Color element, but its Match is still written
            // with date and device.
            if (sourceColor == null)
                return;
            // This is a direct cast, so a ColorConditions object that is not a Palette throws
            // InvalidCastException.
            var palette = (Palette) sourceColor.ColorConditions;
            string cxfFanDeckId;
            // Only a palette unknown to the tracker gets a new id and a new Fandeck entry. Later
            // colors from the same palette reuse the stored id.
            if (!_localIdTracker.TryGetLocalId(palette, out cxfFanDeckId))
            {
                cxfFanDeckId = _localIdTracker.GenerateNextId(CxfFanDeckLocalIdPrefix);
                _localIdTracker.AssociateObjectWithId(cxfFanDeckId, palette);
                CreateAndAssociateCxfFanDeck(palette, cxfFanDecks, cxfFanDeckId);
            }
            var cxfColor = new cxfMatches.Color();
            AssertNoLmxError(cxfColor.set_FandeckId(cxfFanDeckId));
            // Reads the id the tracker already holds for the bridged color. This method never
            // assigns that id itself.
            var productColorId = _localIdTracker.GetLocalId(color.BridgedColor);
            AssertNoLmxError(cxfColor.set_ObjectId(productColorId));
            AssertObjectIsValid(cxfColor.is_occurs_ok());
            cxfMatch.assign_Color(cxfColor);
        }

        private void CreateAndAssociateCxfFanDeck(Palette palette, cxfMatches.Fandecks cxfFanDecks, string cxfFanDeckId)
        {
            AssertNoLmxError(cxfFanDecks.append_Fandeck());
            var cxfFanDeck = cxfFanDecks.back_Fandeck();
            AssertNoLmxError(cxfFanDeck.set_Id(cxfFanDeckId));
            // The same fandeck id is linked to both the source palette and the CxF Fandeck object.
            _localIdTracker.AssociateObjectWithId(cxfFanDeckId, cxfFanDeck);
            AssertNoLmxError(cxfFanDeck.set_GUID(palette.ObjectId));
            AssertNoLmxError(cxfFanDeck.set_Name(palette.Name));
            AttributeDictionary fanDeck, fanDeckIdentification;
            // Edition, version and supplier are read only when both the fandeck dictionary and its
            // identification dictionary exist. Each value is then set only if its own key is
            // present.
            if (palette.Attributes.TryGetValue(Cxf3FanDeckConverter.FanDeckAttributes.FanDeck, out fanDeck)
             && fanDeck.TryGetValue(Cxf3FanDeckConverter.FanDeckAttributes.Identification, out fanDeckIdentification))
            {
                TryAndSet(fanDeckIdentification, Cxf3FanDeckConverter.FanDeckAttributes.Edition, cxfFanDeck.set_Edition);
                TryAndSet(fanDeckIdentification, Cxf3FanDeckConverter.FanDeckAttributes.Version, cxfFanDeck.set_Version);
                TryAndSet(fanDeckIdentification, Cxf3FanDeckConverter.FanDeckAttributes.Supplier, cxfFanDeck.set_Supplier);
            }
            AssertObjectIsValid(cxfFanDeck.is_occurs_ok());
            AssertObjectIsValid(cxfFanDecks.is_occurs_ok());
        }

        private void SetCxfDeviceColorSpecId(Color color, cxfMatches.Match cxfMatch)
        {
            // The device name and serial number select an illuminant. The base helper turns that
            // illuminant into the spec id stored on the Device element.
            var illuminant = _colorSpecConverter.ConvertToDeviceIlluminant(color.MeasurementDeviceName, color.MeasurementDeviceSerialNumber);
            var deviceColorSpecId = GetCxfColorValueSpecId(illuminant);
            var cxfDevice = new cxfMatches.Device();
            AssertNoLmxError(cxfDevice.set_ColorSpecificationId(deviceColorSpecId));
            AssertObjectIsValid(cxfDevice.is_occurs_ok());
            cxfMatch.assign_Device(cxfDevice);
        }

        private string GetCxfColorValueSpecId(IlluminantColor illuminant)
        {
            return GetCxfColorValueSpecId(_colorSpecConverter, _localIdTracker, illuminant);
        }

        /// <summary>
        /// Copies calendar fields down to whole seconds, so sub-second precision is lost.
        /// </summary>
        private static cxfMatches.c_datetime ConvertDotNetDate(DateTime dotNetDate)
        {
            var cxfDate = new cxfMatches.c_datetime();
            cxfDate.year = dotNetDate.Year;
            cxfDate.month = (uint)dotNetDate.Month;
            cxfDate.day = (uint)dotNetDate.Day;
            cxfDate.hours = (uint)dotNetDate.Hour;
            cxfDate.mins = (uint)dotNetDate.Minute;
            cxfDate.secs = dotNetDate.Second;

            // The offset comes from the local time zone at that date. A zero offset is marked as
            // UTC. Otherwise the sign travels in the hours, and minutes are made positive: for
            // example, -5:30 gives set_offset(-5, 30).
            TimeSpan ts = TimeZone.CurrentTimeZone.GetUtcOffset(dotNetDate);
            if (TimeSpan.Zero == ts)
                cxfDate.is_utc = true;
            else
                cxfDate.set_offset(ts.Hours, (uint)Math.Abs(ts.Minutes));
            return cxfDate;
        }

        /// <summary>
        /// This string overload lets method groups such as cxfFanDeck.set_Edition bind without
        /// explicit type arguments.
        /// </summary>
        private static void TryAndSet(IAttributeDictionary attributeDictionary, string attributeName, Func<string, cxfMatches.elmx_error> setAction)
        {
            TryAndSet<string>(attributeDictionary, attributeName, setAction);
        }

        private static void TryAndSet<T>(IAttributeDictionary attributeDictionary, string attributeName, Func<T, cxfMatches.elmx_error> setAction)
        {
            T value;
            if (attributeDictionary.TryGetValue(attributeName, out value))
                AssertNoLmxError(setAction(value));
        }

        private static void AssertNoLmxError(cxfMatches.elmx_error resultCode)
        {
            AssertNoLmxError(resultCode, true);
        }

        private static void AssertNoLmxError(cxfMatches.elmx_error resultCode, bool throwException)
        {
            // The enum's default value means success. Any other code is looked up by name and
            // passed to ThrowLmxErrorException, unless throwException is false, in which case it
            // is ignored.
            if (resultCode != default(cxfMatches.elmx_error))
            {
                if (throwException)
                {
                    var resultName = Enum<cxfMatches.elmx_error>.GetName(resultCode);
                    ThrowLmxErrorException(resultName);
                }
            }
        }
    }
}
