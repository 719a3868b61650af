using System;

namespace SytaVo
{
    /// <summary>
    /// Okno, które współpracuje z kalkulatorem cen: prosi o jego pokazanie (CalculatePrice),
    /// ukrycie (HideCalculator) i przyjmuje wyliczoną cenę (SetPrice).
    /// </summary>
    public interface IKalkulatorCen
    {
        event EventHandler<KalkulatorEventArgs> CalculatePrice;
        event EventHandler HideCalculator;
        void SetPrice(KalkulatorEventArgs e);
    }
}
