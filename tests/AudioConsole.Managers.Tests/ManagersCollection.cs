using Quadetor.Presentation;
using Xunit;

namespace AudioConsole.Managers.Tests
{
    /// <summary>
    /// The managers are process-wide singletons, so their tests run one after another. Like the
    /// program's start, the fixture creates the USB device window before any manager reaches it.
    /// </summary>
    [CollectionDefinition("managers")]
    public class ManagersCollection : ICollectionFixture<ProgramStart>
    {
    }

    public class ProgramStart
    {
        public ProgramStart()
        {
            if (USBForm.GetInstance == null)
                USBForm.RunMode = RunMode.AUDIOCONSOLE;
        }
    }
}
