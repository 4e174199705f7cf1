/*
 * Tints every FlatIconPack image DarkGreen through IconHelper.ChangeColor and registers each
 * result under its IconType and its upper-cased name, with a red TextColor.
 */
using System;

namespace IconSetter.IconPacks
{
    public class FlatGreenIconPack : BaseIconPack
    {
        public FlatGreenIconPack()
        {
            base.TextColor = System.Drawing.Color.Red;
            FlatIconPack flatIconPack = new FlatIconPack();
            foreach (var icon in flatIconPack.Icons)
            {
                var img = IconHelper.ChangeColor(icon.Value, System.Drawing.Color.DarkGreen);
                Icons.Add(icon.Key, img);
                Icons2.Add(icon.Key.ToString().ToUpper(), img);
            }
        }
    }
}
