using ApiBuilder;
using ApiBuilder.Builders;

namespace OptimaApiBuilder
{
    /// <summary>
    /// Helpery / Builder do dodawania pozycji dokumentu
    /// </summary>
    public partial class PozycjaDokumentu : BaseDokumentuPozycjaBuilder
    {
    }
}
