// Stand-in for an installed Outlook: this assembly, built as OUTLOOK.exe and copied as MSO.DLL,
// carries an Outlook 2016 file version. Run, it registers its own path under App Paths as Outlook's
// setup does; run with /remove, it takes that registration away.
using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;

internal static class Outlook
{
    private const string AppPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\OUTLOOK.EXE";

    private static void Main(string[] args)
    {
        if (args.Length != 0 && args[0] == "/remove")
        {
            Registry.LocalMachine.DeleteSubKeyTree(AppPath, false);
            Console.WriteLine("Removed " + AppPath);
            return;
        }
        string exe = Assembly.GetExecutingAssembly().Location;
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(AppPath))
        {
            key.SetValue("", exe);
            key.SetValue("Path", Path.GetDirectoryName(exe));
        }
        Console.WriteLine("Registered " + exe + " under " + AppPath);
    }
}
