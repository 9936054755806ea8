/*
 * A manager contract: one management call and two message calls, taking no arguments.
 */
namespace RalraNor.BeldetraMVC.Game
{
    public interface ISomeManager
    {
        void DoManagement();
        void HelloMessage();
        void WorldMessage();
    }
}
