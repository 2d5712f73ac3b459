using System.Diagnostics;
using System.IO;

namespace ProdrenalinApplication.Tests
{
    /// <summary>Video clips made with ffmpeg for the tests.</summary>
    public static class TestClips
    {
        /// <summary>
        /// Writes a QuickTime Animation clip to path from ffmpeg's lavfi source (default: one second
        /// of blue, 32x24 at 25 fps); options stand before the codec, e.g. more inputs, filters,
        /// "-frames:v 10" or "-metadata creation_time=…".
        /// </summary>
        public static string MakeClip(string path, string source = "color=c=blue:s=32x24:r=25:d=1", string options = "")
        {
            using (Process p = Process.Start(new ProcessStartInfo("ffmpeg",
                "-v error -f lavfi -i \"" + source + "\" " + options + " -c:v qtrle \"" + path + "\"") { UseShellExecute = false }))
                p.WaitForExit();
            return path;
        }

        /// <summary>jitter.mov in dir: a still picture whose view jumps 6 px sideways and back every other frame (10 frames, 160x120).</summary>
        public static string MakeJitterClip(string dir)
        {
            return MakeClip(Path.Combine(dir, "jitter.mov"), "testsrc=size=320x240:rate=25,trim=end_frame=1,loop=loop=-1:size=1,crop=160:120:x='40+6*mod(n\\,2)':y=60", "-frames:v 10");
        }
    }
}
