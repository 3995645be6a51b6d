/*
 * Checks how a language is chosen and text translated. Language names are the keys of the
 * Translations resource set with underscores turned into hyphens. LanguageSelector picks the
 * closest listed language or else the fallback. StringTranslator loads a .po stream for that
 * language and looks text up by message and context. The second test feeds hand-written .po text
 * to check strings that run over several lines and contain escapes.
 */
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using SyreVan.LicenceManager.Properties;
using SyreVan.Translation;
using Xunit;

namespace Security.Tests
{
    public class TranslationTests
    {
        [Fact]
        public void LanguageIsPickedFromTheTranslationsAndTextTranslatedInItsContext()
        {
            // As MainWindow joins them.
            var languages = Translations.ResourceManager.GetResourceSet(CultureInfo.CurrentCulture, true, true)
                .Cast<DictionaryEntry>()
                .Select(l => l.Key.ToString().Replace("_", "-"))
                .ToArray();
            // de-AT is not listed, so it resolves to de-DE of the same language; ja-JP has no
            // match and gets the en-GB fallback.
            Assert.Equal(14, languages.Length);
            Assert.Equal("de-DE", LanguageSelector.GetBestLanguage("de-AT", languages, "en-GB"));
            Assert.Equal("nb-NO", LanguageSelector.GetBestLanguage("nb-NO", languages, "en-GB"));
            Assert.Equal("en-GB", LanguageSelector.GetBestLanguage("ja-JP", languages, "en-GB"));
            Assert.True(RightToLeftHelper.IsRightToLeft("he-IL"));

            // The loader turns hyphens back into underscores to find the resource, reversing the
            // step above.
            StringTranslator.Initialise("de-DE", s => new MemoryStream((byte[])Translations.ResourceManager.GetObject(s.Replace("-", "_"))));
            Assert.Equal("Weiter", StringTranslator.T("Next", "General"));
            Assert.Equal("Demoversion, noch {0} Tage", StringTranslator.T("Demonstration with {0} days remaining", "Status"));
            // A known msgid under a different context is not translated, and unknown text comes
            // back unchanged.
            Assert.Equal("Next", StringTranslator.T("Next", "Status"));
            Assert.Equal("Not in the file", StringTranslator.T("Not in the file", "General"));
        }

        [Fact]
        public void PoEntriesMayRunOverLinesAndHoldEscapes()
        {
            var po = "msgid \"\"\nmsgstr \"\"\n\"Language: xx\\n\"\n\nmsgctxt \"A\"\nmsgid \"Say \\\"hi\\\"\"\nmsgstr \"\"\n\"Sag \\\"hallo\\\"\"\n\" bitte\"\n\nmsgid \"No context\"\nmsgstr \"Ohne\"\n\nmsgctxt \"A\"\nmsgid \"Untranslated\"\nmsgstr \"\"\n";
            StringTranslator.Initialise("xx", s => new MemoryStream(Encoding.UTF8.GetBytes(po)));

            // Continuation lines after an empty msgstr are joined, and escaped quotes come back as
            // plain quotes.
            Assert.Equal("Sag \"hallo\" bitte", StringTranslator.T("Say \"hi\"", "A"));
            // An entry without msgctxt is found with an empty context.
            Assert.Equal("Ohne", StringTranslator.T("No context", ""));
            // An entry whose msgstr is empty returns its msgid.
            Assert.Equal("Untranslated", StringTranslator.T("Untranslated", "A"));
        }
    }
}
