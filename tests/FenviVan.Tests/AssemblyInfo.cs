using Xunit;

// The tests share the lab network's addresses and ports and the process-wide settings, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
