/*
 * Defines a fixed registry of application modules: each module has a braced GUID string constant,
 * and a static ModuleID instance pairs that string with a DLL file name and a display name.
 * KnownModules gathers most of these instances into one array that can be walked, and IsInLicense
 * maps an identifier string to one flag of an osBiznesLicencjaV2 object. Callers match modules by
 * the string constants, so the constant values and the instance fields must stay in step.
 */
namespace SytaVo.Modules
{
    public class ModuleID
    {
        // ta nazwa musi być przekazywana, jako nazwa nowej instancji aplikacji
        //podczas przełączania do innego modułu
        public const string IDM_BASE_MODULE = "{70C18237-155C-4B3D-8F3E-66A64A22CC25}";

        /// <summary>
        /// These constants are compile-time values, so the switch cases in IsInLicense can use them
        /// directly. Matching is an exact, case-sensitive string comparison, so the same GUID
        /// written in lowercase or without braces would not match.
        /// </summary>
        public const string IDM_ARENA_MODULE = "{5F96E8E4-B597-457F-AF67-0B2D2995C60B}";
        public const string IDM_KARTA_MODULE = "{37AFAB86-4109-4F1D-9765-D86BE1268710}";
        public const string IDM_RESERVE_MODULE = "{1D6C8129-24FC-4A71-A31D-AC7BC2F8A39A}";
        public const string IDM_TASK_MODULE = "{CE15FDFE-AD34-46AB-B709-3B4C74137C97}";
        public const string IDM_TASKXLS_MODULE = "{5D48B771-8AF6-49F8-89B3-59FB64472940}";
        public const string IDM_TRANS_MODULE = "{3776F9B6-A71A-44CD-819B-B457F6D56A95}";
        public const string IDM_SKLEP_MODULE = "{05A32733-9958-423D-832B-80088E0651FB}";
        public const string IDM_UDZIAL_MODULE = "{6FE931A4-661C-44F7-BB2A-787834677846}";
        public const string IDM_ISBN_MODULE = "{DC483926-3DC1-4F9D-89D1-CA96B37F219F}";
        public const string IDM_PRODUKCJA_MODULE = "{86BAEA96-37D3-4A42-A9A3-16C800224FBC}";
        public const string IDM_PERSONEL_MODULE = "{5D0796ED-7DAB-42A8-851C-31BF5F2B5417}";
        public const string IDM_MAJATEK_MODULE = "{B043DC8F-613C-4C51-A2E8-2D414006E033}";
        public const string IDM_ZLECENIA_MODULE = "{C59C0336-4A5D-41BB-B076-5872BA916E3D}";
        public const string IDM_KARTYPOJAZDOW_MODULE = "{87B14761-52B6-49E6-9E20-E43E959C07BB}";
        public const string IDM_HOTEL_MODULE = "{B02333E8-5C57-40C6-A36A-CCCC7882C258}";
        public const string IDM_BILET_MODULE = "{32F8897A-7AC7-4709-90A6-D0C91C0ADA81}";
        public const string IDM_KOOPERACJA_MODULE = "{16F9A865-A12D-4A45-B8D9-058FAEDD556A}";
        public const string IDM_ESPRAWOZDANIA_MODULE = "{4B866721-815C-4FB0-926E-167AFD103727}";
        public const string IDM_RCPIMP_MODULE = "{750CDA33-A29E-4FD6-9558-BDFB067EF3A7}";

        /// <summary>
        /// The three values are set only through the constructor, so each instance keeps the values
        /// from its field initializer for the life of the process.
        /// </summary>
        public string ID { get; private set; }
        public string AssemblyName { get; private set; }
        public string FriendlyName { get; private set; }


