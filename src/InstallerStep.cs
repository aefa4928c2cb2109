/*
 * Lists the installer's stages in order, from Start to Complete.
 */
namespace norrolor
{
    internal enum InstallerStep
    {
        Start = 0,
        SelectApp = 1,
        Downloading = 2,
        Complete = 3
    }
}
