/*
 * Lists which application version is being installed; Undefined is zero.
 */
namespace norrolor
{
    internal enum InstallerMode
    {
        Undefined = 0,
        InstallingUnityVersion = 1,
        InstallingWPFVersion = 2
    }
}
