/*
 * Lists the insurance corporations with explicit consecutive values from zero to twenty-three.
 */
namespace Common.Cmn
{
    public enum InsuranceCorp
    {
        Welvavio = 0,
        Selvoro = 1,
        Ralletra = 2,
        /// <summary>
        /// Day is the initial current corporation and the only one with default servers.
        /// </summary>
        Day = 3,
        Renvolio = 4,
        Telvebex = 5,
        TIC = 6,
        Zalmeto = 7,
        Asia = 8,
        Syvavia = 9,
        Jalvabex = 10,
        Zalvorix = 11,
        Ma = 12,
        Obsanix = 13,
        Valnotro = 14,
        Lordavik = 15,
        Weltarex = 16,
        Lorriria = 17,
        Torvono = 18,
        Selnora = 19,
        Bradedor = 20,
        Prinonex = 21,
        Solrirex = 22,
        Charisma = 23,
    }
}
