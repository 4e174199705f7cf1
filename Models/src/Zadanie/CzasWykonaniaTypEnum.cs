/*
 * Schedule kinds for a task: Jednorazowo, CoMin and Codziennie, numbered 0 to 2.
 */
namespace Models.Zadanie
{
    public enum CzasWykonaniaTypEnum
    {
        Jednorazowo,
        CoMin,
        Codziennie
    }
}
