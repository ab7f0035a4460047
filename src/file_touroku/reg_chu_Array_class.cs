/*
 * Collects the distinct first-group captures of a case-insensitive regular expression into a list
 * the caller supplies, and reports pattern errors to the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace file_touroku
{
    public class reg_chu_Array_class
    {
        public reg_chu_Array_class(Form1 form1)
        {
            this._Form1 = form1;
            
        }

        /// <summary>
        /// Adds each match's group 1 to watashi unless it is already there, and returns the same
        /// list it was given; text a1 b2 a1 with pattern ([a-z]\d) adds a1 and b2 once each.
        /// </summary>
        public List<string> reg_chu_kan_Array(string uketori, string uketori2, System.Collections.Generic.List<string> watashi)
        {
            try
            {
                // An invalid pattern throws, and the error is reported along with uketori.
                Regex reg = new Regex(uketori2, RegexOptions.IgnoreCase);
                for (Match m = reg.Match(uketori); m.Success; m = m.NextMatch())
                {
                    if (!watashi.Contains(m.Groups[1].Value))
                    {
                        watashi.Add(m.Groups[1].Value);
                    }
                }
            }
            catch (Exception ex)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), uketori + ":エラー：" + ex.Message, 2);
            }

            return watashi;
        }

        private Form1 _Form1;
        private delegate void del_mes(string mes_del, int select);
    }
}
