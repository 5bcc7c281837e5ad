namespace Tools.Cmn
{
    /// <summary>
    /// Names the insurer, product and application for the loader; only the first EnsureInit counts.
    /// </summary>
    public static class AppThinCmn
    {
        public static string InsuranceCorpName { get; private set; }
        public static string ProductName { get; private set; }
        public static string ApplicationName { get; private set; }

        public static void EnsureInit(string insuranceCorpName, string productName, string applicationName)
        {
            if (InsuranceCorpName != null)
                return;
            InsuranceCorpName = insuranceCorpName;
            ProductName = productName;
            ApplicationName = applicationName;
        }
    }
}
