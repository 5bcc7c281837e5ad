/*
 * Lists the products, with explicit values from zero to three.
 */
namespace Common.Cmn
{
    public enum ALTALIAProduct
    {
        Bime = 0,
        BimeAgent = 1,
        BimeAPI = 2,
        BimeSite = 3,
    }
}
