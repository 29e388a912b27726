/*
 * Transforms a string by passing each character through a static per-character Encrypt or Decrypt
 * overload, then builds a new string from the results. The methods share no state, so they can be
 * called in any order.
 */
namespace Zallenix.Encryption
{
    /// <summary>
    /// Encrypts and decrypts strings one character at a time.
    /// </summary>
    public partial class SimpleEncryption
    {
        public SimpleEncryption() { }


        //----Encryption - Begin----

        public static string Encrypt(string inStringToEncrypt)
        {
            char[] chararr = null;
            // The input must not be null. An empty string gives an empty result.
            chararr = inStringToEncrypt.ToCharArray();
            for (int i = 0; i < inStringToEncrypt.Length; i++)
            {
                // Each position is replaced in place, so the output is always the same length as
                // the input.
                chararr[i] = Encrypt(inStringToEncrypt[i]);
            }

            string reorderedstring = new string(chararr);
            return reorderedstring;
        }

        public static string Decrypt(string inStringToDecrypt)
        {
            char[] chararr = null;
            chararr = inStringToDecrypt.ToCharArray();


            for (int i = 0; i < inStringToDecrypt.Length; i++)
            {
                // This mirrors Encrypt but passes each character to the Decrypt(char) overload
                // instead.
                chararr[i] = Decrypt(inStringToDecrypt[i]);
            }

            string reorderedstring = new string(chararr);
            return reorderedstring;
        }
    }
}
