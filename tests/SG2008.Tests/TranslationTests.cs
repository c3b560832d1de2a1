/*
 * Tests the language lookups. GetTranslation falls back from the current Program.IdLanguage to
 * English and then to an empty string, and GetIdLanguage maps a language code to its id, giving
 * English (2) for unknown codes. Each test starts from a fresh data folder copy.
 */
using SG2008;
using SG2008.DataManagement.BusinessObjectLayer;
using SG2008.DataManagement.DataAccessLayer;
using Xunit;

namespace SG2008.Tests
{
    public class TranslationTests
    {
        [Fact]
        public void TranslationInTheCurrentLanguageThenEnglishThenEmpty()
        {
            TestData.NewDataFolder();
            // The Translations table is in the translations database, not the one opened by
            // default.
            BolApplication.MdbConnectionOpen(BolApplication.TargetDataBase.SG2008Translations);
            try
            {
                // Only Italian (1) gets a row for Exit; "Tools" has no Italian row, so its English
                // text comes back, and "NoSuchText" has none in either language.
                BolApplication.ExecuteUpdateCommand("INSERT INTO Translations (FormReference, IdObject, IdLanguage, [Translation]) VALUES ('Main', 'Exit', 1, 'Esci')");
                Program.IdLanguage = 1;

                Assert.Equal("Esci", BolApplication.GetTranslation("Main", "Exit"));
                Assert.Equal("Tools", BolApplication.GetTranslation("Main", "Tools"));
                Assert.Equal(string.Empty, BolApplication.GetTranslation("Main", "NoSuchText"));
            }
            finally
            {
                BolApplication.MdbConnectionClose();
                // Program.IdLanguage is static, so English (2), the value NewDataFolder sets, is
                // restored for later tests.
                Program.IdLanguage = 2;
            }
        }

        [Fact]
        public void LanguageIdByCodeFallsBackToEnglish()
        {
            TestData.NewDataFolder();
            BolApplication.MdbConnectionOpen();
            try
            {
                DalSqlLanguages languages = new DalSqlLanguages();

                Assert.Equal(2, languages.GetIdLanguage("EN"));
                Assert.Equal(1, languages.GetIdLanguage("IT"));
                // An unknown code gives the same id as "EN".
                Assert.Equal(2, languages.GetIdLanguage("XX"));
            }
            finally
            {
                BolApplication.MdbConnectionClose();
            }
        }
    }
}
