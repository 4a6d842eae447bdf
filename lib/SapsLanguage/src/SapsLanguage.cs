using System.Collections.Generic;

namespace SapsLanguage
{
    /// <summary>Menu texts that the applications look up by key.</summary>
    public enum Menu
    {
        SaveTheme
    }

    public static class Constants
    {
        /// <summary>File dialog filter for theme files (013 saves themes with SapsCommonResources.Constants.THEMEFILE_EXT).</summary>
        public const string THEME_FILE_FILTER = "Theme files (*.sth)|*.sth|All files (*.*)|*.*";
    }

    /// <summary>Looks up the display text of a menu key.</summary>
    public static class Translator
    {
        private static readonly Dictionary<Menu, string> menuTexts = new Dictionary<Menu, string>
        {
            { Menu.SaveTheme, "Save theme as" }
        };

        public static string getString(Menu key)
        {
            string text;
            return menuTexts.TryGetValue(key, out text) ? text : key.ToString();
        }
    }
}
