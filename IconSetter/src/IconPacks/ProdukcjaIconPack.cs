/*
 * Builds a fixed pack mainly from ProdukcjaIcons resources and fills the gaps from DefaultIcons
 * (Empty, API_ERP, Keyboard and both stars) and from FlatIcons (History). The constructor replaces
 * Icons with a literal dictionary, then mirrors every entry into Icons2 under the upper-cased enum
 * name, so both maps share the same Image references. Unlike DrarelioIconPack, this pack maps
 * IconType.Empty. Several types also reuse one resource, so editing that resource changes every
 * type that uses it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IconSetter.IconPacks
{
    public class ProdukcjaIconPack : BaseIconPack
    {
        /// <summary>
        /// The order is fixed: the dictionary must be assigned before the loop that copies it into
        /// Icons2.
        /// </summary>
        public ProdukcjaIconPack()
        {

            // Replaces any inherited map outright, and each pair goes through Add, so a duplicated
            // IconType throws ArgumentException when the pack is constructed. The region
            // directives only group lines in the editor. Shared values: Cancel, Close and No use
            // ProdukcjaIcons.Close, Add and Plus use Add, Check and Yes use CheckP, Preview and
            // Show use PreviewP, and Start and Action_Alt use actionP. Export and Price are
            // converted with ToBitmap so their values fit the Image type.
            Icons = new Dictionary<IconType, System.Drawing.Image> {
                   { IconType.Empty, DefaultIcons.stop },
                   { IconType.Icon, ProdukcjaIcons.view_Icon },
                   { IconType.Email, ProdukcjaIcons.MailP },
                   { IconType.Install, ProdukcjaIcons.install },
                   { IconType.Logs, ProdukcjaIcons.Folder },
                   { IconType.Minus, ProdukcjaIcons.minus32_v4_ },
                   { IconType.Minus_Double, ProdukcjaIcons.minus32_v4_double_ },
                   { IconType.Password, ProdukcjaIcons.passwordP },
                   { IconType.Scheduler, ProdukcjaIcons.schedulerP },
                   { IconType.Start, ProdukcjaIcons.actionP },
                   { IconType.Test_Connection, ProdukcjaIcons.signal32 },
                   { IconType.Orientation, ProdukcjaIcons.iconfinder_rotate_45102 },
                   { IconType.Filter_Active, ProdukcjaIcons.filter_delete },
                   { IconType.Colors, ProdukcjaIcons.designer },
            
                   #region Pozostałe
                   { IconType.Action, ProdukcjaIcons.hammer32 },
                   { IconType.Action_Alt, ProdukcjaIcons.actionP },
                   { IconType.Add, ProdukcjaIcons.Add },
                   { IconType.API_ERP, DefaultIcons.optima_logo_nowe },
                   { IconType.Attachment, ProdukcjaIcons.image },
                   { IconType.Cancel, ProdukcjaIcons.Close },
                   { IconType.Close, ProdukcjaIcons.Close },
                   { IconType.Clock, ProdukcjaIcons.time },
                   { IconType.Check, ProdukcjaIcons.CheckP },
                   { IconType.Configuration, ProdukcjaIcons.Settings },
                   { IconType.Copy, ProdukcjaIcons.Copy },
                   { IconType.Delete, ProdukcjaIcons.delete1 },
                   { IconType.Delivery, ProdukcjaIcons.truck },
                   { IconType.Documents, ProdukcjaIcons.Documents },
                   { IconType.Down, ProdukcjaIcons.Down2 },
                   { IconType.Download, ProdukcjaIcons.DownloadP },
                   { IconType.Edit, ProdukcjaIcons.EditP },
                   { IconType.Excel, ProdukcjaIcons.ExcelP },
                   { IconType.Export, ProdukcjaIcons.EksportP.ToBitmap() },
                   { IconType.Filter, ProdukcjaIcons.filterP },
                   { IconType.Licence, ProdukcjaIcons.KeyP },
                   { IconType.List, ProdukcjaIcons.ListEdit },
                   { IconType.Lock, ProdukcjaIcons.lockP },
                   { IconType.Login, ProdukcjaIcons.Login2 },
                   { IconType.Machine, ProdukcjaIcons.technologyP },
                   { IconType.MSSQL, ProdukcjaIcons.serverP },
                   { IconType.No, ProdukcjaIcons.Close },
                   { IconType.PDF, ProdukcjaIcons.pdfP },
                   { IconType.Person, ProdukcjaIcons.User3 },
                   { IconType.Plus, ProdukcjaIcons.Add },
                   { IconType.Preview, ProdukcjaIcons.PreviewP },
                   { IconType.Price, ProdukcjaIcons.listaBrakow.ToBitmap() },
                   { IconType.Print, ProdukcjaIcons.Print2 },
                   { IconType.Product, ProdukcjaIcons.productP },
                   { IconType.Production_Order, ProdukcjaIcons.produkcja },
                   { IconType.Refresh, ProdukcjaIcons.RefreshP },
                   { IconType.Save, ProdukcjaIcons.Save },
                   { IconType.Select, ProdukcjaIcons.tap2 },
                   { IconType.Show, ProdukcjaIcons.PreviewP },
                   { IconType.Statistics, ProdukcjaIcons.graph },
                   { IconType.Technology, ProdukcjaIcons.technologia },
                   { IconType.Unlock, ProdukcjaIcons.unlockP },
                   { IconType.Up, ProdukcjaIcons.Up },
                   { IconType.Upload, ProdukcjaIcons.UploadP },
                   { IconType.URL, ProdukcjaIcons.urlP },
                   { IconType.Video, ProdukcjaIcons.video_cameraP },
                   { IconType.Yes, ProdukcjaIcons.CheckP },
                   { IconType.Zasob, ProdukcjaIcons.Product_documentation },
                   { IconType.Left, ProdukcjaIcons.left1 },
                   { IconType.Left_Alt, ProdukcjaIcons.leftAltP },
                   { IconType.Right, ProdukcjaIcons.right1 },
                   { IconType.Right_Alt, ProdukcjaIcons.rightAltP },
                   { IconType.Keyboard, DefaultIcons.keyboard },
                   { IconType.Description, ProdukcjaIcons.TextDocument },
                   { IconType.Features, ProdukcjaIcons.features_p },
                   { IconType.Attention, ProdukcjaIcons.Problem_small },
                   { IconType.Logout, ProdukcjaIcons.logoutP },
                   { IconType.Users, ProdukcjaIcons.usersP },
                   { IconType.Invoice, ProdukcjaIcons.invoiceP },
                   { IconType.MySQL, ProdukcjaIcons.mysqlP },
                   { IconType.Info, ProdukcjaIcons.Information },
                   { IconType.Change, ProdukcjaIcons.changeP },
                   { IconType.Uncheck, ProdukcjaIcons.uncheckP },
                   { IconType.Add_Alternate, ProdukcjaIcons.AddAltP },
                   { IconType.Select_Alternate, ProdukcjaIcons.select_altP },
                   { IconType.MobilePhone, ProdukcjaIcons.mobile2P },
                   { IconType.Warehouse, ProdukcjaIcons.warehouseP },
                   { IconType.Licznik, ProdukcjaIcons.licznik4P },
                   { IconType.Calendar, ProdukcjaIcons.calendarP4 },
                   { IconType.Info_Alt, ProdukcjaIcons.infoAltP },
                   { IconType.Receptura, ProdukcjaIcons.recepturaP },
                   { IconType.Star_empty, DefaultIcons.star_empty3 },
                   { IconType.Star_filled, DefaultIcons.star_filled },
                   { IconType.History, FlatIcons.flat_history },
                   { IconType.Image, ProdukcjaIcons.imageP },
                   { IconType.File, ProdukcjaIcons.fileP },
                   { IconType.Finish, ProdukcjaIcons.finishP },
                   #endregion Pozostałe
            };

            // Copies each entry into Icons2 for text lookups. For example,
            // IconType.Production_Order becomes "PRODUCTION_ORDER" and IconType.Empty becomes
            // "EMPTY".
            foreach (var item in Icons)
            {
                // Values go in unchanged, so a resource reused by several types, such as
                // ProdukcjaIcons.Close, also appears under several string keys.
                Icons2.Add(item.Key.ToString().ToUpper(), item.Value);
            }
        }
    }
}
