using Xunit;

// The tests share the program's static state (CTransform's versions, preferences) and close the
// modal dialogs the code opens, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
