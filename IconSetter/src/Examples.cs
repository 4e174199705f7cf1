/*
 * Chains IconHelper calls, each taking the previous image and returning the next: look up
 * Calendar, add Plus, add red KAL text at top centre, resize to 16 by 16.
 */
using System.Drawing;

namespace IconSetter
{
    public class Examples
    {
        public void Example()
        {
            Image ico = IconHelper.GetIcon(IconType.Calendar);
            ico = IconHelper.AddIcon(ico, IconType.Plus);
            ico = IconHelper.AddText(ico, "KAL",10,Color.Red,IconHelper.TextPlacing.TopCenter);
            ico = IconHelper.ResizeImageTo(ico, 16,16);
            //! Dodanie ikony do kalendarza
            
        }
    }

}
