/*
 * Reads a fan-deck CxF3 XML file into a palette whose colors are first registered under the object
 * IDs given on the command line. It prints the deck's identification attributes and each color's
 * notes. It then builds one measured color per fan-deck color and prints the RM200 matches XML
 * written for them. Both converters share one local ID tracker, so the IDs registered before the
 * read are the ones both the printing loop and the match write see.
 */
using System;
using System.IO;
using System.Linq;
using log4net;
using log4net.Config;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ColorObjectSupport;
using WelroLio.Core.Serialization;
using WelroLio.UI.Controls;
using cxf_v3 = com.colorexchangeformat.v3;

namespace Cxf3Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Needs the fan-deck path, device name, serial number and at least one object ID, so
            // four arguments at least.
            if (args.Length < 4)
            {
                Console.Error.WriteLine("usage: Cxf3Example FANDECK_XML DEVICE SERIAL OBJECT_ID...");
                return 1;
            }
            // Gives log4net a basic console configuration for the repository of the converters'
            // assembly, so their logging has an output.
            BasicConfigurator.Configure(LogManager.GetRepository(typeof(Cxf3FanDeckConverter).Assembly));

            var localIdTracker = new Cxf3LocalIdTracker();
            var fanDeckConverter = new Cxf3FanDeckConverter(localIdTracker, new CultureUtility(), new ColorNoteLogic());
            var matchConverter = new Cxf3RM200MatchConverter(new Cxf3ColorSpecConverter(), localIdTracker);

            var fanDeck = new Palette();
            // Arguments 0 to 2 are file, device and serial; everything after is an object ID, e.g.
            // "deck.xml RM200 7 1 2" creates two colors, registered as 1 and 2.
            foreach (var objectId in args.Skip(3))
            {
                var color = new Color { ColorConditions = fanDeck };
                fanDeck.Colors.Add(color);
                // Registration must come before the read. The GetLocalId call in the printing loop
                // below throws KeyNotFoundException for any color never associated here.
                localIdTracker.AssociateObjectWithId(objectId, color);
            }
            fanDeckConverter.ConvertFromCustomXmlForRead(File.ReadAllText(args[0]), fanDeck);
            Console.WriteLine("Fandeck [{0}], ObjectId {1}", fanDeck.Name, fanDeck.ObjectId);
            // GetAttributes creates and stores empty dictionaries when a key is absent, so this
            // never throws; with no identification extras the loop below simply prints nothing.
            var identification = fanDeck.Attributes.GetAttributes("Fandeck").GetAttributes("Identification");
            foreach (var attribute in identification)
                Console.WriteLine("  {0}: {1}", attribute.Key, attribute.Value);
            foreach (var color in fanDeck.Colors)
            {
                Console.WriteLine("Colour {0}, searchable note [{1}]", localIdTracker.GetLocalId(color), color.SearchableColorNote);
                foreach (var noteSet in color.ColorNoteSets)
                    Console.WriteLine("  {0}: {1}", noteSet.Language, string.Join("; ", noteSet.Notes.Select(note => note.Key + " " + note.Value)));
            }

            var measured = new Palette();
            foreach (var fanDeckColor in fanDeck.Colors)
            {
                // Each measured color points back to its fan-deck color through BridgedColor and
                // takes device name and serial from arguments 1 and 2, with the current local
                // time.
                measured.Colors.Add(new Color { BridgedColor = fanDeckColor, MeasurementDate = DateTime.Now,
                                                MeasurementDeviceName = args[1], MeasurementDeviceSerialNumber = args[2], Tags = "Example match" });
            }
            var cxfDoc = new cxf_v3.CxF();
            // The write returns the RM200 XML as a string and adds color specifications to cxfDoc,
            // whose count is printed next.
            Console.WriteLine(matchConverter.ConvertToCustomXmlForWrite(measured, cxfDoc));
            Console.WriteLine("Colour specifications in the document: {0}", cxfDoc.Resources.ColorSpecificationCollection.size_ColorSpecification());
            return 0;
        }
    }
}
