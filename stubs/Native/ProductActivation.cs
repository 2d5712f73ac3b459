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

        /// <summary>Never licensed.</summary>
        internal static bool CProductActivation_IsLicensed(CProductActivation* pa)
        {
            return false;
        }
    }
}
