/*
 * Platform hook that detects a rooted or jailbroken device and closes the app.
 */
namespace IxteNo.Data.Interfaces.RootAndJailbreakCheck
{
    public interface IRootAndJailbreakCheck
    {
        bool IsRootedOrJailbroken();
        void CloseApplication();
    }
}
