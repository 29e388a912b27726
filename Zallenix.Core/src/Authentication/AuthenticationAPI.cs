/*
 * Declares P/Invoke bindings to the Windows advapi32 credential API. CredMarshalCredential turns a
 * credential structure such as CERT_CREDENTIAL_INFO into an unmanaged marshaled string, which must
 * afterwards be released with CredFree.
 */
using System;
using System.Runtime.InteropServices;

namespace Zallenix.Core.Authentication
{
    public class AuthenticationAPI
    {
        /// <summary>
        /// Returns false on failure; SetLastError lets Marshal.GetLastWin32Error read the cause.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "CredMarshalCredential", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool CredMarshalCredential(int credType, IntPtr credential, out IntPtr marshaledCredential);
        
        [DllImport("Advapi32.dll", EntryPoint = "CredFree", SetLastError = true)]
        public static extern bool CredFree([In] IntPtr cred);

        internal struct CERT_CREDENTIAL_INFO
        {
            /// <summary>
            /// Must hold the structure's marshaled size, as from Marshal.SizeOf, before the call.
            /// </summary>
            public uint cbSize;

            /// <summary>
            /// Exactly 20 bytes, the SHA-1 hash length of the certificate.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] rgbHashOfCert;
        }
    }
}
