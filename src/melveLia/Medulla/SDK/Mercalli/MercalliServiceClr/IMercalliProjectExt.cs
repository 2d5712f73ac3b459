using System;

namespace melveLia.Medulla.SDK.Mercalli.MercalliServiceClr
{
    /// <summary>
    /// Project extension holding one stabilization unit per clip identifier.
    /// </summary>
    public interface IMercalliProjectExt
    {
        object GetMercalliUnitFor(Guid id);

        void SetMercalliUnitFor(Guid id, object mUnit);

        Guid[] CurrentMercalliUnitIDs();
    }
}
