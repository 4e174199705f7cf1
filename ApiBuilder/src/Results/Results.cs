/*
 * Plain property classes that the builders return: the id and code of a saved record, the id of an
 * address, or the path of a generated print.
 */
namespace ApiBuilder.Results
{
    public class DokumentResult
    {
        public int TrN_ID { get; set; }
        public string TrN_NumerPelny { get; set; }
    }

    public class KontrahentResult
    {
        public int Knt_Id { get; set; }
        public string Knt_Kod { get; set; }
    }

    public class TowarResult
    {
        public int Twr_Id { get; set; }
        public string Twr_Kod { get; set; }
    }

    public class ProducentResult
    {
        public int Prd_PrdId { get; set; }
        public string Prd_Kod { get; set; }
    }

    public class KntAdresResult
    {
        public int Adr_Id { get; set; }
    }

    public class WydrukResult
    {
        public string Sciezka { get; set; }
    }
}
