// Stand-in for the Wintertree spelling checker (namespace Sentry; not the error-reporting SDK of that
// name): the two members 007 calls. There is no speller here: the key is kept and the check of the
// control returns at once with nothing changed.
using System;

namespace Sentry
{
    public static class SpellingCheckerEngine
    {
        private static int _key;

        public static void SetKey(int key)
        {
            _key = key;
        }

        public static void CheckCtrlDlg(IntPtr parentWindow, IntPtr control, bool selectionOnly)
        {
        }
    }
}
