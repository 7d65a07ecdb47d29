using System.Runtime.CompilerServices;

// InstrumentManager, USBManager and the instrument feature set are internal; their tests reach them.
[assembly: InternalsVisibleTo("AudioConsole.Managers.Tests")]
