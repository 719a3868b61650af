// The tests share one WinForms runtime under Mono and loopback peers with short timeouts: run them one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
