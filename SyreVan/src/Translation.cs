/*
 * Loads a gettext .po file into a table keyed by context and message id, and looks text up in it.
 * The table falls back to the text itself when there is no match. It also picks the closest
 * available language for a culture name and reports whether a culture's script runs right to left.
 * Initialise must run before T returns translations; until then, and for a locale without entries,
 * T echoes its input.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace SyreVan.Translation
{
    /// <summary>
    /// Translates text from a gettext .po file, in which msgctxt is the text's context. Text with no
    /// translation comes back as given.
    /// </summary>
    public static class StringTranslator
    {
        /// <summary>
        /// Keys are context + U+0004 + msgid. Initialise swaps in a whole new table and never edits
        /// this one.
        /// </summary>
        static Dictionary<string, string> _translations = new Dictionary<string, string>();

        /// <param name="openTranslation">Opens the .po file of a locale.</param>
        public static void Initialise(string locale, Func<string, Stream> openTranslation)
        {
            var translations = new Dictionary<string, string>();
            string context = "", id = null, text = null, field = null;
            using (var reader = new StreamReader(openTranslation(locale), Encoding.UTF8))
            {
                for (var line = reader.ReadLine(); line != null; line = reader.ReadLine())
                {
                    line = line.Trim();
                    // A line that is only a quoted string continues the last keyword's value:
                    // msgid "" then "Hello " and "world" give the id "Hello world".
                    if (line.StartsWith("\""))
                    {
                        var part = Unquote(line);
                        if (field == "msgctxt") context += part;
                        else if (field == "msgid") id += part;
                        else if (field == "msgstr") text += part;
                        continue;
                    }
                    // Comment lines, blank lines and any other keyword are skipped here.
                    var keyword = line.Split(' ')[0];
                    if (keyword != "msgctxt" && keyword != "msgid" && keyword != "msgstr")
                        continue;
                    // A new entry starts with msgctxt or msgid after the last one's msgstr.
                    if (field == "msgstr" && keyword != "msgstr")
                    {
                        Add(translations, context, id, text);
                        context = "";
                    }
                    field = keyword;
                    var value = Unquote(line.Substring(keyword.Length).Trim());
                    if (keyword == "msgctxt") context = value;
                    else if (keyword == "msgid") id = value;
                    else text = value;
                }
            }
            // The last entry has no later keyword to trigger its store, so it is stored here.
            if (field == "msgstr")
                Add(translations, context, id, text);
            // The table is assigned only after the whole file parses, so a failed read leaves the
            // previous table in use.
            _translations = translations;
        }

        public static string T(string text, string context) => _translations.TryGetValue(context + "\u0004" + text, out var translation) ? translation : text;

        static void Add(Dictionary<string, string> translations, string context, string id, string text)
        {
            // The header has an empty msgid; an empty msgstr is not translated yet.
            if (!string.IsNullOrEmpty(id) && !string.IsNullOrEmpty(text))
                translations[context + "\u0004" + id] = text;
        }

        /// <summary>
        /// Drops the first and last characters as quotes. It turns \n and \t into newline and tab,
        /// and any other escaped character stands for itself.
        /// </summary>
        static string Unquote(string quoted)
        {
            var text = new StringBuilder();
            for (var i = 1; i < quoted.Length - 1; i++)
            {
                var c = quoted[i];
                if (c == '\\' && i + 1 < quoted.Length - 1)
                {
                    c = quoted[++i];
                    c = c == 'n' ? '\n' : c == 't' ? '\t' : c;
                }
                text.Append(c);
            }
            return text.ToString();
        }
    }

    public static class LanguageSelector
    {
        /// <summary>
        /// The available language that is the desired culture, else the first of the same
        /// language, else the fallback.
        /// </summary>
        public static string GetBestLanguage(string desiredCultureName, IEnumerable<string> languages, string fallback)
        {
            // "pt-AO" with languages "pt-PT" and "pt-BR" has no exact match, so the first with
            // language "pt", "pt-PT", is returned.
            var language = desiredCultureName.Split('-')[0];
            return languages.FirstOrDefault(l => string.Equals(l, desiredCultureName, StringComparison.OrdinalIgnoreCase))
                ?? languages.FirstOrDefault(l => string.Equals(l.Split('-')[0], language, StringComparison.OrdinalIgnoreCase))
                ?? fallback;
        }
    }

    public static class CultureHelper
    {
        public static string DesiredUICultureName => CultureInfo.CurrentUICulture.Name;
    }

    public static class RightToLeftHelper
    {
        public static bool IsRightToLeft(string cultureName) => new CultureInfo(cultureName).TextInfo.IsRightToLeft;
    }
}
