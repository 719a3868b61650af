/*
 * Supplies XML highlighting rules as colour and regex pairs: tags blue, <!-- --> comments green,
 * attribute names tomato, quoted values blue violet.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;

namespace SytaVo.Controls
{
    public class SkladniaXML:ISkladnia
    {
        #region SlowaKluczowe
        private Regex _regexSlowaKluczowe = new Regex("<[^>]+>", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        public Color ColorSlowaKluczowe
        {
            get { return Color.DodgerBlue; }
        }

        public Regex RegexSlowaKluczowe
        {
            get { return _regexSlowaKluczowe; }
        }
        #endregion

        #region Komentaz
        /// <summary>
        /// The lazy *? ends each match at the first --&gt;, so two comments stay separate.
        /// </summary>
        private Regex _regexKomentaz = new Regex(@"<!--[\s\S\n]*?-->", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        public Color ColorKomoentaz
        {
            get { return Color.Green; }
        }
        public Regex RegexKomentaz
        {
            get { return _regexKomentaz; }
        }
        #endregion

        public Color ColorKomentarzLinia
        {
            get { return Color.Green; }
        }

        public Regex RegexKomentarzLinia
        {
            // No single-line comment pattern is given.
            get { return null; }
        }

        public List<KeyValuePair<Color, Regex>> Inne
        {
            // Each get builds a new list and compiles both regexes again. For <node id="5">, the
            // first pattern's value group captures id and the second's captures "5" with its
            // quotes.
            get { return new List<KeyValuePair<Color, Regex>>() { new KeyValuePair<Color, Regex>(Color.Tomato, new Regex("[<\\w|\"]+\\s(?<value>(.+?))=\"", RegexOptions.IgnoreCase | RegexOptions.Compiled)), new KeyValuePair<Color, Regex>(Color.BlueViolet, new Regex("=(?<value>\"(.*?)\")", RegexOptions.IgnoreCase | RegexOptions.Compiled)) }; }
        }
    }
}
