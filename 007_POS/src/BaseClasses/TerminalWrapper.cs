using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace POS.BaseClasses
{
    /// <summary>
    /// Optional wrapper driver: an assembly TerminalWrapper.dll beside the program that holds a
    /// terminal driver (a TerminalPlatniczy). Active only when that file is there.
    /// </summary>
    public static class TerminalWrapper
    {
        public const string FILE_NAME = "TerminalWrapper.dll";

        public static bool IsActive()
        {
            return File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FILE_NAME));
        }

        public static Type GetTermianalType()
        {
            return Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FILE_NAME)).GetExportedTypes()
                .First(t => !t.IsAbstract && typeof(TerminalPlatniczy).IsAssignableFrom(t));
        }
    }
}
