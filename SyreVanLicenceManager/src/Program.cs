/*
 * Entry point, marked single-threaded apartment for WPF, handing control to App.Main.
 */
using System;

namespace SyreVan.LicenceManager;

internal class Program
{
    [STAThread]
    private static void Main()
    {
        App.Main();
    }
}
