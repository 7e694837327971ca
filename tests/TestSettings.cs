using Xunit;

// The program keeps much of its state in statics (panel manager, message centres, settings), so the
// tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
