using Xunit;

// The tests show WinForms forms; Mono's WinForms runs them one at a time only.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
