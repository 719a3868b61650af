/*
 * Groups Colors with Regex patterns: three named Color and Regex pairs, plus a list of further
 * Color and Regex pairs in Inne.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;

namespace SytaVo.Controls
{
    internal interface ISkladnia
    {
        Color ColorKomentarzLinia { get; }
        Color ColorKomoentaz { get; }
        Color ColorSlowaKluczowe { get; }
        List<KeyValuePair<Color, Regex>> Inne { get; }
        Regex RegexKomentarzLinia { get; }
        Regex RegexKomentaz { get; }
        Regex RegexSlowaKluczowe { get; }
    }
}
