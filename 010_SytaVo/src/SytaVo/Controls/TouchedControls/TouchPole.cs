using System;
using System.Windows.Forms;

namespace SytaVo.Controls.TouchedControls
{
    /// <summary>
    /// Argumenty zdarzenia kliknięcia obiektu.
    /// </summary>
    public class ObjectEventArgs<T> : System.EventArgs
    {
        private T _object;
        /// <summary>
        /// Zwraca oryginalny obiekt, np. wiersz z bazy danych, po którym wykonano zdarzenie kliknięcia.
        /// </summary>
        public T Object { get { return _object; } }

        /// <summary>
        /// Kontrukor zmiennej z obiektem.
        /// </summary>
        /// <param name="o">Wiersz wykonany.</param>
        /// <param name="e">Standardowy parametr.</param>
        public ObjectEventArgs(T o, EventArgs e)
        {
            _object = o;
        }
    }

    /// <summary>
    /// Class of the ToolStrip e.
    /// </summary>
    public class ObjectToolStripNeadedEventArgs<T>
    {
        private T _object;
        /// <summary>
        /// Zwraca oryginalny obiekt, np. wiersz z bazy danych, po którym wykonano zdarzenie kliknięcia.
        /// </summary>
        public T Object { get { return _object; } }

        /// <summary>
        /// tool
        /// </summary>
        public ContextMenuStrip ContextMenu { get; set; }

        /// <summary>
        /// Class constructor
        /// </summary>
        public ObjectToolStripNeadedEventArgs(T o, ContextMenuStrip e)
        {
            _object = o;
            this.ContextMenu = e;
        }
    }
    /// <summary>
    /// Class of the mouse and object click events
    /// </summary>
    public class MouseObjectClickEventArgs<T> : MouseEventArgs
    {
        private T _object;
        /// <summary>
        /// Zwraca oryginalny obiekt, np. wiersz z bazy danych, po którym wykonano zdarzenie kliknięcia.
        /// </summary>
        public T Object { get { return _object; } }

        /// <summary>
        /// Constructor
        /// </summary>
        public MouseObjectClickEventArgs(T o, MouseEventArgs e)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            _object = o;
        }
    }
}
