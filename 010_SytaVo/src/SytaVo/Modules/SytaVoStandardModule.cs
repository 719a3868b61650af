using System.Collections.Generic;
using System.Windows.Forms;
using ZenriBex;
using SytaVo.Classes;
using System.Drawing;

namespace SytaVo.Modules
{
    /// <summary>
    /// Default module: each virtual member returns a neutral value, and modules override only what
    /// they need. The constructor calls the virtual Prepare methods, so overrides run before the
    /// derived constructor body. They must not rely on fields that the derived constructor sets.
    /// </summary>
    public class SytaVoStandardModule : ISytaVoModule
    {
        protected List<SytaVoMenuItem> _menuItems;
        protected List<SytaVoMenuItem> _topMenuItems;

        /// <summary>
        /// These four toolbar items are static and shared by every module instance. Setting Onclick
        /// or Tag on one of them changes it for all modules, and the buttons created afterwards.
        /// </summary>
        private static SytaVoMenuItem _standardTopMenuItem_Refresh = new SytaVoMenuItem("_standardTopMenuItem_Refresh", "Odświerz", null, null);
        
        private static SytaVoMenuItem _standardTopMenuItem_Add = new SytaVoMenuItem("_standardTopMenuItem_Add", "Dodaj", null, null);
        private static SytaVoMenuItem _standardTopMenuItem_Edit = new SytaVoMenuItem("_standardTopMenuItem_Edit", "Edytuj", null, null);
        private static SytaVoMenuItem _standardTopMenuItem_Del = new SytaVoMenuItem("_standardTopMenuItem_Del", "Usuń", null, null);

        /// <summary>
        /// Metoda zwraca nazwę modułu
        /// </summary>
        public virtual string Name
        {
            get { return "Standard"; }
        }

        /// <summary>
        /// IDN identifies the module. The base returns M_BASE, which IsInLicense always reports as
        /// unlicensed.
        /// </summary>
        public virtual ModuleID IDN { get { return ModuleID.M_BASE; } }

        /// <summary>
        /// Metoda zwraca priorytet załadowania modułu.
        /// 
        /// W innym module można swobodnie zdefiniować metodę priorytetu tak, by moduł ten był ładowany przed tym modułem.
        /// Jest zalecane by podczas definiowania Priorytetu, brano pod uwagę tą funkcje.
        /// Wszystkie moduły, które mają być ładowane przed nim powinny miec priorytet mniejszy-przedział (1-9),
        /// Wszystkie moduły, które mają być ładowane po nim powinny miec priorytet większy - przedział (20++)
        /// !Jeżeli moduł nie ma ustalonej właściowości załadowania przed lub po, to po załadowaniu tego modułu, CP
        /// tworzy automatycznie zależność, tak by w pierwszej kolejności był ładowany moduł 
        /// o mniejszym priorytecie.
        /// </summary>
        public virtual int Priorytet
        {
            // The base priority of 10 sits between the ranges the summary gives. Use 1-9 to load
            // before this module and 20 or more to load after it.
            get { return 10; }
        }

        /// <summary>
        /// Właściwość zwraca czy dany moduł jest modułem specjalnym, dzielonym na 2 moduły 
        /// (dane ukazygane są w innym module).
        /// </summary>
        public virtual bool IsSystemModule
        {
            get { return false; }
        }

        /// <summary>
        /// Właściwość - odcień ekranu podczas pracy danego modułu
        /// </summary>
        public virtual Color SchemaColor
        {
            get { return Color.Black; }
        }

        /// <summary>
        /// Metoda resetuje część plików cache
        /// </summary>
        public virtual void ResetLogin()
        {
        }

        /// <summary>
        /// Metoda informuje CP, czy dany moduł ma w realizacji wlasny mechanizm logowania
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public virtual bool SupportOwnLogon(FormDisplayMode mode)
        {
            return false;
        }

        /// <summary>
        /// Właściwość zwraca informację czy dany moduj obsluguje własne metody logownia
        /// </summary>
        public virtual LogonHandler Login
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Metoda zwraca referencję do metody logowania.
        /// 
        /// Aplikacja sprawdza, czy moduł implementuje preferowaną przez siebie metodę logowania do bazy danych.
        /// Jeżeli tak to logowanie do bazy wykona wg. własnej metody. W zależności od wyniku logownia
        /// metoda powinna zwracać wartość SignIn parametru.
        /// Wszystkie parametry, jakie użytkownik wprowadził natomiast najlepiej do tego celu wykorzystać kontrolkę SharedDataContainer.
        /// 
        /// Metoda nie jest używana, gdy moduł bazownwy nie posiada włanego metody.
        ///Np. w przypadku Arena czy Bilety restaurant musi korzystać właśnie z tej metody.
        /// </summary>
        public virtual MethodInvoker AfterLogin
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Metoda danego modułu.
        /// 
        /// Jest uruchamiana jak moduł zostanie załadowany. W tym momencie można modyfikować zmienne
        /// wewnętrzne przekazane do modułu oraz wprowadzać nowe moduły do po przekazaniu adresu do pliku z definicją
        /// </summary>
        /// <returns></returns>
        public virtual bool Load(ICollection<ISytaVoModule> modules)
        {
            // Returning true lets loading continue. The collection passed in may be added to, to
            // register further modules.
            return true;
        }

