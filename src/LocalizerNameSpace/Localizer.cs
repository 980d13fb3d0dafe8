using System.Resources;

namespace LocalizerNameSpace
{
    /// <summary>
    /// The program's texts from its string table, for the current UI culture.
    /// </summary>
    public static class Localizer
    {
        private static ResourceManager resources = new ResourceManager(
            "JsdEditor.LocalizerNameSpace.Localizer", typeof(Localizer).Assembly);

        /// <summary>
        /// The text named name, or name itself where the table has none.
        /// </summary>
        public static string GetString(string name)
        {
            return resources.GetString(name) ?? name;
        }
    }
}
