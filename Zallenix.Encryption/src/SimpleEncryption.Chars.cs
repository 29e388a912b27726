namespace Zallenix.Encryption
{
    /// <summary>
    /// The per-character cipher behind SimpleEncryption: a rotation of the printable ASCII
    /// range (space to '~'). Characters outside that range pass through unchanged.
    /// </summary>
    public partial class SimpleEncryption
    {
        private const int FirstPrintable = 32;
        private const int PrintableCount = 95;
        private const int Shift = 47;

        public static char Encrypt(char inChar)
        {
            return Rotate(inChar, Shift);
        }

        public static char Decrypt(char inChar)
        {
            return Rotate(inChar, PrintableCount - Shift);
        }

        private static char Rotate(char inChar, int by)
        {
            if (inChar < FirstPrintable || inChar >= FirstPrintable + PrintableCount)
                return inChar;
            return (char)(FirstPrintable + (inChar - FirstPrintable + by) % PrintableCount);
        }
    }
}
