// The tests share one database, loopback servers and static settings: they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
