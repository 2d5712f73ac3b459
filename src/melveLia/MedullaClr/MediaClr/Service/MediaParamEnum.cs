namespace melveLia.MedullaClr.MediaClr.Service
{
	/// <summary>
	/// Value sets of clip properties that are stored as numbers.
	/// </summary>
	public static class MediaParamEnum
	{
		/// <summary>Who may see an uploaded clip; stored as int under MediaParam.ID_Privacy.</summary>
		public enum Privacy
		{
			Private = 0,
			Public = 1,
			Unlisted = 2
		}
	}
}
