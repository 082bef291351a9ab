using System;
using System.Runtime.CompilerServices;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

/// <summary>
/// Opens the display for WinForms as the test assembly loads, as the program does first thing:
/// under Mono, opening it later, amid the tests' threads and requests, now and then fails.
/// </summary>
internal static class WinFormsFirst
{
    [ModuleInitializer]
    internal static void OpenDisplay()
    {
        RuntimeHelpers.RunClassConstructor(typeof(System.Windows.Forms.Control).Assembly.GetType("System.Windows.Forms.XplatUI", true).TypeHandle);
    }
}
