/*
 * Declares license tiers, plus a contract that reports the current tier and accepts serial text.
 */
namespace melveLia.pApplication
{
	public enum LicenseKind
	{
    Tryout,
    Labs,
    Limited,
    Full,
    Extended,
	}

	public interface IProductActivaten
	{
    LicenseKind LicensedAs
    {
      get;
    }

    // check serial for validity
		bool AddSerial(string serialText);
	}
}
