// WinForms and the program's static state are used from one thread at a time, as in the program.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
