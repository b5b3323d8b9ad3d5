// The drivers share static device state (and Ingenico builds WinForms controls), so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