        /// <summary>
        /// The base descriptor has empty assembly and friendly names and is not part of
        /// KnownModules.
        /// </summary>
        public static readonly ModuleID M_BASE = new ModuleID(ModuleID.IDM_BASE_MODULE,"","");
        public static readonly ModuleID M_ARENA = new ModuleID(ModuleID.IDM_ARENA_MODULE,"sBiznes.Arena.dll","Arena");
        public static readonly ModuleID M_KARTA = new ModuleID(ModuleID.IDM_KARTA_MODULE,"sBiznes.Karta.dll","Karty");
        public static readonly ModuleID M_RESERVE = new ModuleID(ModuleID.IDM_RESERVE_MODULE,"sBiznes.Rezerwacje.dll","Rezerwacje");
        public static readonly ModuleID M_TASK = new ModuleID(ModuleID.IDM_TASK_MODULE,"sBiznes.Dziennik.dll","Dziennik zadań");
        /// <summary>
        /// Shares its friendly name with M_TASK, so the display name alone does not tell these two
        /// apart; use ID or AssemblyName instead.
        /// </summary>
        public static readonly ModuleID M_TASKXLS = new ModuleID(ModuleID.IDM_TASKXLS_MODULE, "sBiznes.DziennikXLS.dll", "Dziennik zadań");
        public static readonly ModuleID M_TRANS = new ModuleID(ModuleID.IDM_TRANS_MODULE,"sBiznes.Trans.dll","Gastronomia");
        public static readonly ModuleID M_SKLEP = new ModuleID(ModuleID.IDM_SKLEP_MODULE,"sBiznes.Sklep.dll", "Sklep internetowy");
        public static readonly ModuleID M_UDZIAL = new ModuleID(ModuleID.IDM_UDZIAL_MODULE, "sBiznes.Udzial.dll", "Udziały członkowskie");
        public static readonly ModuleID M_ISBN = new ModuleID(ModuleID.IDM_ISBN_MODULE, "sBiznes.ISBN.dll", "ISBN");
        public static readonly ModuleID M_PRODUKCJA = new ModuleID(ModuleID.IDM_PRODUKCJA_MODULE, "sBiznes.Produkcja.dll", "Produkcja");
        public static readonly ModuleID M_PERSONEL = new ModuleID(ModuleID.IDM_PERSONEL_MODULE, "sBiznes.Personel.dll", "Personel");
        public static readonly ModuleID M_MAJATEK = new ModuleID(ModuleID.IDM_MAJATEK_MODULE, "sBiznes.Majatek.dll", "Majątek");
        public static readonly ModuleID M_ZLECENIA = new ModuleID(ModuleID.IDM_ZLECENIA_MODULE, "sBiznes.Zlecenia.dll", "Zlecenia");
        public static readonly ModuleID M_KARTY_POJ = new ModuleID(ModuleID.IDM_KARTYPOJAZDOW_MODULE, "sBiznes.KartyPojazdow.dll", "Karty pojazdów");
        public static readonly ModuleID M_HOTEL = new ModuleID(ModuleID.IDM_HOTEL_MODULE, "sBiznes.Hotel.dll", "Hotel");
        public static readonly ModuleID M_BILET = new ModuleID(ModuleID.IDM_BILET_MODULE, "sBiznes.Bilet.dll", "Bilety");
        public static readonly ModuleID M_KOOPERACJA = new ModuleID(ModuleID.IDM_KOOPERACJA_MODULE, "sBiznes.Kooperacja.dll", "Kooperacja");
        public static readonly ModuleID M_ESPRAWOZDANIA = new ModuleID(ModuleID.IDM_ESPRAWOZDANIA_MODULE, "sBiznes.eSprawozdania.dll", "e-Sprawozdania");
        public static readonly ModuleID M_RCPIMP = new ModuleID(ModuleID.IDM_RCPIMP_MODULE, "sBiznes.RCPImp.dll", "Import RCP");

        /// <summary>
        /// Static readonly fields are initialized in textual order, so this array must stay below
        /// the M_ fields it lists; moved above them, it would be filled with nulls. It holds 18
        /// descriptors, and M_BASE and M_KOOPERACJA are not among them.
        /// </summary>
        public static readonly ModuleID[] KnownModules = {
                                                             M_ARENA,
                                                             M_KARTA,
                                                             M_RESERVE,
                                                             M_TASK,
                                                             M_TASKXLS,
                                                             M_TRANS,
                                                             M_SKLEP,
                                                             M_UDZIAL,
                                                             M_ISBN,
                                                             M_PRODUKCJA,
                                                             M_PERSONEL,
                                                             M_MAJATEK,
                                                             M_ZLECENIA,
                                                             M_KARTY_POJ,
                                                             M_HOTEL,
                                                             M_BILET,
                                                             M_ESPRAWOZDANIA,
                                                             M_RCPIMP
                                                         };

        /// <summary>
        /// Returns the license flag for a module identifier, e.g. IsInLicense(lic,
        /// IDM_TRANS_MODULE) returns lic.FunkcGastronomia. The license object is dereferenced only
        /// when idm matches a case, so a null license throws NullReferenceException only for a
        /// listed identifier and otherwise yields false.
        /// </summary>
        public static bool IsInLicense(Konfigurator.Objects.osBiznesLicencjaV2 license, string idm)
        {
            // A null idm matches no case and falls through to the final return false.
            switch(idm)
            {
                case IDM_ARENA_MODULE:
                    return license.FunkcArena;
                case IDM_BILET_MODULE:
                    return license.FunkcBilety;
                case IDM_HOTEL_MODULE:
                    return license.FunkcHotel;
                // The Karta and Trans modules both depend on the same gastronomy flag, and further
                // down Task and TaskXLS both use FunkcTasks, so one license flag enables two
                // modules in each pair.
                case IDM_KARTA_MODULE:
                    return license.FunkcGastronomia;
                case IDM_KARTYPOJAZDOW_MODULE:
                    return license.FunkcSamKarta;
                case IDM_MAJATEK_MODULE:
                    return license.FunkcMajatek;
                case IDM_PERSONEL_MODULE:
                    return license.FunkcPersonel;
                case IDM_PRODUKCJA_MODULE:
                    return license.FunkcProdukcja;
                case IDM_RESERVE_MODULE:
                    return license.FunkcRezerwacje;
                case IDM_SKLEP_MODULE:
                    return license.FunkcSklep;
                case IDM_TASKXLS_MODULE:
                    return license.FunkcTasks;
                case IDM_TASK_MODULE:
                    return license.FunkcTasks;
                case IDM_TRANS_MODULE:
                    return license.FunkcGastronomia;
                case IDM_ESPRAWOZDANIA_MODULE:
                    return license.FunkcESprawozdania;
            }
            // Identifiers with no case here, including those of the base, Udzial, ISBN, Zlecenia,
            // Kooperacja and RCPImp modules, are reported as not licensed.
            return false;
        }

        /// <summary>
        /// Stores the arguments without checks; null or empty values are kept as given, as M_BASE
        /// does with its empty strings.
        /// </summary>
        public ModuleID(string id,string assemblyName, string friendlyName)
        {
            this.ID = id;
            this.AssemblyName = assemblyName;
            this.FriendlyName = friendlyName;
        }
    }
}
