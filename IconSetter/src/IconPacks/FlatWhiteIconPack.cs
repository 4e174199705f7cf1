/*
 * Passes every FlatIconPack image through IconHelper.InvertImage instead of recoloring it, stores
 * each result under its IconType and its upper-cased name, and sets a blue TextColor.
 */
using System;

namespace IconSetter.IconPacks
{
    public class FlatWhiteIconPack : BaseIconPack
    {
        public FlatWhiteIconPack()
        {
            base.TextColor = System.Drawing.Color.Blue;
            FlatIconPack flatIconPack = new FlatIconPack();
            foreach (var icon in flatIconPack.Icons)
            {
                var img = IconHelper.InvertImage(icon.Value);
                Icons.Add(icon.Key, img);
                Icons2.Add(icon.Key.ToString().ToUpper(), img);
            }
        }
    }
}
