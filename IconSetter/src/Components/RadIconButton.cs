/*
 * Telerik push button that renders its image from an icon pack, with an optional second icon
 * layered over the first. Setting the icon, the overlay icon, the caption text, the text size or
 * the control size calls ReloadImage. ReloadImage builds the image in a fixed order: base lookup,
 * overlay, resize, caption. The pack name and base folder are kept in IconGlobals, so they are
 * shared with the other icon button classes, and setting either one reloads the pack before
 * redrawing.
 */
namespace IconSetter.Components
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;

    public class RadIconButton : RadButton
    {
        private IconType? _iconType = null;
        /// <summary>
        /// Second icon merged onto the base image by IconHelper.AddIcon; the string setter never
        /// touches it, so it survives changes to IconTypeStr.
        /// </summary>
        private IconType? _iconType2 = null;
        private string _iconTypeStr = null;
        private string _iconBaseLocation = "";
        private string _iconPack = "";
        /// <summary>
        /// A plain field, so toggling it does not redraw until the next ReloadImage, such as the
        /// one a resize triggers.
        /// </summary>
        public bool AutoSizeIcon = true;
        private string _iconText = "";
        private int _iconTextSize = 14;

        #region Layout

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.ReloadImage();
        }

        #endregion

        #region Functions

        public RadIconButton()
        {
        }

        /// <summary>
        /// Returns RadButton's class name so the theme applies RadButton styling to this subclass.
        /// </summary>
        public override string ThemeClassName
        {
            get
            {
                return typeof(RadButton).FullName;
            }
        }

        /// <summary>
        /// Up, down, left and right are treated as input keys so the button receives them instead
        /// of focus navigation.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            switch(keyData)
            {
                case Keys.Right:
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        public string IconPack
        {
            get
            {
                // A non-empty shared value overrides this instance's field; otherwise the field,
                // empty or not, is written into IconGlobals and returned.
                if(!string.IsNullOrEmpty(IconGlobals.IconPack))
                    return IconGlobals.IconPack;

                IconGlobals.IconPack = this._iconPack;
                return this._iconPack;
            }
            set
            {
                this._iconPack = value;
                IconGlobals.IconPack = value;
                this.ReloadIconPack();
                this.ReloadImage();
            }
        }

        public string IconBaseLocation
        {
            get
            {
                if(!string.IsNullOrEmpty(IconGlobals.IconBaseLocation))
                    return IconGlobals.IconBaseLocation;

                IconGlobals.IconBaseLocation = this._iconBaseLocation;
                return this._iconBaseLocation;
            }
            set
            {
                this._iconBaseLocation = value;
                IconGlobals.IconBaseLocation = value;
                this.ReloadIconPack();
                this.ReloadImage();
            }
        }

        public IconType? IconType2
        {
            get
            {
                return this._iconType2;
            }
            set
            {
                this._iconType2 = value;
                this.ReloadImage();
            }
        }

        public IconType? IconType
        {
            get
            {
                return this._iconType;
            }
            set
            {
                this._iconType = value;
                // Clearing the enum also clears the string, so ReloadImage has no fallback name
                // left.
                this._iconTypeStr = value == null ? null : value.ToString().ToUpper();
                this.ReloadImage();
            }
        }

        public string IconText
        {
            get
            {
                return this._iconText;
            }
            set
            {
                this._iconText = value;
                this.ReloadImage();
            }
        }
        public int IconTextSize
        {
            get
            {
                return this._iconTextSize;
            }
            set
            {
                this._iconTextSize = value;
                this.ReloadImage();
            }
        }

        public string IconTypeStr
        {
            get
            {
                return this._iconTypeStr;
            }
            set
            {
                try
                {
                    // Null makes ToUpper throw; the outer catch leaves both fields and the image
                    // as they were.
                    this._iconTypeStr = value.ToUpper();
                    try
                    {
                        // Parse ignores case: "no" gives IconType.No, while a name with no enum
                        // member clears _iconType and leaves only the uppercase string for lookup.
                        IconType ic = (IconType)Enum.Parse(typeof(IconType), value, true);
                        this._iconType = ic;
                    }
                    catch
                    {
                        this._iconType = null;                        
                    }
                    this.ReloadImage();
                }
                catch
                {
                }
            }
        }

        private void ReloadIconPack()
        {
            try
            {
                // Any load error is swallowed, so the setter still goes on to redraw.
                IconHelper.LoadIconPack(this.IconPack, false, this.IconBaseLocation);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns whether an image ended up assigned; an exception at any step returns false and
        /// skips the Image assignment.
        /// </summary>
        public bool ReloadImage()
        {
            try
            {
                Image image = null;
                if(this._iconType != null)
                    image = IconHelper.GetIcon(this._iconType);

                if(image == null && !string.IsNullOrEmpty(this._iconTypeStr))
                    image = IconHelper.GetIcon(this._iconTypeStr.ToUpper());

                // Runs before resizing, so both icons are scaled together as one image.
                if(this._iconType2 != null)
                    image = IconHelper.AddIcon(image, this._iconType2);

                if(this.AutoSizeIcon)
                    image = IconHelper.ResizeImage(image, this.Size);

                // The caption is drawn after scaling, so the text size is not shrunk with the
                // icon.
                if(!string.IsNullOrEmpty(this._iconText))
                    image = IconHelper.AddText(image, this._iconText, this._iconTextSize, IconHelper.IconPack.TextColor, IconHelper.TextPlacing.TopCenter, true, true, null, false, null);
                this.Image = image;

                return image != null;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
