namespace TelerikWrapper
{
    /// <summary>
    /// How a grid shows its filters: operator text in the filter row, filter buttons in the
    /// header cells, both, or neither; Excel gives the header buttons of the Excel-like filter.
    /// </summary>
    public enum StylFiltra
    {
        TekstOrazIkona,
        Tekst,
        Ikona,
        Nic,
        Excel
    }
}
