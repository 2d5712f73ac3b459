/*
 * Contract for a disposable progress window that is shown over a parent form, closed on demand,
 * and linked to a transcode service component through a settable property.
 */
using System;
using System.Windows.Forms;

using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
  public interface IMediaTranscodeProgressForm : IDisposable
  {
    void Show(Form parentForm);
    void Close();

    MediaTranscodeServiceComponent MediaTranscodeService { get; set; }
  }
}
