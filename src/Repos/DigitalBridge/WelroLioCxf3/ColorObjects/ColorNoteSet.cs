/*
 * Holds one language's notes for a color, keyed by note type, so a set holds at most one note per
 * ColorNoteTypes value and AddNote replaces any earlier note of the same type.
 */
using System.Collections.Generic;
using System.Globalization;

namespace WelroLio.Core.ColorObjects
{
    public class ColorNoteSet
    {
        public ColorNoteSet(string language, CultureInfo culture)
        {
            Language = language;
            Culture = culture;
        }

        public string Language { get; }
        public CultureInfo Culture { get; }
        public Dictionary<ColorNoteTypes, string> Notes { get; } = new Dictionary<ColorNoteTypes, string>();

        public void AddNote(ColorNoteTypes noteType, string note)
        {
            Notes[noteType] = note;
        }
    }
}
