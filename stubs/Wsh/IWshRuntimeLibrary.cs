// Stand-in for the interop of the Windows Script Host object model (IWshRuntimeLibrary), which no
// registry serves: only the members the install wizard calls to make a desktop shortcut. The
// shell object is Windows' own COM object; these plain interfaces let the wizard's code build.
namespace IWshRuntimeLibrary
{
    public interface WshShell
    {
        object CreateShortcut(string PathLink);
    }

    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string WorkingDirectory { get; set; }
        void Save();
    }
}
