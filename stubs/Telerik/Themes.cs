// Stand-in for Telerik UI for WinForms: themes. Controls keep the system look; a theme only records its name.
namespace Telerik.WinControls
{
    public static class ThemeResolutionService
    {
        public static string ApplicationThemeName { get; set; }
    }
}

namespace Telerik.WinControls.Themes
{
    public abstract class RadThemeComponentBase
    {
        /// <summary>
        /// Loads nothing in this stub; in Telerik it loads the theme's resources, so that
        /// ApplicationThemeName can then apply that theme.
        /// </summary>
        public void DeserializeTheme() { }
    }
    public class AquaTheme : RadThemeComponentBase { }
    public class BreezeTheme : RadThemeComponentBase { }
    public class CrystalTheme : RadThemeComponentBase { }
    public class CrystalDarkTheme : RadThemeComponentBase { }
    public class DesertTheme : RadThemeComponentBase { }
    public class FluentTheme : RadThemeComponentBase { }
    public class FluentDarkTheme : RadThemeComponentBase { }
    public class HighContrastBlackTheme : RadThemeComponentBase { }
    public class MaterialTheme : RadThemeComponentBase { }
    public class MaterialBlueGreyTheme : RadThemeComponentBase { }
    public class MaterialPinkTheme : RadThemeComponentBase { }
    public class MaterialTealTheme : RadThemeComponentBase { }
    public class Office2007BlackTheme : RadThemeComponentBase { }
    public class Office2007SilverTheme : RadThemeComponentBase { }
    public class Office2010BlackTheme : RadThemeComponentBase { }
    public class Office2010BlueTheme : RadThemeComponentBase { }
    public class Office2010SilverTheme : RadThemeComponentBase { }
    public class Office2013DarkTheme : RadThemeComponentBase { }
    public class Office2013LightTheme : RadThemeComponentBase { }
    public class Office2019DarkTheme : RadThemeComponentBase { }
    public class Office2019GrayTheme : RadThemeComponentBase { }
    public class Office2019LightTheme : RadThemeComponentBase { }
    public class TelerikMetroTheme : RadThemeComponentBase { }
    public class TelerikMetroBlueTheme : RadThemeComponentBase { }
    public class TelerikMetroTouchTheme : RadThemeComponentBase { }
    public class VisualStudio2012DarkTheme : RadThemeComponentBase { }
    public class VisualStudio2012LightTheme : RadThemeComponentBase { }
    public class VisualStudio2022LightTheme : RadThemeComponentBase { }
    public class Windows7Theme : RadThemeComponentBase { }
    public class Windows8Theme : RadThemeComponentBase { }
}
