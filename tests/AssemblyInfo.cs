using Xunit;

// The tests share the registry and the chosen company, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