        /// <summary>
        /// metoda wywoływana, gdy moduł zostanie załadowany i zahodzi potrzeba inicjalizacji klas w środku bazowego modułu
        /// </summary>
        public virtual void Init()
        {
        }

        /// <summary>
        /// Metoda wywoływana podczas zamykania aplikacji
        /// </summary>
        public virtual void AppClosing()
        {
        }

        /// <summary>
        /// Metoda wywoływana podczas startu pojedynczego modułu i po dodania menu itemów i utworzeniu menu
        /// </summary>
        public virtual void OpenDefaultWindow()
        {
        }

        /// <summary>
        /// Właściwość zwraca listę podstawowych elementów menu dla Danego modułu SytaVo.
        /// 
        /// Metoda tylko definiość menu (zwracając listę), bez odwołań do bazy danych. 
        /// Metoda ta, zwraca pozycje głównego i ew. podpozycje menu, jednak nic nie ustala co do zawartości funkcji onClick.
        /// 
        /// Jest metoda wykonywana tylko 1 raz. Poźniej wykorzystywana jest właściwość menuItems, która zwraca wcześniej 
        /// zdefiniowane pozycje menu.
        /// </summary>
        /// <param name="menu"></param>
        public virtual void PrepareMenuItems(RalberiaMenu menu)
        {
            // The menu argument is ignored here. This calls the parameterless overload again,
            // which replaces _menuItems with a new list.
            PrepareMenuItems();
        }

        /// <summary>
        /// Metoda zwraca zdefiniowaną listę menu
        /// </summary>
        public IEnumerable<SytaVoMenuItem> MenuItems { get { return _menuItems; } }

        /// <summary>
        /// These return the shared static instances, not copies.
        /// </summary>
        public static SytaVoMenuItem StandardTopMenuItem_Refresh { get { return _standardTopMenuItem_Refresh; } }
        public static SytaVoMenuItem StandardTopMenuItem_Add { get { return _standardTopMenuItem_Add; } }
        public static SytaVoMenuItem StandardTopMenuItem_Edit { get { return _standardTopMenuItem_Edit; } }
        public static SytaVoMenuItem StandardTopMenuItem_Del { get { return _standardTopMenuItem_Del; } }

        /// <summary>
        /// Właściwość definiuje zawartość paska górnych ukłądnych przycisków na wszystkich oknach.
        /// W miejscu oznaczonym '--Działania add. dla' w oknie zdefiniowane będzie tyle przycisków
        /// ile ustalimy przy odpowiednim module.
        /// 
        /// Definicja jest bardzo podobna do definicji menu (SytaVoMenuItem). Różnice:
        /// Ustawiane są tylko pozycja glówne (nie ma podmenu).
        /// Można ustalić treść (za pomocą właściwości TopMenuText), która ukaże się na przycisku jako tekst pod ikoną.
        /// </summary>
        public virtual List<SytaVoMenuItem> TopMenuItems { get { return _topMenuItems; } }

        /// <summary>
        /// Both lists are built here, so MenuItems and TopMenuItems are non-null right after
        /// construction unless an override leaves them null.
        /// </summary>
        public SytaVoStandardModule()
        {
            PrepareMenuItems();
            PrepareTopMenuItems();
        }

        /// <summary>
        /// Metoda wywoływana przez pozostałe metody tworzące standardowe menu
        /// </summary>
        protected virtual void PrepareMenuItems()
        {
            // The base menu is empty. Overrides should create the list first and then add items,
            // because MenuItems exposes this field directly.
            _menuItems = new List<SytaVoMenuItem>();
            
            // Parametry pozycjji menu to:
            // - klucz - wartość wykorzystywana w dalszym kodzie do dostępu do konkretnego menu lub pozycji. Powinna byc unikalna i jeżeli modyfikuje pozycje menu, powinna sie znajdować w definicji jak poniżej. 
            // - Napis widoczny na menu
            // - objaśnienie, które widoczne jest jako 2gi poziom, "biały" napis 
            // - ikona. Proszę używać gotowych ikon
        }

        protected virtual void PrepareTopMenuItems()
        {
            // Every module that does not override this gets the same four shared items, in
            // Refresh, Add, Edit, Delete order.
            _topMenuItems = new List<SytaVoMenuItem>()
            {
                _standardTopMenuItem_Refresh,
                _standardTopMenuItem_Add,
                _standardTopMenuItem_Edit,
                _standardTopMenuItem_Del
            };
        }

        /// <summary>
        /// Metoda dodatkowa - udostępnia interfejs do pobierania np towarów wg eksterenego identyfikatora
        /// </summary>
        public virtual bool SupportGetTowar { get { return false; } }
        /// <summary>
        /// GetTowar is meaningful only when SupportGetTowar returns true. The base returns null.
        /// </summary>
        public virtual Towar GetTowar(string symbol)
        {
            return null;
        }
    }
}
