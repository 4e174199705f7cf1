/*
 * Pair of replacement strings, from ZeZnaku to NaZnak; both start empty rather than null.
 */
namespace Models
{
    public class PodmianaZnaku
    {
        public string ZeZnaku { get; set; } = "";
        public string NaZnak { get; set; } = "";

        public PodmianaZnaku() { }
        public PodmianaZnaku(string zeZnaku, string naZnak)
        {
            ZeZnaku = zeZnaku;
            NaZnak = naZnak;
        }
    }
}
