/*
 * Supplies colours and patterns for SQL syntax highlighting through ISkladnia: keywords in blue,
 * block and line comments in green, and further colour and pattern pairs for quoted text,
 * @@identity and function calls. Each property read builds new Regex objects, all
 * case-insensitive.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;

namespace SytaVo.Controls
{
    public class SkladniaSQL : ISkladnia
    {
        public Color ColorSlowaKluczowe
        {
            get { return Color.Blue; }
        }

        public System.Text.RegularExpressions.Regex RegexSlowaKluczowe
        {
            // Group 1 takes the start of text or the non-word character before a keyword, so in
            // "x=select a" the match is "=select"; the lookahead requires a non-word character or
            // the end of text after the keyword without consuming it.
            get { return new Regex(@"(^|\W)(select|from|where|order by|desc|asc|group by|and|or|not|outher|inner|join|left|right|on|insert|into|update|begin|end|if|else|set|out|declare|case|when|then|as|convert|cast|char|in|exists|bit|byte|smallint|int|bigint|decimal|numeric|varchar|text|image|datetime|smalldatetime)(?=\W|$)", RegexOptions.IgnoreCase | RegexOptions.Compiled); }
        }

        public Color ColorKomoentaz
        {
            get { return Color.Green; }
        }

        public Regex RegexKomentaz
        {
            // Without Singleline the dot does not cross line breaks, so only comments that open
            // and close on one line match.
            get { return new Regex(@"/\*.*?\*/", RegexOptions.IgnoreCase | RegexOptions.Compiled) ; }
        }

        public Color ColorKomentarzLinia
        {
            get { return Color.Green; }
        }

        public Regex RegexKomentarzLinia
        {
            // Matches from the double dash to the end of its line.
            get { return new Regex(@"--.*", RegexOptions.IgnoreCase | RegexOptions.Compiled); }
        }

        public List<KeyValuePair<Color, Regex>> Inne
        {
            get
            {
                // In each pattern the named group value holds only the token, without the
                // preceding characters or, for functions, the opening parenthesis that must follow
                // the name.
                return new List<KeyValuePair<Color, Regex>>{
                    new KeyValuePair<Color,Regex>(Color.Red,new Regex(@"(?<value>'.*?')", RegexOptions.IgnoreCase|RegexOptions.Compiled) ),
                    new KeyValuePair<Color,Regex>(Color.Orchid,new Regex(@"(?<value>\@\@identity)",RegexOptions.IgnoreCase| RegexOptions.Compiled) ),
                    new KeyValuePair<Color,Regex>(Color.DarkOrchid,new Regex(@"(^|\W)+(?<value>(isnull|getdate|isnumericASCII|NCHAR|SOUNDEX|CHAR|PATINDEX|SPACE|CHARINDEX|QUOTENAME|STR|DIFFERENCE|REPLACE|STUFF|LEFT|REPLICATE|SUBSTRING|LEN|REVERSE|UNICODE|LOWER|RIGHT|UPPER|LTRIM|RTRIMAVG|MIN|CHECKSUM_AGG|COUNT|ROWCOUNT_BIG|COUNT_BIG|STDEV|GROUPING|STDEVP|GROUPING_ID|SUM|MAX|VAR|VARP|ABS|DEGREES|RAND|ACOS|EXP|ROUND|ASIN|FLOOR|SIGN|ATAN|LOG|SIN|ATN2|LOG10|SQRT|CEILING|PI|SQUARE|COS|POWER|TAN|COT|RADIANS))\(",RegexOptions.IgnoreCase | RegexOptions.Compiled) ),
                };
            }
        }
    }
}
