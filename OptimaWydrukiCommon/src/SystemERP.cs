/*
 * Names the two ERP systems a print request can target.
 */
namespace OptimaWydrukiCommon
{
    public enum SystemERP { Optima, XL }
}
