using Xunit;

// The tests share fixed ports, pty links and static state of the programs: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
