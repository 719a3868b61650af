using System;

namespace miroTra.Classes
{
    /// <summary>
    /// Okno, którego zaznaczony obiekt (dokument albo pozycja) ma atrybuty edytowane
    /// w oknie atrybutów obok niego.
    /// </summary>
    public interface IObiektAtr
    {
        long AtrDane_id { get; }
        bool AtrCzyObiektPoz { get; }
        bool ShowEditForm { get; }
        event EventHandler SelectedAtrObiektChanged;
    }
}
