// The program keeps its INI and history files beside the exe, and WinForms controls share one
// display, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
