/*
 * Extracts a single capture-group value from a string with a case-insensitive regular expression.
 */
using System;
using System.Text.RegularExpressions;

//正規表現の単一文字列
namespace file_touroku
{
    public class reg_chu_st_class
    {
        public reg_chu_st_class(Form1 form1)
        {
            this._Form1 = form1;
            
        }

        /// <summary>
        /// Each match overwrites ret, so the result is group 1 of the last match: text x=1 x=2 with
        /// pattern x=(\d) gives 2, while no match or an invalid pattern gives an empty result.
        /// </summary>
        public String reg_chu_kan(String text, String reg_st)
        {
            String ret = "";
            try
            {
                Regex reg = new Regex(reg_st, RegexOptions.IgnoreCase);
                for (Match m = reg.Match(text); m.Success; m = m.NextMatch())
                {
                    ret = m.Groups[1].Value;
                }
            }
            catch (Exception ex)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message,2);
            }
            //正規表現の単一文字列
            return ret;
        }

        private Form1 _Form1;
        private delegate void del_mes(string mes_del, int select);
    }
}
