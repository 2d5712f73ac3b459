namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using melveLia.MedullaClr.MediaClr.FormControls;

	/// <summary>
	/// The program's transcode progress window: the progress form of the form controls, offered to
	/// the transcode progress component through CreateProgressForm.
	/// </summary>
	public class FormTranscode : FormTranscodeProgress
	{
	}
}
