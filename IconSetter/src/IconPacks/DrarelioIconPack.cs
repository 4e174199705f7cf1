/*
 * Builds a fixed icon pack whose images come from compiled resource classes, almost all from
 * DrarelioIcons, with API_ERP taken from DefaultIcons. The constructor first replaces the
 * inherited Icons map with a new dictionary keyed by IconType. It then copies every entry into
 * Icons2 under the upper-cased enum name, so both lookups hold the same Image references. Callers
 * can fetch an image either by enum value or by an upper-case string. All of the work happens
 * once, in the constructor, and no state is shared with other packs.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;

namespace IconSetter.IconPacks
{
    /// <summary>
    /// Fixed pack built from embedded resources; API_ERP and Finish come from outside the
    /// DrarelioIcons set.
    /// </summary>
    public class DrarelioIconPack : BaseIconPack
    {
        /// <summary>
        /// The two steps must run in this order, because the Icons2 loop reads Icons and would copy
        /// nothing if it ran before the dictionary is assigned.
        /// </summary>
        public DrarelioIconPack()
        {
            // Assigning a new dictionary discards whatever the base class had put in Icons, so
            // this pack holds only the pairs listed here. The collection initializer calls Add for
            // each pair, so listing the same IconType twice throws ArgumentException when the pack
            // is constructed instead of overwriting the earlier pair. An IconType left out of the
            // list simply has no entry. For example, Empty is not mapped here, while
            // ProdukcjaIconPack does map it.
            Icons = new Dictionary<IconType, Image> {
                   { IconType.Action, DrarelioIcons.b_flash__1_ },
                   { IconType.Action_Alt, DrarelioIcons.b_flash__2_ },
                   { IconType.Add, DrarelioIcons.b_button },
                   { IconType.Add_Alternate, DrarelioIcons.b_plus },
                   { IconType.API_ERP, DefaultIcons.optima_logo_nowe },
                   { IconType.Attachment, DrarelioIcons.b_attachment },
                   { IconType.Attention, DrarelioIcons.b_exclamation_mark },
                   { IconType.Calendar, DrarelioIcons.b_calendar },
                   { IconType.Cancel, DrarelioIcons.b_error },
                   { IconType.Change, DrarelioIcons.b_shuffle },
                   { IconType.Check, DrarelioIcons.b_check__1_ },
                   { IconType.Clock, DrarelioIcons.b_clock__4_ },
                   { IconType.Close, DrarelioIcons.b_cancel },
                   { IconType.Colors, DrarelioIcons.b_color_palette },
                   { IconType.Configuration, DrarelioIcons.b_settings },
                   { IconType.Copy, DrarelioIcons.b_copy },
                   { IconType.Delete, DrarelioIcons.b_delete },
                   { IconType.Delivery, DrarelioIcons.b_van },
                   { IconType.Description, DrarelioIcons.b_note },
                   { IconType.Documents, DrarelioIcons.b_documents },
                   { IconType.Down, DrarelioIcons.b_down_arrow__1_ },
                   { IconType.Download, DrarelioIcons.b_download__1_ },
                   { IconType.Edit, DrarelioIcons.b_pencil },
                   { IconType.Email, DrarelioIcons.b_email__1_ },
                   { IconType.Excel, DrarelioIcons.b_excel2 },
                   { IconType.Export, DrarelioIcons.b_floppy_disk },
                   { IconType.Features, DrarelioIcons.b_puzzle },
                   { IconType.File, DrarelioIcons.b_file4 },
                   { IconType.Filter, DrarelioIcons.b_filter__1_ },
                   { IconType.Filter_Active, DrarelioIcons.b_filter__2_ },
                   { IconType.History, DrarelioIcons.b_history__1_ },
                   { IconType.Icon, DrarelioIcons.b_qr_code },
                   { IconType.Image, DrarelioIcons.b_image },
                   { IconType.Info, DrarelioIcons.b_information },
                   { IconType.Info_Alt, DrarelioIcons.b_info },
                   { IconType.Install, DrarelioIcons.b_download__3_ },
                   { IconType.Invoice, DrarelioIcons.b_invoice },
                   { IconType.Keyboard, DrarelioIcons.b_keyboard2 },
                   { IconType.Left, DrarelioIcons.b_left_arrow },
                   { IconType.Left_Alt, DrarelioIcons.b_left_arrow__1_ },
                   { IconType.Licence, DrarelioIcons.b_key__3_ },
                   { IconType.Licznik, DrarelioIcons.b_speedometer__2_ },
                   { IconType.List, DrarelioIcons.b_to_do_list },
                   { IconType.Lock, DrarelioIcons.b_padlock },
                   { IconType.Login, DrarelioIcons.b_password },
                   { IconType.Logout, DrarelioIcons.b_login },
                   { IconType.Logs, DrarelioIcons.b_folder },
                   { IconType.Machine, DrarelioIcons.b_copy_machine },
                   { IconType.Minus, DrarelioIcons.b_minus },
                   { IconType.Minus_Double, DrarelioIcons.b_minus_double },
                   { IconType.MobilePhone, DrarelioIcons.b_smartphone },
                   { IconType.MSSQL, DrarelioIcons.b_database },
                   { IconType.MySQL, DrarelioIcons.b_server },
                   { IconType.No, DrarelioIcons.b_cross_mark },
                   { IconType.Orientation, DrarelioIcons.b_repeat },
                   { IconType.Password, DrarelioIcons.b_password__1_ },
                   { IconType.PDF, DrarelioIcons.b_pdf },
                   { IconType.Person, DrarelioIcons.b_user },
                   { IconType.Plus, DrarelioIcons.b_plus__1_ },
                   { IconType.Preview, DrarelioIcons.b_problem },
                   { IconType.Price, DrarelioIcons.b_target },
                   { IconType.Print, DrarelioIcons.b_print },
                   { IconType.Product, DrarelioIcons.b_chest },
                   { IconType.Production_Order, DrarelioIcons.b_factory },
                   { IconType.Receptura, DrarelioIcons.b_sketching },
                   { IconType.Refresh, DrarelioIcons.b_refresh },
                   { IconType.Right, DrarelioIcons.b_right_arrow },
                   { IconType.Right_Alt, DrarelioIcons.b_right_arrow__1_ },
                   { IconType.Save, DrarelioIcons.b_diskette },
                   { IconType.Scheduler, DrarelioIcons.b_calendar__1_ },
                   { IconType.Select, DrarelioIcons.b_select },
                   { IconType.Select_Alternate, DrarelioIcons.b_task_list },
                   { IconType.Show, DrarelioIcons.b_search },
                   { IconType.Star_empty, DrarelioIcons.b_star },
                   { IconType.Star_filled, DrarelioIcons.b_star__1_ },
                   { IconType.Start, DrarelioIcons.b_power_button },
                   { IconType.Statistics, DrarelioIcons.b_diagram },
                   { IconType.Technology, DrarelioIcons.b_cpu },
                   { IconType.Test_Connection, DrarelioIcons.b_loading },
                   { IconType.Uncheck, DrarelioIcons.b_cancel__2_ },
                   { IconType.Unlock, DrarelioIcons.b_unlock },
                   { IconType.Up, DrarelioIcons.b_up_arrow__1_ },
                   { IconType.Upload, DrarelioIcons.b_upload },
                   { IconType.URL, DrarelioIcons.b_world },
                   { IconType.Users, DrarelioIcons.b_learning },
                   { IconType.Video, DrarelioIcons.b_video_camera },
                   { IconType.Warehouse, DrarelioIcons.b_shelf },
                   { IconType.Yes, DrarelioIcons.b_check__3_ },
                   { IconType.Zasob, DrarelioIcons.b_binders },
                   { IconType.Finish, DrarelioIcons.finishB },
            };

            // Mirrors every entry into the string-keyed Icons2 so lookups by text need no enum
            // parsing. Image is a reference type, so both maps point at the same object for each
            // icon.
            foreach(var item in Icons)
            {
                // Enum ToString yields the member name, which is then upper-cased, so
                // IconType.Action_Alt becomes the key "ACTION_ALT" and IconType.MSSQL stays
                // "MSSQL". Keys made from distinct members only collide if two member names differ
                // solely by case. ToUpper uses the current culture, so a string lookup has to
                // upper-case the same way to match.
                Icons2.Add(item.Key.ToString().ToUpper(), item.Value);
            }
        }
    }
}
