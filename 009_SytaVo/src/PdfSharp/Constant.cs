using System;

// ReSharper disable InconsistentNaming

namespace PdfSharp
{
  /// <summary>
  /// Some common constants.
  /// </summary>
  static class Config
  {
    /// <summary>
    /// A '#' place is optional, so "0.##" gives at most two decimals and drops trailing zeros:
    /// 1.234 gives "1.23", 1.50 gives "1.5" and 2.0 gives "2".
    /// </summary>
    public const string SignificantFigures2  = "0.##";
    public const string SignificantFigures3  = "0.###";
    public const string SignificantFigures4  = "0.####";
    public const string SignificantFigures7  = "0.#######";
    public const string SignificantFigures10 = "0.##########";
    /// <summary>
    /// The 0 forces one decimal, so 2 gives "2.0", followed by up to nine more optional decimals.
    /// </summary>
    public const string SignificantFigures1Plus9  = "0.0#########";
  }

  /// <summary>
  /// Some common constants.
  /// </summary>
  static class Const
  {
    /// <summary>
    /// Conversion factor.
    /// </summary>
    public const double Deg2Rad = Math.PI / 180;

    /// <summary>
    /// Sinus of the italic skew angle.
    /// </summary>
    public const double ItalicSkewAngleSinus = 0.342020143325668733044099614682259942321402691334445;  // Sin(ItalicSkewAngle);

    /// <summary>
    /// An arbitrary value that is specified to create a faux bold simulation.
    /// </summary>
    public const double BoldEmphasis = 0.02;

    public const double κ = 0.5522847498307935;
  }
}
