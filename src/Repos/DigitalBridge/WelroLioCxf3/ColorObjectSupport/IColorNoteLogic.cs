/*
 * Contract for deriving a color's searchable note text from its note sets.
 */
using WelroLio.Core.ColorObjects;

namespace WelroLio.Core.ColorObjectSupport
{
    public interface IColorNoteLogic
    {
        void SetSearchableColorNote(Color color);
    }
}
