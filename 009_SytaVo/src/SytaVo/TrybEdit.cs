namespace SytaVo
{
    /// <summary>How a document window opens: a new document, the edit of one, or its preview.</summary>
    public enum TrybEdit
    {
        Nowy,
        Edycja,
        Preview
    }
}
