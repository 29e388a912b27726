// Stand-in for the MFC exception throwers (AfxThrowMemoryException, AfxThrowOleException,
// AfxThrowInvalidArgException) and the module state of the native host. The throwers raise
// managed exceptions and never return; the OLE one carries the HRESULT.
using System;

namespace NativeHost
{
    public class CException : Exception
    {
        public CException(string message, int hresult) : base(message)
        {
            HResult = hresult;
        }
    }

    public class CMemoryException : CException
    {
        public CMemoryException() : base("Out of memory.", -2147024882) { }
    }

    public class COleException : CException
    {
        public COleException(int sc) : base("OLE error 0x" + sc.ToString("X8") + ".", sc) { }
    }

    public class CInvalidArgException : CException
    {
        public CInvalidArgException() : base("Invalid argument.", -2147024809) { }
    }

    public static unsafe class Afx
    {
        private static byte* moduleState;
        private static byte* fixedBlock;

        public static void ThrowMemoryException() => throw new CMemoryException();

        public static void ThrowOleException(int sc) => throw new COleException(sc);

        public static void ThrowInvalidArgException() => throw new CInvalidArgException();

        /// <summary>The module state block; +4 holds the application object (0 until a host sets it).</summary>
        public static void* ModuleState => moduleState != null ? moduleState : moduleState = (byte*)LowMemory.Alloc(64);

        /// <summary>One zeroed block standing for message maps and runtime-class records.</summary>
        public static void* FixedBlock => fixedBlock != null ? fixedBlock : fixedBlock = (byte*)LowMemory.Alloc(64);
    }
}
