namespace Models
{
    /// <summary>
    /// Pairs a shop order status with the ERP attribute set on the order.
    /// </summary>
    public class StatusAtrybut
    {
        public StatusAtrybut() { }

        public StatusAtrybut(int statusId, string statusNazwa, string atrybut)
        {
            StatusId = statusId;
            StatusNazwa = statusNazwa;
            Atrybut = atrybut;
        }

        public int StatusId { get; set; }
        public string StatusNazwa { get; set; }
        public string Atrybut { get; set; }
    }

    /// <summary>
    /// Pairs a shop order status with the ERP warehouse of the document.
    /// </summary>
    public class StatusMagazyn
    {
        public StatusMagazyn() { }

        public StatusMagazyn(int statusId, string statusNazwa, string magazyn)
        {
            StatusId = statusId;
            StatusNazwa = statusNazwa;
            Magazyn = magazyn;
        }

        public int StatusId { get; set; }
        public string StatusNazwa { get; set; }
        public string Magazyn { get; set; }
    }

    /// <summary>
    /// Pairs a shop order extra field with the ERP attribute that receives its value.
    /// </summary>
    public class PoleDodatkoweAtrybut
    {
        public PoleDodatkoweAtrybut() { }

        public PoleDodatkoweAtrybut(int poleId, string poleNazwa, string atrybut)
        {
            PoleId = poleId;
            PoleNazwa = poleNazwa;
            Atrybut = atrybut;
        }

        public int PoleId { get; set; }
        public string PoleNazwa { get; set; }
        public string Atrybut { get; set; }
    }

    /// <summary>
    /// Pairs an ERP transport service with the shop's courier.
    /// </summary>
    public class UslugaErpKurier
    {
        public UslugaErpKurier() { }

        public UslugaErpKurier(int uslugaErpId, string uslugaErpKod, string kurier)
        {
            UslugaErpId = uslugaErpId;
            UslugaErpKod = uslugaErpKod;
            Kurier = kurier;
        }

        public int UslugaErpId { get; set; }
        public string UslugaErpKod { get; set; }
        public string Kurier { get; set; }
    }
}
