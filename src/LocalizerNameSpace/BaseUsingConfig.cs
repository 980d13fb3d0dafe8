using System.Configuration;

namespace LocalizerNameSpace
{
    /// <summary>
    /// Holds the program's own exe configuration, the file that ConfigurationManager.AppSettings
    /// reads too.
    /// </summary>
    public class BaseUsingConfig
    {
        protected static Configuration config =
            ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
    }
}
