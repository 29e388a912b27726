// The toolbar icons of the word-processing control. The images were not handed over, so each is a
// blank placeholder: a transparent 16x16 bitmap.
using System.Drawing;

namespace Zallenix.WordProcessing.Properties
{
    /// <summary>
    /// The class keeps no state: every property goes through Blank, so nothing is cached and no
    /// bitmap is shared between callers.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Each call constructs a separate Bitmap, so two reads of the same property return two
        /// different objects. The caller owns each one, and disposing one image leaves every other
        /// image untouched.
        /// </summary>
        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }

        /// <summary>
        /// Each getter runs on every access and allocates a new bitmap. A caller that reads a
        /// property repeatedly should keep its own reference rather than read again.
        /// </summary>
        internal static Bitmap New { get { return Blank(); } }
        internal static Bitmap Open { get { return Blank(); } }
        internal static Bitmap Save { get { return Blank(); } }
        internal static Bitmap Cut { get { return Blank(); } }
        internal static Bitmap Copy { get { return Blank(); } }
        internal static Bitmap Paste { get { return Blank(); } }
        internal static Bitmap Undo { get { return Blank(); } }
        internal static Bitmap Redo { get { return Blank(); } }
        internal static Bitmap Print { get { return Blank(); } }
        internal static Bitmap Bold { get { return Blank(); } }
        internal static Bitmap Italic { get { return Blank(); } }
        internal static Bitmap Underline { get { return Blank(); } }
        internal static Bitmap StrikeOut { get { return Blank(); } }
        internal static Bitmap AlignLeft { get { return Blank(); } }
        internal static Bitmap AlignCenter { get { return Blank(); } }
        internal static Bitmap AlignRight { get { return Blank(); } }
        internal static Bitmap AlignFull { get { return Blank(); } }
        internal static Bitmap BulletedList { get { return Blank(); } }
        internal static Bitmap NumberedList { get { return Blank(); } }
        internal static Bitmap Thesaurus { get { return Blank(); } }
        internal static Bitmap SpellCheck { get { return Blank(); } }
        internal static Bitmap FullScreenDisplay { get { return Blank(); } }
        internal static Bitmap NormalDisplay { get { return Blank(); } }
    }
}
