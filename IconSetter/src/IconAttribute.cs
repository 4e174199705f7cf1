using System;

namespace IconSetter
{
    /// <summary>
    /// Obiekt atrybutu ikony.
    /// </summary>
    public class IconAttribute : Attribute
    {
        /// <summary>
        /// Typ ikony.
        /// </summary>
        public IconType? iconType = null;
        /// <summary>
        /// Typ ikony znajdującej się na dole. Jako init.
        /// </summary>
        public IconType? iconType3 = null;
        /// <summary>
        /// String typu ikony.
        /// </summary>
        public string iconType2 = null;
        /// <summary>
        /// Tekst na ikonie.
        /// </summary>
        public string iconText = "";
        /// <summary>
        /// This is the caption text size, 12 by default.
        /// </summary>
        public int textSize = 12;
        /// <summary>
        /// Inicjalizuje atrybut ikony typu <see cref="IconType"/> z określonym tekstem.
        /// </summary>
        /// <param name="IconType"></param>
        /// <param name="IconText"></param>
        /// <param name="TextSize"></param>
        public IconAttribute(IconType IconType, IconType IconType3, string IconText = "", int TextSize = 12)
        {
            // This constructor sets both the main kind and the bottom kind; iconType2 stays null.
            this.iconType = IconType;
            this.iconType3 = IconType3;
            this.iconText = IconText;
            this.textSize = TextSize;
        }
        /// <summary>
        /// iconType3 stays null here, so there is no bottom icon.
        /// </summary>
        public IconAttribute(IconType IconType,string IconText = "", int TextSize = 12)
        {
            this.iconType = IconType;
            this.iconText = IconText;
            this.textSize = TextSize;
        }
        /// <summary>
        /// Only the name is set and both enum fields stay null, so the icon must be found by its
        /// name key.
        /// </summary>
        public IconAttribute(string IconType, string IconText = "", int TextSize = 12)
        {
            this.iconType2 = IconType;
            this.iconText = IconText;
            this.textSize = TextSize;
        }
    }
}
