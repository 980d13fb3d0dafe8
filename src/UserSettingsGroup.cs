/*
 * Defines the exe-config types for user settings: a section group, a view section and a main
 * section. The main section stores two paths as attributes, and each defaults to an empty string
 * when absent.
 */
using System.Configuration;

namespace JsdEditor
{
    /// <summary>
    /// The group of the user settings sections in the exe config.
    /// </summary>
    public class UserSettingsGroup : ConfigurationSectionGroup
    {
    }

    public class MainSection : ConfigurationSection
    {
        /// <summary>
        /// The indexer key must match the ConfigurationProperty name, or the property reads and
        /// writes a different attribute.
        /// </summary>
        [ConfigurationProperty("FolderPath", DefaultValue = "")]
        public string FolderPath
        {
            get { return (string)this["FolderPath"]; }
            set { this["FolderPath"] = value; }
        }

        [ConfigurationProperty("FilePath", DefaultValue = "")]
        public string FilePath
        {
            get { return (string)this["FilePath"]; }
            set { this["FilePath"] = value; }
        }
    }

    public class ViewSection : ConfigurationSection
    {
    }
}
