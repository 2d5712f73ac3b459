/*
 * Drives the undo service through its clients. A media bin records a title change and a duplicate,
 * and a protocol list shows and selects entries. The service also exports its protocol to PDF,
 * which is read back as text through ghostscript. NewService opens and closes initialization
 * before use. Pick selects one row and then raises the shared idle event, so the selection takes
 * effect without a message loop.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.FormControls;
using melveLia.MedullaClr.MediaClr.Service;
using Xunit;

namespace ProdrenalinApplication.Tests
{
    public class UndoServiceTests
    {
        /// <summary>
        /// BeginInit and EndInit with nothing between them give a service with default settings;
        /// each test builds its own.
        /// </summary>
        private static MedullaUndoServiceComponentClr NewService()
        {
            var service = new MedullaUndoServiceComponentClr();
            service.BeginInit();
            service.EndInit();
            return service;
        }

        internal static void Pick(UndoProtocolListViewControl list, int row)
        {
            // Cleared first so exactly one row ends up selected.
            list.ListView.SelectedIndices.Clear();
            list.ListView.SelectedIndices.Add(row);
            // The tests run no message loop that would raise idle, so it is raised here by hand.
            MedullaSingletonComponentClr.OnIdle(EventArgs.Empty);
        }

        /// <summary>
        /// Undo as the Logging panel does it: picking a row of the protocol list goes back to the
        /// state after that row; picking the last row goes forward again.
        /// </summary>
        [Fact]
        public void PickingARowOfTheProtocolListUndoesToItAndTheLastRowRedoes()
        {
            using (var service = NewService())
            using (var bin = new MediaBinComponent { UndoService = service })
            using (var list = new UndoProtocolListViewControl())
            using (var form = new Form())
            {
                list.BeginInit();
                list.UndoService = service;
                list.EndInit();
                form.Controls.Add(list);
                form.Show();
                var clip = new MediaClip("take.mov");
                bin.BinClips.Add(clip);
                bin.SetProperty(new[] { clip }, MediaParam.ID_Title, "Sunrise");

                // Row 0 is the state before the title change, so picking it undoes the edit and
                // the title reads null again.
                Pick(list, 0);
                Assert.Null(clip.Properties[MediaParam.ID_Title]);
                // VirtualListSize - 1 is the newest entry; picking it redoes up to the title
                // change.
                Pick(list, list.ListView.VirtualListSize - 1);
                Assert.Equal("Sunrise", clip.Properties[MediaParam.ID_Title]);
            }
        }

        [Fact]
        public void UndoingADuplicateTakesTheCopyOutAgain()
        {
            using (var service = NewService())
            using (var bin = new MediaBinComponent { UndoService = service })
            {
                var clip = new MediaClip("take.mov");
                bin.BinClips.Add(clip);
                bin.BinClips.Add(new MediaClip("next.mov"));
                bin.CaretClip = clip;
                // Recorded as one undo step; undoing it removes only the copy and keeps the order
                // take.mov, next.mov.
                bin.DuplicateCaretClip(false);
                Assert.Equal(3, bin.BinClips.Count);

                service.Undo();
                Assert.Equal(new[] { "take.mov", "next.mov" }, bin.BinClips.Select(c => c.FileName));
            }
        }

        [Fact]
        public void ProtocolListShowsAMultiLineCommentOnOneRowWithItsTextInTheParameterColumn()
        {
            using (var service = NewService())
            using (var list = new UndoProtocolListViewControl { UndoService = service })
            {
                service.AddCommentCmd(Medulla.UndoText_Comment, "Video: h264\nDuration: 2.000 Sec.\n");
                // Index 2 is where the comment appears in a fresh service's list.
                ListViewItem row = list.ListView.Items[2];
                // Each newline, including the trailing one, becomes two spaces, so the comment
                // stays on a single row.
                Assert.Equal("Video: h264  Duration: 2.000 Sec.  ", row.SubItems[3].Text);
            }
        }

        [Fact]
        public void SavePdfWritesAPdfHoldingTheProtocolsLines()
        {
            // A random name in the temp folder keeps runs from clashing over one file.
            string pdf = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pdf");
            using (var service = NewService())
            {
                foreach (string line in new[] { "Import clip", "Detect scenes" })
                {
                    // Each line becomes a section title holding one comment, so the PDF must show
                    // both titles and both comments.
                    service.BeginSection(line);
                    service.AddCommentCmd(Medulla.UndoText_Comment, line.ToLower() + " done");
                    service.CommitSection();
                }
                service.SavePDF(pdf);
            }
            // the PDF's text, as ghostscript reads it
            var gs = new ProcessStartInfo("gs", "-q -dNOPAUSE -dBATCH -sDEVICE=txtwrite -sOutputFile=- \"" + pdf + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(gs))
            {
                string text = p.StandardOutput.ReadToEnd();
                foreach (string line in new[] { "Import clip", "import clip done", "Detect scenes", "detect scenes done" })
                    Assert.Contains(line, text);
                // No literal brace may reach the extracted text.
                Assert.DoesNotContain("{", text);
            }
            File.Delete(pdf);
            // Also removes an .html file with the same base name; File.Delete does nothing if it
            // is absent.
            File.Delete(Path.ChangeExtension(pdf, ".html"));
        }
    }
}
