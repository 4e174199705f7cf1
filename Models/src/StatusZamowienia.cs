using System;

namespace Models
{
    /// <summary>
    /// An order status of the shop.
    /// </summary>
    public class StatusZamowienia : ICloneable
    {
        public StatusZamowienia() { }

        public StatusZamowienia(int id, string nazwa)
        {
            Id = id;
            Nazwa = nazwa;
        }

        public int Id { get; set; }
        public string Nazwa { get; set; }

        public object Clone()
        {
            return new StatusZamowienia(Id, Nazwa);
        }
    }

    /// <summary>
    /// An extra field of the shop's orders.
    /// </summary>
    public class PoleDodatkowe
    {
        public PoleDodatkowe() { }

        public PoleDodatkowe(int id, string nazwa)
        {
            Id = id;
            Nazwa = nazwa;
        }

        public int Id { get; set; }
        public string Nazwa { get; set; }
    }
}
