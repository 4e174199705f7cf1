/*
 * Lists the three kinds of value a query parameter can take: text, number and date-time.
 */
namespace DbClient
{
    public enum OwnQueryParamType
    {
        Text,
        Number,
        DateTime
    }
}
