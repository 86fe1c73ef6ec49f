/*
 * Stand-in for VersionInfo.dll, the native version dialog that the DalmeVik configuration tool's About box
 * calls (018_DalmeVikConfigTool/src/AboutDialog.cs: ShowVersionDlg(install GUID, bitmap file, LCID)). No such
 * dialog exists here: the call returns at once. Built by 018_DalmeVikConfigTool/DalmeVikConfigTool.csproj with
 * gcc into libVersionInfo.so, which Mono loads for the DllImport of "VersionInfo.dll".
 */
#include <stdint.h>

void ShowVersionDlg(const uint16_t *guid, const uint16_t *bmpfile, int locale)
{
	(void)guid;
	(void)bmpfile;
	(void)locale;
}
