/*
 * Rewrites strings through chains of literal replacements and keeps no state. msgstr escapes text
 * for HTML display, txtstr deletes markup, whitespace and punctuation, and htmlstr and rehtmlstr
 * swap quotes with their entities and back. Each method throws on null input.
 */
using System;
using System.Web;

namespace braviren {
    public class strreplace {
        public strreplace() {
        }

        public string msgstr(string mystr) {
            // Angle brackets are escaped first so the <BR/> tags added for line feeds below stay
            // intact; for example "a b\r\n" becomes "a&nbsp;b<BR/>".
            mystr = mystr.Replace(">", @"&gt;");
            mystr = mystr.Replace("<", @"&lt;");
            mystr = mystr.Replace(Convert.ToChar(9).ToString(), @"&nbsp;");
            mystr = mystr.Replace(Convert.ToChar(32).ToString(), @"&nbsp;");
            mystr = mystr.Replace(" ", @"&nbsp;");
            mystr = mystr.Replace(Convert.ToChar(34).ToString(), @"&quot;");
            mystr = mystr.Replace(Convert.ToChar(39).ToString(), @"&#39;");
            // Carriage returns are dropped before line feeds become <BR/>, so a CRLF pair yields
            // one break.
            mystr = mystr.Replace(Convert.ToChar(13).ToString(), @"");
            mystr = mystr.Replace(Convert.ToChar(10).ToString(), @"<BR/>");
            mystr = mystr.Replace("%20", @"");
            mystr = mystr.Replace("'", "&#39;");
            mystr = mystr.Replace("－", "&shy;");
            mystr = mystr.Replace("~", "&sim;");
            mystr = mystr.Replace(",", "&sbquo;");
            return mystr;
        }

        public string txtstr(string mystr) {
            mystr = mystr.Replace(">", @"");
            mystr = mystr.Replace("<", @"");
            mystr = mystr.Replace(Convert.ToChar(9).ToString(), @"");
            mystr = mystr.Replace(Convert.ToChar(32).ToString(), @"");
            mystr = mystr.Replace(" ", @"");
            mystr = mystr.Replace(Convert.ToChar(34).ToString(), @"");
            mystr = mystr.Replace(Convert.ToChar(39).ToString(), @"");
            mystr = mystr.Replace(Convert.ToChar(13).ToString(), @"");
            mystr = mystr.Replace(Convert.ToChar(10).ToString(), @"");
            mystr = mystr.Replace("%20", @"");
            mystr = mystr.Replace("'", "");
            mystr = mystr.Replace("－", "");
            mystr = mystr.Replace("~", "");
            mystr = mystr.Replace(",", "");
            mystr = mystr.Replace("=", "");
            mystr = mystr.Replace("*", "");
            // Trim runs last, so it only removes leading or trailing whitespace other than the
            // tab, space, CR and LF already deleted.
            mystr = mystr.Trim();
            return mystr;
        }

        public string htmlstr(string mystr) {
            mystr = mystr.Replace(Convert.ToChar(34).ToString(), @"&quot;");
            mystr = mystr.Replace(Convert.ToChar(39).ToString(), @"&#39;");
            return mystr;
        }

        /// <summary>
        /// Reverses htmlstr for the two quote entities only; a literal &amp;quot; or &amp;#39;
        /// already in the text before htmlstr also becomes a quote.
        /// </summary>
        public string rehtmlstr(string mystr) {
            mystr = mystr.Replace(@"&quot;", Convert.ToChar(34).ToString());
            mystr = mystr.Replace(@"&#39;", Convert.ToChar(39).ToString());
            return mystr;
        }

    }
}
