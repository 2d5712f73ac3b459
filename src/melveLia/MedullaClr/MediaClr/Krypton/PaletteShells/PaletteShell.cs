namespace melveLia.MedullaClr.MediaClr.Krypton.PaletteShells
{
	/// <summary>
	/// Carries the colours of a KryptonCustomPalette over to a part that does not read a palette
	/// itself (e.g. a frame view). The palette calls Apply each time it is activated.
	/// </summary>
	public abstract class PaletteShell
	{
		public abstract void Apply(KryptonCustomPalette palette);
	}
}
