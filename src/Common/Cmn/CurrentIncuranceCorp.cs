/*
 * Holds the current corporation in a mutable static field, initially InsuranceCorp.Day.
 */
namespace Common.Cmn
{
    public static class CurrentIncuranceCorp
    {
        public static InsuranceCorp Value = InsuranceCorp.Day;
    }
}
