/*
 * Note kinds by which a color note set keys its notes.
 */
namespace WelroLio.Core.ColorObjects
{
    public enum ColorNoteTypes
    {
        Small,
        Tiny,
        Large
    }
}
