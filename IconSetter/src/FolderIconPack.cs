/*
 * Builds three icon sets on BaseIconPack, and each one fills both the type-keyed map and the
 * string-keyed map. FolderIconPack reads image files from a directory. A file whose name without
 * extension matches an IconType name, ignoring case, goes into Icons, and every readable file goes
 * into Icons2 under its uppercased name. DefaultIconPack and FlatIconPack fill Icons from a fixed
 * table of IconPacks resources, then copy every entry into Icons2 under the uppercased enum name,
 * so both maps hold the same Image objects. Files that cannot be matched, read or added are
 * skipped by empty catch blocks rather than stopping construction.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Drawing;

namespace IconSetter
{
    /// <summary>
    /// Icon set loaded at construction from loose image files in one directory. The two maps are
    /// filled in independent passes, so a file can appear in both as separate Bitmap copies.
    /// </summary>
    public class FolderIconPack : BaseIconPack
    {
        /// <summary>
        /// Reads only the top level of dir. Directory.GetFiles sits outside any try, so a missing
        /// or unreadable directory throws from the constructor, while failures for single files are
        /// swallowed.
        /// </summary>
        public FolderIconPack(string dir) 
        {
            // Replaces the map created by the base field initializer with a fresh empty one;
            // Icons2 keeps the base instance.
            Icons = new Dictionary<IconType, Image>();
            // Every value of IconType is a candidate; a type with no matching file is simply
            // absent from Icons afterwards.
            IEnumerable<IconType> iconTypes = Enum.GetValues(typeof(IconType)).Cast<IconType>();
            var files = Directory.GetFiles(dir);
            // Types are visited longest name first. The match below compares whole names, so a
            // file named Minus_Double.png goes only to Minus_Double and never to Minus.
            foreach (var icotype in iconTypes.OrderByDescending(o=> o.ToString().Length))
            {
                try
                {
                    // First throws InvalidOperationException when no file matches, and the catch
                    // turns that into a skipped type. Both sides are uppercased, so Plus.png or
                    // PLUS.ico each match IconType.Plus. If several files share the name with
                    // different extensions, the one Directory.GetFiles lists first is used.
                    var file = files.First(o => Path.GetFileNameWithoutExtension(o).ToUpper() == icotype.ToString().ToUpper());
                    Image ico = null;
                    // The file is decoded into bmp and copied to a new Bitmap, so the using can
                    // dispose the file-backed image and GDI+ does not hold the file open for the
                    // icon's lifetime. A non-image file throws here and is skipped.
                    using(Bitmap bmp = new Bitmap(file))
                        ico = new Bitmap(bmp);
                    
                    // Add throws on a key already present, which the empty catch absorbs.
                    Icons.Add(icotype, ico);
                }
                catch { }
            }
            // Second pass: every file in the directory, whether or not it matched an IconType, is
            // loaded again into Icons2 as a Bitmap separate from the one in Icons.
            foreach (var file in files)
            {
                try
                {
                    // The key is the uppercased name without its last extension, so
                    // report.final.png gives REPORT.FINAL. Names that differ only by extension
                    // collide, and Add below throws for the later one, so the first listed file
                    // wins.
                    var item = Path.GetFileNameWithoutExtension(file).ToUpper();
                    Image ico = null;
                    // Same load-and-copy as the first pass; files that fail to decode are dropped
                    // by the catch.
                    using (Bitmap bmp = new Bitmap(file))
                        ico = new Bitmap(bmp);

                    Icons2.Add(item, ico);
                }
                catch { }
            }

        }
    }

    /// <summary>
    /// Built-in icon set that maps each listed IconType to an embedded image from IconPacks. Most
    /// come from DefaultIcons, with Minus and Minus_Double from ProdukcjaIcons and History from
    /// FlatIcons. Several types share one image: Cancel, Close and No all use cancel2, and Check
    /// and Yes both use check.
    /// </summary>
    public class DefaultIconPack : BaseIconPack
    {
        /// <summary>
        /// The collection initializer calls Add for each pair, so listing the same IconType twice
        /// would throw when the pack is constructed.
        /// </summary>
        public DefaultIconPack()
        {
            ///! Ustawienie tablicy ikon domyślnych.
            Icons = new Dictionary<IconType, Image>
            {
                { IconType.Empty, IconPacks.DefaultIcons.stop },
                { IconType.Add, IconPacks.DefaultIcons.add_button },
                { IconType.API_ERP, IconPacks.DefaultIcons.optima_logo_nowe1 },
                { IconType.Attachment, IconPacks.DefaultIcons.attach },
                { IconType.Cancel, IconPacks.DefaultIcons.cancel2 },
                { IconType.Check, IconPacks.DefaultIcons.check },
                { IconType.Close, IconPacks.DefaultIcons.cancel2 },
                { IconType.Configuration, IconPacks.DefaultIcons.gears },
                { IconType.Documents, IconPacks.DefaultIcons.document2 },
                { IconType.Delete, IconPacks.DefaultIcons.trash },
                { IconType.Download, IconPacks.DefaultIcons.download1 },
                { IconType.Edit, IconPacks.DefaultIcons.edition },
                { IconType.Email, IconPacks.DefaultIcons.mail },
                { IconType.Excel, IconPacks.DefaultIcons.excel },
                { IconType.Install, IconPacks.DefaultIcons.computer },
                { IconType.Licence, IconPacks.DefaultIcons.key },
                { IconType.Logs, IconPacks.DefaultIcons.clipboards },
                { IconType.Minus, IconPacks.ProdukcjaIcons.minus32_v4_ },
                { IconType.Minus_Double, IconPacks.ProdukcjaIcons.minus32_v4_double_ },
                { IconType.MSSQL, IconPacks.DefaultIcons.server },
                { IconType.No, IconPacks.DefaultIcons.cancel2 },
                { IconType.Plus, IconPacks.DefaultIcons.plus1 },
                { IconType.Preview, IconPacks.DefaultIcons.loupe },
                { IconType.Print, IconPacks.DefaultIcons.printer },
                { IconType.Refresh, IconPacks.DefaultIcons.refresh },
                { IconType.Save, IconPacks.DefaultIcons.save3 },
                { IconType.Scheduler,IconPacks.DefaultIcons.task_list },
                { IconType.Start, IconPacks.DefaultIcons.power2 },
                { IconType.Test_Connection, IconPacks.DefaultIcons.wifi_signal__1_ },
                { IconType.Yes, IconPacks.DefaultIcons.check },
                { IconType.Action, IconPacks.DefaultIcons.action },
                { IconType.Action_Alt, IconPacks.DefaultIcons.action },
                { IconType.Clock, IconPacks.DefaultIcons.clock },
                { IconType.Copy, IconPacks.DefaultIcons.copy_1_ },
                { IconType.Delivery, IconPacks.DefaultIcons.delivery },
                { IconType.Down, IconPacks.DefaultIcons.down1 },
                { IconType.Export, IconPacks.DefaultIcons.export1 },
                { IconType.Filter, IconPacks.DefaultIcons.filter_inactive },
                { IconType.Filter_Active, IconPacks.DefaultIcons.filter_active1 },            
                { IconType.Icon, IconPacks.DefaultIcons.ico },
                { IconType.List, IconPacks.DefaultIcons.checklist },
                { IconType.Login, IconPacks.DefaultIcons.login },
                { IconType.Machine, IconPacks.DefaultIcons.machine },
                { IconType.Production_Order, IconPacks.DefaultIcons.zlecenie },
                { IconType.Password, IconPacks.DefaultIcons.password },
                { IconType.PDF, IconPacks.DefaultIcons.pdf },
                { IconType.Person, IconPacks.DefaultIcons.person },
                { IconType.Price, IconPacks.DefaultIcons.price },
                { IconType.Product, IconPacks.DefaultIcons.product1 },
                { IconType.Select, IconPacks.DefaultIcons.select },
                { IconType.Show, IconPacks.DefaultIcons.loupe },
                { IconType.Statistics, IconPacks.DefaultIcons.statistics1 },
                { IconType.Up, IconPacks.DefaultIcons.up1 },
                { IconType.Upload, IconPacks.DefaultIcons.upload },
                { IconType.URL, IconPacks.DefaultIcons.www },
                { IconType.Video, IconPacks.DefaultIcons.video_camera },
                { IconType.Zasob, IconPacks.DefaultIcons.zasob },
                { IconType.Lock, IconPacks.DefaultIcons._lock },
                { IconType.Unlock, IconPacks.DefaultIcons.unlock },
                { IconType.Technology, IconPacks.DefaultIcons.cpu },
                { IconType.Colors, IconPacks.DefaultIcons.color_palette },
                { IconType.Left, IconPacks.DefaultIcons.left_arrow },
                { IconType.Left_Alt, IconPacks.DefaultIcons.left_arrow },
                { IconType.Right, IconPacks.DefaultIcons.right_arrow },
                { IconType.Right_Alt, IconPacks.DefaultIcons.right_arrow },
                { IconType.Orientation, IconPacks.DefaultIcons.orientation },
                { IconType.Keyboard, IconPacks.DefaultIcons.keyboard },
                { IconType.Description, IconPacks.DefaultIcons.description },
                { IconType.Features, IconPacks.DefaultIcons.features2 },
                { IconType.Attention, IconPacks.DefaultIcons.exclamation },
                { IconType.Logout, IconPacks.DefaultIcons.logout },
                { IconType.Users, IconPacks.DefaultIcons.users },
                { IconType.Invoice, IconPacks.DefaultIcons.invoice },
                { IconType.MySQL, IconPacks.DefaultIcons.mysql },
                { IconType.Info, IconPacks.DefaultIcons.info },
                { IconType.Change, IconPacks.DefaultIcons.change },
                { IconType.Uncheck, IconPacks.DefaultIcons.uncheck },
                { IconType.Add_Alternate, IconPacks.DefaultIcons.addAlternateD },
                { IconType.Select_Alternate, IconPacks.DefaultIcons.select_alt2 },
                { IconType.MobilePhone,IconPacks.DefaultIcons.smartphone },
                { IconType.Warehouse, IconPacks.DefaultIcons.warehouse3 },
                { IconType.Licznik, IconPacks.DefaultIcons.licznik3 },
                { IconType.Calendar, IconPacks.DefaultIcons.calendar },
                { IconType.Info_Alt, IconPacks.DefaultIcons.infoAlt },
                { IconType.Receptura, IconPacks.DefaultIcons.receptura },
                { IconType.Star_empty, IconPacks.DefaultIcons.star_empty3 },
                { IconType.Star_filled, IconPacks.DefaultIcons.star_filled },
                
                { IconType.History, IconPacks.FlatIcons.flat_history },
                { IconType.Image, IconPacks.DefaultIcons.image1 },
                { IconType.File, IconPacks.DefaultIcons.file1 },
                { IconType.Finish, IconPacks.DefaultIcons.finish1 },
            };
            // Mirrors every entry into the string map under the uppercased enum name, so
            // IconType.Test_Connection becomes TEST_CONNECTION. Callers holding only a name string
            // then get the same Image instance. This loop must run after Icons is assigned.
            foreach(var icon in Icons)
            {
                Icons2.Add(icon.Key.ToString().ToUpper(), icon.Value);
            }
        }
    }

    /// <summary>
    /// Alternative built-in set drawn from FlatIcons, except Empty, Star_empty and Star_filled,
    /// which reuse DefaultIcons images. Cancel, Close and No share flat_cancel, and Check and Yes
    /// share flat_check1.
    /// </summary>
    public class FlatIconPack : BaseIconPack
    {
        /// <summary>
        /// Follows the same order as DefaultIconPack: assign Icons first, then copy it into Icons2.
        /// </summary>
        public FlatIconPack() 
        {
            // Set explicitly to the same blue as the field default in BaseIconPack.
            TextColor = Color.Blue;
            // As in DefaultIconPack, a duplicate key in this initializer would make construction
            // throw.
            Icons = new Dictionary<IconType, Image>
            {
                { IconType.Empty, IconPacks.DefaultIcons.stop },
                { IconType.Action, IconPacks.FlatIcons.flat_action },
                { IconType.Action_Alt, IconPacks.FlatIcons.flat_action },
                { IconType.Add, IconPacks.FlatIcons.flat_add },
                { IconType.API_ERP, IconPacks.FlatIcons.flat_optima_logo_nowe3 },
                { IconType.Attachment, IconPacks.FlatIcons.flat_attachment },
                { IconType.Cancel, IconPacks.FlatIcons.flat_cancel},
                { IconType.Check, IconPacks.FlatIcons.flat_check1 },
                { IconType.Clock, IconPacks.FlatIcons.flat_clock },
                { IconType.Close, IconPacks.FlatIcons.flat_cancel},
                { IconType.Copy, IconPacks.FlatIcons.flat_copy },
                { IconType.Configuration, IconPacks.FlatIcons.flat_config },
                { IconType.Documents, IconPacks.FlatIcons.flat_documents_empty },
                { IconType.Delete, IconPacks.FlatIcons.flat_delete1 },
                { IconType.Download, IconPacks.FlatIcons.flat_download1 },
                { IconType.Down, IconPacks.FlatIcons.flat_down },
                { IconType.Edit, IconPacks.FlatIcons.flat_edit1 },
                { IconType.Email, IconPacks.FlatIcons.flat_email },
                { IconType.Excel, IconPacks.FlatIcons.flat_excel1 },
                { IconType.Export, IconPacks.FlatIcons.flat_export2 },
                { IconType.Filter, IconPacks.FlatIcons.flat_filter_inactive },
                { IconType.Install, IconPacks.FlatIcons.flat_install },
                { IconType.List, IconPacks.FlatIcons.flat_list},
                { IconType.Licence, IconPacks.FlatIcons.flat_key1},
                { IconType.Lock, IconPacks.FlatIcons.flat_lock},
                { IconType.Logs, IconPacks.FlatIcons.flat_log},
                { IconType.Minus, IconPacks.FlatIcons.flat_minus32_v4},
                { IconType.Minus_Double, IconPacks.FlatIcons.flat_minus32_v4_double},
                { IconType.MSSQL, IconPacks.FlatIcons.flat_server},
                { IconType.No,IconPacks.FlatIcons.flat_cancel},
                { IconType.Plus, IconPacks.FlatIcons.flat_plus},
                { IconType.Preview, IconPacks.FlatIcons.flat_preview1},
                { IconType.Print, IconPacks.FlatIcons.flat_printer},
                { IconType.Refresh, IconPacks.FlatIcons.flat_refresh},
                { IconType.Save, IconPacks.FlatIcons.flat_save1},
                { IconType.Scheduler,IconPacks.FlatIcons.flat_schedule},
                { IconType.Select, IconPacks.FlatIcons.flat_select},
                { IconType.Show, IconPacks.FlatIcons.flat_preview1},
                { IconType.Start, IconPacks.FlatIcons.flat_play},
                { IconType.Statistics, IconPacks.FlatIcons.flat_stats},
                { IconType.Test_Connection, IconPacks.FlatIcons.test_connection },
                { IconType.Up, IconPacks.FlatIcons.flat_up },
                { IconType.Upload, IconPacks.FlatIcons.flat_upload1},
                { IconType.Unlock, IconPacks.FlatIcons.flat_unlock },
                { IconType.URL,IconPacks.FlatIcons.flat_url },
                { IconType.Yes, IconPacks.FlatIcons.flat_check1},
                { IconType.Login,IconPacks.FlatIcons.flat_login1 },
                { IconType.Machine, IconPacks.FlatIcons.flat_machine1 },
                { IconType.Password, IconPacks.FlatIcons.flat_password1 },                
                { IconType.Person, IconPacks.FlatIcons.flat_person },
                { IconType.PDF, IconPacks.FlatIcons.flat_pdf},
                { IconType.Product, IconPacks.FlatIcons.flat_product},
                { IconType.Technology, IconPacks.FlatIcons.flat_technology},
                { IconType.Delivery, IconPacks.FlatIcons.flat_delivery1},
                { IconType.Zasob, IconPacks.FlatIcons.flat_zasob},
                { IconType.Production_Order,IconPacks.FlatIcons.flat_production_order1},
                { IconType.Video, IconPacks.FlatIcons.flat_video },
                { IconType.Icon, IconPacks.FlatIcons.flat_icon },
                { IconType.Price, IconPacks.FlatIcons.flat_price },
                { IconType.Colors, IconPacks.FlatIcons.flat_color_palette},
                { IconType.Left, IconPacks.FlatIcons.flat_left_chevron },
                { IconType.Left_Alt, IconPacks.FlatIcons.flat_left_chevron },
                { IconType.Right, IconPacks.FlatIcons.flat_right_chevron },
                { IconType.Right_Alt, IconPacks.FlatIcons.flat_right_chevron },
                { IconType.Orientation, IconPacks.FlatIcons.flat_rotate },
                { IconType.Filter_Active, IconPacks.FlatIcons.flat_filter_active },
                { IconType.Keyboard, IconPacks.FlatIcons.flat_keyboard },
                { IconType.Description, IconPacks.FlatIcons.flat_description },
                { IconType.Features, IconPacks.FlatIcons.flat_features },
                { IconType.Attention, IconPacks.FlatIcons.flat_attention1 },
                { IconType.Logout, IconPacks.FlatIcons.flat_logout2 },
                { IconType.Users, IconPacks.FlatIcons.flat_users },
                { IconType.Invoice, IconPacks.FlatIcons.flat_invoice },
                { IconType.MySQL, IconPacks.FlatIcons.flat_mysql },
                { IconType.Info, IconPacks.FlatIcons.flat_info },
                { IconType.Change, IconPacks.FlatIcons.flat_change },
                { IconType.Uncheck, IconPacks.FlatIcons.flat_uncheck },
                { IconType.Add_Alternate, IconPacks.FlatIcons.addAlternate },
                { IconType.Select_Alternate, IconPacks.FlatIcons.flat_select_alt },
                { IconType.MobilePhone, IconPacks.FlatIcons.flat_smartphone },
                { IconType.Warehouse, IconPacks.FlatIcons.flat_warehouse },
                { IconType.Licznik, IconPacks.FlatIcons.flat_licznik3 },
                { IconType.Calendar, IconPacks.FlatIcons.flat_calendar },
                { IconType.Info_Alt, IconPacks.FlatIcons.flat_infoAlt },
                { IconType.Receptura, IconPacks.FlatIcons.flat_receptura },
                { IconType.Star_empty, IconPacks.DefaultIcons.star_empty3 },
                { IconType.Star_filled, IconPacks.DefaultIcons.star_filled },

                { IconType.History, IconPacks.FlatIcons.flat_history },
                { IconType.File, IconPacks.FlatIcons.flat_file },
                { IconType.Image, IconPacks.FlatIcons.flat_image },
                { IconType.Finish, IconPacks.FlatIcons.flat_finish2 },


            };
            // Icons2 here is the base class instance and is empty at this point, so each
            // uppercased enum name is added once; IconType.Star_filled is stored as STAR_FILLED.
            foreach (var icon in Icons)
            {
                Icons2.Add(icon.Key.ToString().ToUpper(), icon.Value);
            }


        }

    }
}
