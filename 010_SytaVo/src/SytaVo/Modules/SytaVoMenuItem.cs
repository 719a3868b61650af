using System;
using System.Collections.Generic;
using ZenriBex;
using System.Windows.Forms;
using System.Drawing;

namespace SytaVo.Modules
{
    /// <summary>
    /// Klasa definiująca strukturę pozycji (podpozycji) menu.
    /// 
    /// Elementy większości parametrów ustawiane są od razu pzy tworzeniu definicji.
    /// Sa to:
    /// - stała o róźnej wartości przypisana do Key
    /// - nazwa, która ukaże się w treści menu
    /// - nazwa "dymków" jaki ukażą sie na menu
    /// - obrazek ikony
    /// 
    /// Za pomocą właściwości Key można tez poźniej odwoływać sie do istniejących pozycji
    /// 
    /// Funkcja onClcik jest opcjonalna, jeżeli jest ustawiona, to po kliknięciu na daną pozycje,
    /// wywołana zostanie funkcja wpisana przez użytkownika.
    /// Pod każdą pozycją można zdefiniować listę submenu.
    /// </summary>
    public class SytaVoMenuItem
    {
        /// <summary>
        /// Only Onclick and Tag can change after construction. Key, Name, Description, TopMenuText
        /// and Image are fixed by the chosen constructor.
        /// </summary>
        private string _name;
        private string _key;
        private string _description;
        private string _topMenuText;
        private Image _image;
        private EventHandler _onclick;

        /// <summary>
        /// Submenu entries are turned into controls only by CreateMenuItem, and only one level
        /// deep. Nested submenus of a submenu item are ignored.
        /// </summary>
        private List<SytaVoMenuItem> _submenu = new List<SytaVoMenuItem>(0);

        public string Name { get {return _name;} }
        public string Key { get { return _key; } }
        public string Description { get { return  _description;} }
        public string TopMenuText { get { return _topMenuText; } }
        public Image Image { get { return _image; } }
        public EventHandler Onclick { get { return _onclick; } set { _onclick = value; } }

        /// <summary>
        /// Lista podmenu przypisana aktualnemu elementowi menu
        /// </summary>
        public List<SytaVoMenuItem> Submenu { get { return _submenu; } }

        /// <summary>
        /// Właściwość przechowująca i utrzymująca dodany do menu głównego element menu.
        /// Jest wypełniane w trakcie uruchamiania metod CreateMenuItem lub CreateSubMenuItem
        /// </summary>
        public RalberiaMenuItem MenuItem { get; private set; }


        /// <summary>
        /// Użytkownika właściwość do przechowywania obiektu związanego z daną pozycją menu
        /// </summary>
        public Object Tag { get; set; }

        public SytaVoMenuItem(string key, string name, Image image, EventHandler onClick)
        {
            this._key = key;
            this._name = name;
            this._image = image;
            this._onclick = onClick;
        }

        /// <summary>
        /// Overloads chain to the four-argument constructor so the key, name, image and handler are
        /// always set in one place.
        /// </summary>
        public SytaVoMenuItem(string key, string name, string description, Image image, EventHandler onClick) : 
            this(key,name,image,onClick)
        {
            this._description = description;
        }

        public SytaVoMenuItem(string key, string name, string description, string topMenuText, Image image, EventHandler onClick) :
            this(key, name, image, onClick)
        {
            this._description = description;
            this._topMenuText = topMenuText;
        }

        /// <summary>
        /// Each call builds a new control and overwrites MenuItem. Only the last control created
        /// stays reachable through this object. The handler is copied at this moment, so setting
        /// Onclick later does not affect controls already created.
        /// </summary>
        public RalberiaMenuItem CreateMenuItem()
        {
            MenuItem = new RalberiaMenuItem();
            MenuItem.Name = this.Key;
            MenuItem.Text = this.Name;
            MenuItem.TextDescription = this.Description;
            MenuItem.Image = this.Image;
            // Tag is copied by reference at creation time. Assigning Tag afterwards does not
            // update existing controls.
            MenuItem.Tag = this.Tag;

            if(_onclick != null)
                MenuItem.Click += new EventHandler(_onclick);

            foreach(SytaVoMenuItem i in _submenu)
            {
                MenuItem.MenuItems.Add(i.CreateSubMenuItem());
            }

            return MenuItem;
        }

        /// <summary>
        /// Submenu controls get no image, and they are not stored in MenuItem.
        /// </summary>
        public RalberiaMenuItemI CreateSubMenuItem()
        {
            RalberiaMenuItemI menu_item = new RalberiaMenuItemI();
            menu_item.Name = this.Key;
            menu_item.Text = this.Name;
            menu_item.TextDescription = this.Description;
            menu_item.Tag = this.Tag;

            if (_onclick != null)
                menu_item.Click += new EventHandler(_onclick);

            return menu_item;
        }

        /// <summary>
        /// Uses TopMenuText, not Name, so an item built with a shorter constructor gets a button
        /// with no text. The fixed 70x30 size applies whether or not there is an image.
        /// </summary>
        public Control CreateStandardTopMenuItem()
        {
            Button top_menu_item = new Button();
            top_menu_item.Name = this.Key;
            top_menu_item.Text = this.TopMenuText;
            // The text and image alignment changes only when there is an image, so an icon-less
            // button keeps the default centred text.
            if (this.Image != null)
            {
                top_menu_item.Image = this.Image;
                top_menu_item.TextAlign = ContentAlignment.BottomCenter;
                top_menu_item.ImageAlign = ContentAlignment.TopCenter;
            }
            top_menu_item.Height = 30;
            top_menu_item.Width = 70;
            if (_onclick != null)
                top_menu_item.Click += new EventHandler(_onclick);
            top_menu_item.Tag = this.Tag;
            return top_menu_item;
        }

        /// <summary>
        /// Searches only the direct children of menu_item, comparing Name with the key
        /// case-sensitively. Returns the first match, or null if none is found. The foreach casts
        /// every child to RalberiaMenuItemI, so a child of another type throws
        /// InvalidCastException.
        /// </summary>
        public static RalberiaMenuItemI GetMenuItemByKey(RalberiaMenuItem menu_item, string key)
        {
            foreach(RalberiaMenuItemI sub_menu_item in menu_item.MenuItems)
            {
                if (sub_menu_item.Name == key)
                    return sub_menu_item;
            }

            return null;
        }
    }
}
