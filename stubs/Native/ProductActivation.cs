// Stand-in for the native product activation (pProductActivation). It holds no key and checks
// nothing: every question answers "not licensed", so the program's own trial handling stays in
// force. It makes no network call.

namespace melveLia.Medulla.pProductActivation
{
    public struct CProductActivation { }

    internal static unsafe class ProductActivationNative
    {
        private sealed class Activation { }

        internal static CProductActivation* CProductActivation_Create()
        {
            return NativeObjects.Create<CProductActivation>(new Activation());
        }

        internal static void CProductActivation_Release(CProductActivation* pa)
        {
            NativeObjects.Free(pa);
        }

        /// <summary>The licence kind installed for the product (0 = tryout): never one.</summary>
        internal static int CProductActivation_LicensedAs(CProductActivation* pa, long productID, int productVersion1000)
        {
            return 0;
        }

        /// <summary>No serial is valid.</summary>
        internal static bool CProductActivation_AddSerial(CProductActivation* pa, long productID, int productVersion1000, string serialText)
        {
            return false;
        }
    }
}
