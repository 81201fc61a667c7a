/*
 * Builds a color's searchable note by joining every note of every note set with single spaces, set
 * by set; notes "Red" and "Rot" give "Red Rot", and no notes gives an empty string.
 */
using System.Linq;
using WelroLio.Core.ColorObjects;

namespace WelroLio.Core.ColorObjectSupport
{
    public class ColorNoteLogic : IColorNoteLogic
    {
        public void SetSearchableColorNote(Color color)
        {
            color.SearchableColorNote = string.Join(" ", color.ColorNoteSets.SelectMany(noteSet => noteSet.Notes.Values));
        }
    }
}
