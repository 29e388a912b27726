/* Stand-in for the Wintertree thesaurus library wthes432.dll: the four functions 007 calls
   (ThesaurusEngine.SetKey, SetKeyTerm, ThesaurusDialog, GetSelectedTerm). There is no thesaurus
   here: the dialog shows nothing and returns 0 (no term chosen); the selected term is the key term.
   Built as libwthes432.so, which Mono finds for DllImport("wthes432.dll") in the program's folder. */
#include <string.h>

static char keyTerm[128];

int WTHES_SetKey(long long key)
{
    return 0;
}

void WTHES_SetKeyTerm(const char *term)
{
    strncpy(keyTerm, term ? term : "", sizeof keyTerm - 1);
}

int WTHES_ThesaurusDialog(void *parentWin)
{
    return 0;
}

void WTHES_GetSelectedTerm(char *selTerm, int selTermSz)
{
    if (selTermSz > 0)
    {
        strncpy(selTerm, keyTerm, selTermSz - 1);
        selTerm[selTermSz - 1] = 0;
    }
}
