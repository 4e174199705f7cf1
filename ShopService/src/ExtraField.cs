/*
 * Carries an extra field's numeric id, its name and its editor type.
 */
namespace ShopService
{
    public class ExtraField
    {
        public int extra_field_id { get; set; }
        public string name { get; set; }
        public string editor_type { get; set; }
    }
}
