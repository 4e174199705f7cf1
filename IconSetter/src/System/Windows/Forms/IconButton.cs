/*
 * Standard Windows Forms button, declared in the System.Windows.Forms namespace, that builds its
 * Image from an icon pack. Setting the icon, caption text or text size calls ReloadImage, and so
 * does every resize through the Resize event. ReloadImage looks the icon up by enum and then by
 * uppercase name, scales it to the button, overlays the caption and assigns it. The pack name and
 * base folder are stored in IconGlobals, shared with the Telerik icon buttons; setting either one
 * reloads the pack before redrawing.
 */
using IconSetter;
using System;
using System.Drawing;

namespace System.Windows.Forms
{
    public class IconButton : Button
    {
        private IconType? _iconType = null;
        private string _iconTypeStr = null;
        private string _iconBaseLocation = "";
        private string _iconPack = "";
        public bool AutoSizeIcon = true;
        private string _iconText = "";
        private int _iconTextSize = 14;

        #region Layout

        /// <summary>
        /// Resize is handled through the event rather than an override, so each size change redraws
        /// the icon at the new size.
        /// </summary>
        public IconButton() : base()
        {
            this.Resize += new EventHandler(IconButton_Resize);
        }

        private void IconButton_Resize(object sender, EventArgs e)
        {
            // Exceptions during a resize redraw are swallowed so layout is never interrupted.
            try
            {
                this.ReloadImage();
            }
            catch { }
        }

        /// <summary>
        /// Arrow keys count as input keys, so they are delivered to the button rather than moving
        /// focus.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Right:
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        #endregion

        #region Functions

        public string IconPack
        {
            get
            {
                // A non-empty global value takes precedence; otherwise this button's own field is
                // copied into IconGlobals and returned.
                if (!string.IsNullOrEmpty(IconGlobals.IconPack))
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
                if (!string.IsNullOrEmpty(IconGlobals.IconBaseLocation))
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

        public IconType? IconType
        {
            get
            {
                return this._iconType;
            }
            set
            {
                this._iconType = value;
                // Mirrors the enum into its uppercase name, e.g. IconType.Yes gives "YES", or null
                // when cleared.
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
                    // A null value throws in ToUpper; the outer catch then leaves all state
                    // unchanged.
                    this._iconTypeStr = value.ToUpper();
                    try
                    {
                        // Case-insensitive: "yes" sets IconType.Yes, while an unmatched name
                        // clears the enum and keeps its uppercase string for the fallback lookup.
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
                // Failures are swallowed, so the setter still redraws with whatever image lookup
                // then returns.
                IconHelper.LoadIconPack(this.IconPack, false, this.IconBaseLocation);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true only if an image resulted. An exception at any step returns false before
        /// Image is set, keeping the old image.
        /// </summary>
        public bool ReloadImage()
        {
            try
            {
                Image image = null;
                if (this._iconType != null)
                    image = IconHelper.GetIcon(this._iconType);

                if (image == null && !string.IsNullOrEmpty(this._iconTypeStr))
                    image = IconHelper.GetIcon(this._iconTypeStr.ToUpper());

                // AutoSizeIcon is a plain field, so changing it has no effect until the next
                // reload.
                if (this.AutoSizeIcon)
                    image = IconHelper.ResizeImage(image, this.Size);

                if (!string.IsNullOrEmpty(this._iconText))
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
