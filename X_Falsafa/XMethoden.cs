using System.Globalization;
using System.Linq;
using System.Text;

namespace X_Falsafa
{
    public static class XMethoden
    {
        /// <summary>
        /// The text without its combining marks: Arabic harakat and Latin accents alike. Hamza and
        /// madda (U+0653 to U+0655) are parts of letters such as أ and ؤ and stay.
        /// </summary>
        public static string removeDiacritics(string text)
        {
            var zeichen = text.Normalize(NormalizationForm.FormD)
                .Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark
                    || (c >= '\u0653' && c <= '\u0655'));
            return new string(zeichen.ToArray()).Normalize(NormalizationForm.FormC);
        }
    }
}
