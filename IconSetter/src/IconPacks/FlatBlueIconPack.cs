/*
 * Recolors every image of a freshly built FlatIconPack to DeepSkyBlue and stores each result under
 * its IconType in Icons and under its upper-cased name in Icons2, with a red TextColor.
 */
using System;
using System.Drawing;

namespace IconSetter.IconPacks
{
    public class FlatBlueIconPack : BaseIconPack
    {
        public FlatBlueIconPack()
        {
            base.TextColor = System.Drawing.Color.Red;
            FlatIconPack flatIconPack = new FlatIconPack();
            foreach (var icon in flatIconPack.Icons)
            {
                var img = IconHelper.ChangeColor(icon.Value, Color.DeepSkyBlue);
                Icons.Add(icon.Key, img);
                Icons2.Add(icon.Key.ToString().ToUpper(), img);
            }
        }
    }
}
