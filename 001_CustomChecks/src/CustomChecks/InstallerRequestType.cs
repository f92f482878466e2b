/*
 * Names the stages an installer request can refer to.
 */
namespace CustomChecks
{
    public enum InstallerRequestType
    {
        BeforeInstall,
        Install,
        AfterInstall,
        UnInstall
    }
}
