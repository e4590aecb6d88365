/*
 * Stand-in for SHEmptyRecycleBin of Windows' shell32.dll, built as libshell32.so, which
 * Mono's DllImport of "shell32.dll" finds beside the program. It empties the user's
 * desktop trash: the files and info folders of $XDG_DATA_HOME/Trash, else of
 * ~/.local/share/Trash. The window, root path and flags are not used.
 */
#define _XOPEN_SOURCE 500
#include <ftw.h>
#include <stdio.h>
#include <stdlib.h>

static int removeEntry(const char *path, const struct stat *st, int type, struct FTW *ftw)
{
    if (ftw->level > 0) remove(path);
    return 0;
}

unsigned int SHEmptyRecycleBin(void *hwnd, const void *rootPath, unsigned int flags)
{
    const char *data = getenv("XDG_DATA_HOME");
    const char *home = getenv("HOME");
    char trash[4096];

    if (data && *data) snprintf(trash, sizeof trash, "%s/Trash", data);
    else snprintf(trash, sizeof trash, "%s/.local/share/Trash", home ? home : "");

    const char *folders[] = { "files", "info" };
    for (int i = 0; i < 2; i++)
    {
        char folder[4200];
        snprintf(folder, sizeof folder, "%s/%s", trash, folders[i]);
        nftw(folder, removeEntry, 16, FTW_DEPTH | FTW_PHYS);
    }
    return 0;
}
