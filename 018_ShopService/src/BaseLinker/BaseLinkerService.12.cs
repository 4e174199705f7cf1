using ApiNORBEZA;
using EmailService;
using Models;
using ShopService.BaseLinker;
using ShopService.Interfaces;
using Utilities;

namespace ShopService.BaseLinker
{
    public partial class BaseLinkerService : ShopService, IShopService
    {
    }
}
