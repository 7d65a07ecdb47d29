using Xunit;

// The forms share singletons (MainForm, SessionManager, DBManager) and one UI thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
