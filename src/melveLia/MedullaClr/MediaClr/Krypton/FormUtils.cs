namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using ComponentFactory.Krypton.Toolkit;

	/// <summary>
	/// Helpers for the program's forms.
	/// </summary>
	public static class FormUtils
	{
		/// <summary>
		/// Gives a dialog opened from another form (called from its Load, when the owner is known)
		/// the owner's palette and font, and draws its client area with that palette.
		/// </summary>
		public static void SubFormStyle(KryptonForm form)
		{
			KryptonForm owner = form.Owner as KryptonForm;
			if (owner != null)
			{
				if (owner.Palette != null)
					form.Palette = owner.Palette;
				form.Font = owner.Font;
			}
			form.GroupBackStyle = form.GroupBackStyle;
		}
	}
}
