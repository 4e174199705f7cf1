using ShopService.Interfaces;

namespace ShopService.BaseLinker
{
    public partial class BaseLinkerService : ShopService, IShopService
    {
    }
}
