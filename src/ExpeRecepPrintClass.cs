namespace QUAROVIA
{
    /// <summary>
    /// Shared settings of the dispatch and reception printouts.
    /// </summary>
    public static class ExpeRecepPrintClass
    {
        /// <summary>The counter file of the slip being printed (e.g. "BORDEREAU_DPD.txt").</summary>
        public static string m_CounterFile = "";
    }
}
