/*
 * Checks that Localizer gives the Russian text for a name with a Russian entry, and returns the
 * other two names unchanged.
 */
using System.Globalization;
using System.Threading;
using LocalizerNameSpace;
using Xunit;

namespace JsdEditor.Tests
{
    public class LocalizerTests
    {
        [Fact]
        public void GetStringGivesTheUiCulturesTextOrTheName()
        {
            // The thread's UI culture is saved and then restored in finally, so later tests on
            // this thread keep their culture.
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("ru");
                Assert.Equal("Флаги", Localizer.GetString("Flags"));
                Assert.Equal("All", Localizer.GetString("All"));
                Assert.Equal("NoSuchText", Localizer.GetString("NoSuchText"));
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }
    }
}
