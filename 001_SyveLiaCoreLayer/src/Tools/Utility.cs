/*
 * Provides static helpers, including AddMeta, which adds keywords and description meta tags to a
 * Web Forms page header. AddMeta strips tags from the description through RemoveHtml, caps it at
 * 400 characters and turns line breaks into commas.
 */
using System;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace SyveLia.Core.Layer.Tools
{
    public static class Utility
    {
        public static string RemoveHtml(string text)
        {
            // Lazily matches from each < to the nearest >, so "a<b>c</b>" becomes "ac". A null
            // text makes Regex.Replace throw.
            return Regex.Replace(text, @"<(.|\n)*?>", string.Empty);
        }

        public static bool isNumeric(string value)
        {
            try
            {
                // Any value Convert.ToInt32 rejects, such as "1.5" or "3000000000", yields false.
                // Null converts to 0 and yields true.
                Convert.ToInt32(value);
                return true;
            }
            catch (Exception hata)
            {
                return false;
            }
        }

        /// <summary>
        /// @CreatingDate:06.01.2009
        /// AMAÇ: META Gömülülmesinde kullanılacak stringlerdeki bozucu etkenleri filtrelemek.
        /// </summary>
        public static void AddMeta(System.Web.UI.Page Page, string Keywords, string Description)
        {      
            string DescriptionVAL="";
            if (Utility.RemoveHtml(Description).Length > 400)
            {
                // Cuts before replacing, so the result stays at most 400 characters. For example,
                // "a\r\nb" becomes "a,,b".
                DescriptionVAL = Utility.RemoveHtml(Description).Substring(0, 400).Replace("\n", ",").Replace("<br/>", ",").Replace("\r", ",");
            }
            else
            {
                DescriptionVAL = Utility.RemoveHtml(Description).Replace("\n", ",").Replace("<br/>", ",").Replace("\r", ",");
            }

            // Page.Header must not be null, which needs a runat="server" head element.
            HtmlMeta meta = new HtmlMeta();
            meta.Attributes.Add("name", "keywords");
            meta.Attributes.Add("content", Keywords);
            Page.Header.Controls.Add(meta);
            meta = new HtmlMeta();

            meta.Attributes.Add("name", "description");
            meta.Attributes.Add("content", DescriptionVAL);
            Page.Header.Controls.Add(meta);            
        }
    }
}
