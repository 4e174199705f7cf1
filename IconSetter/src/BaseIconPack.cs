/*
 * Holds one icon set as two image maps, one keyed by IconType and one by string, plus a text
 * colour.
 */
using System.Collections.Generic;
using System.Drawing;

namespace IconSetter
{
    public abstract class BaseIconPack
    {
        public Dictionary<IconType, Image> Icons = new Dictionary<IconType, Image>();
        public Dictionary<string, Image> Icons2 = new Dictionary<string, Image>();
        public Color TextColor = Color.Blue;
    }
}
