namespace PdfSharp;
/// <summary>
/// Determines if a page has its contents rotated in the viewer application such that the
/// user can view the entire page.
/// </summary>
public enum PageOrientation
{
  /// <summary>
  /// Portrait where the height is greater than or equal to the width.
  /// </summary>
  Portrait,

  /// <summary>
  /// Landscape where the width is greater than the height.
  /// </summary>
  Landscape
}
