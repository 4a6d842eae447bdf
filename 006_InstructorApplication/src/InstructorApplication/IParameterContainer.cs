/*
 * Lifecycle of a parameter holder: connection, parameter setup, pausing, closing and
 * capability-driven GUI updates.
 */
namespace InstructorApplication
{
    using NetClientLib;
    interface IParameterContainer
    {
        void ConnectionObtained(NetClientLib.INetClient con);
        void SetupParameters();
        void SetPaused(bool paused);
        void PrepareToClose();
        void UpdateGUIFromCapabilities();
    }
}
