namespace Zallenix.Encryption
{ 
   /// <summary>
   /// Wraps the Encryption methods
   /// </summary>
   public class ZallenixEncryptionWrapper
   {
      #region construction
      public ZallenixEncryptionWrapper()
      {
      }
      #endregion

   }//class
}//namespace
