namespace miroTra.SQL.DokKsef
{
    /// <summary>
    /// How the system sends e-invoices (dbo.DokKSeFPrm.tryb_wys_sys); the documents keep
    /// 0 for online and a number above 0 for the modes used when the system is unreachable.
    /// </summary>
    public enum TrybWysylki : short
    {
        Online = 0,
        Offline = 1,
        Offline24 = 2,
        Awaria = 3,
    }
}
