using Xunit;

// The programs keep their state in files beside the exe (the local database, log\, settings),
// so the tests of one assembly run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
