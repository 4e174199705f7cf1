/*
 * Holds the status, error code and error message fields of a REST reply.
 */
namespace ShopService.BaseLinker
{
    public class BaseLinkerRestResult
    {
        public string status { get; set; }
        public string error_code { get; set; }
        public string error_message { get; set; }
    }
}
