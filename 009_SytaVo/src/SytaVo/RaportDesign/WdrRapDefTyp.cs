namespace SytaVo.RaportDesign
{
    /// <summary>
    /// The kind of a designed report (WdrRapDef.typ); the same numbers are the save modes of
    /// pWdrRapXML (2 Matrix, 3 List, 4 External), and 1 lists the sources.
    /// </summary>
    public enum WdrRapDefTyp
    {
        Matrix = 2,
        List = 3,
        External = 4
    }
}
