namespace brabevex.I2cStudio
{
    /// <summary>
    /// Constants of one data word of a transaction. A don't-care mask has a 1 for every bit that
    /// counts; DONT_CARE_ALL marks all 16 bits of a word as counting.
    /// </summary>
    public static class TransactionEntry
    {
        public const ushort DONT_CARE_ALL = 0xFFFF;
    }
}
