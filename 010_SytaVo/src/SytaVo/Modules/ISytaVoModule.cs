using SytaVo.Classes;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SytaVo.Modules
{
    public delegate LoginResult LogonHandler();

    /// <summary>
    /// Values are explicit (1 and 9), so code storing or comparing numbers depends on them staying
    /// unchanged.
    /// </summary>
    public enum LoginResult
    {
        /// <summary>No logon yet: the standard logon window decides.</summary>
        Reset = 0,
        LogedIn = 1,
        Cancel = 9
    }

    /// <summary>
    /// Contract for a pluggable module; the client builds its menu from modules ordered by
    /// Priorytet.
    /// </summary>
    public interface ISytaVoModule
    {
        /// <summary>
        /// Nazwa modułu
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Identyfikacja modułu w systemie
        /// </summary>
        ModuleID IDN { get; }

        /// <summary>
        /// wartość priorytetu. moduły są wyśwetlane w menu według priorytetu
        /// </summary>
        int Priorytet { get; }

        /// <summary>
        /// Wartość okeślający czy moduł jest systemowy, czy też może zostać wyłączony
        /// </summary>
        bool IsSystemModule { get; }

        /// <summary>
        /// Color is use to schema colors on controls i.e screen index etc
        /// </summary>
        Color SchemaColor { get; }

        /// <summary>
        /// inicjalizacja modułu
        /// </summary>
        /// <param name="modules">lista modułów załadowanych w systemie</param>
        /// <returns>czy wszystko w porządku</returns>
        bool Load(ICollection<ISytaVoModule> modules);

        /// <summary>
        /// Mechynika zwrócenia listy menu itemów od modułu, w celu wyświetlenia w klienckim menu
        /// </summary>
        /// <param name="menu">Kontrol sterujący</param>
        void PrepareMenuItems(ZenriBex.RalberiaMenu menu);

        /// <summary>
        /// Items the client shows in its menu for this module.
        /// </summary>
        IEnumerable<SytaVoMenuItem> MenuItems { get; }

        /// <summary>
        /// Called separately from Load, so a module must not assume both run as one step.
        /// </summary>
        void Init();
        void ResetLogin();
        /// <summary>
        /// When true for the given display mode, the client uses the module's Login handler instead
        /// of its own.
        /// </summary>
        bool SupportOwnLogon(FormDisplayMode mode);
        /// <summary>
        /// Returns LogedIn or Cancel; AfterLogin below is meant to run after a successful login.
        /// </summary>
        LogonHandler Login { get; }
        MethodInvoker AfterLogin { get; }

        /// <summary>
        /// Można wyciągnąć towar przez symbol z modułu (przewaga producenta)
        /// </summary>
        bool SupportGetTowar { get; }
        /// <summary>
        /// Można wyciągnąć towar przez symbol z modułu (przewaga producenta)
        /// </summary>
        Towar GetTowar(string symbol);

        /// <summary>
        /// Fires when app is clossing, you can run save procedure for this module
        /// </summary>
        void AppClosing();

        /// <summary>
        /// Run If dsiplay main window
        /// </summary>
        void OpenDefaultWindow();
    }
}
