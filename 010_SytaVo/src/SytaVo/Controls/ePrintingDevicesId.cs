namespace SytaVo.Controls
{
    /// <summary>
    /// The ids of the printouts that go to a device instead of a report layout: the text printout
    /// and the fiscal printer. Stored printouts have positive ids, the built-in layout 0.
    /// </summary>
    public enum ePrintingDevicesId
    {
        FiscalPrinterView = -2,
        TextView = -1
    }
}
