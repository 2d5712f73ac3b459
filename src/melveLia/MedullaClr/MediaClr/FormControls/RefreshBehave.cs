namespace melveLia.MedullaClr.MediaClr.FormControls
{
	/// <summary>
	/// When a new display frame is set: Default leaves the repaint to the next paint, Always
	/// repaints at once after a synchronous frame refresh.
	/// </summary>
	public enum RefreshBehave
	{
		Default = 0,
		Always
	}
}
