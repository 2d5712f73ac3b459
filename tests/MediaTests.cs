/*
 * Exercises the media layer from exact time arithmetic up to real files. It covers rational rates
 * and time codes with their rounding, time bounds, SMPTE text, value-set round trips of stream
 * info and clips, and the mapping of timeline time to pixels. Clips are then generated into a
 * temporary folder, where they are opened, drawn and cut by a transcoder. Each file-based test
 * makes a fresh random folder and deletes it recursively in finally, even when an assertion fails.
 * The export test goes through the persistent settings store, so the template it saves stays there
 * after the test.
 */
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.ExportClr;
using melveLia.MedullaClr.MediaClr.TimelineClr;
using System.IO;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using Xunit;

namespace ProdrenalinApplication.Tests
{
    public class MediaTests
    {
        [Fact]
        public void RationalFromDoubleReducesOnItsFixedDenominator()
        {
            // 25.0 reduces to 25/1 and 0.04 to 1/25. Zero counts as disabled or invalid, while the
            // NTSC rate is a valid rational.
            Assert.True(Rational.From(25.0) == new Rational(25, 1));
            Assert.True(Rational.From(0.04) == new Rational(1, 25));
            Assert.True(Rational.IsDisabledOrInvalid(Rational.Zero));
            Assert.False(Rational.IsDisabledOrInvalid(Rational.RateNtsc2997));
        }

        [Fact]
        public void FromRoundSnapsToFramesOfTheNewTimeBase()
        {
            // 0.05 s on a 1/100 scale, snapped to NTSC frames (1001/30000 s each): 1.4985 frames
            TimeCode tc = TimeCode.From(5, 1, 100);
            // 0.05 s is 1.4985 NTSC frames. Floor takes frame 1, which is 1001 units of 1/30000 s,
            // and ceil takes frame 2, 2002 units. Frame rounding goes to the nearest frame, and
            // 1.4985 is nearer 1, so it also gives 1001.
            Assert.Equal(1001, TimeCode.FromRoundFloorFrame(tc, Rational.FrameStepNtsc2997).Value);
            Assert.Equal(2002, TimeCode.FromRoundCeilFrame(tc, Rational.FrameStepNtsc2997).Value);
            Assert.Equal(1001, TimeCode.FromRound(tc, Rational.FrameStepNtsc2997, TimeCode.TimeCodeRound.Frame).Value);
            // 1 s is 29.97 NTSC frames and rounds to the nearest, the 30th
            Assert.Equal(30030, TimeCode.FromRoundSeconds(1.0, Rational.FrameStepNtsc2997).Value);
            // plain rescaling keeps the time: 1500 units of 1/30000 s
            TimeCode r = TimeCode.FromRound(tc, Rational.FrameStepNtsc2997);
            // Without a rounding mode the value is only rescaled: 0.05 s × 30000 = 1500 units.
            // That is not a whole frame, yet the scale 30000 and step 1001 are still taken from
            // the NTSC frame step.
            Assert.Equal(1500, r.Value);
            Assert.Equal(30000, r.Scale);
            Assert.Equal(1001, r.Step);
        }

        [Fact]
        public void ArithmeticAndComparisonWorkAcrossScales()
        {
            TimeCode oneSecond = TimeCode.From(25, 1, 25);
            TimeCode part = TimeCode.FromSeconds(0.4);
            // The sum comes out on the 1/25 scale of oneSecond: 25 + 0.4 × 25 = 35 units, that is
            // 1.4 s.
            TimeCode sum = oneSecond + part;
            Assert.Equal(25, sum.Scale);
            Assert.Equal(35, sum.Value);
            // The difference is checked by time only, to nine decimals: 1.0 − 0.4 = 0.6 s.
            Assert.Equal(0.6, (oneSecond - part).Time, 9);
            // == compares times, and 2/2 s and 1/1 s are both 1 s. ValueEquals also tells the
            // different stored value and scale apart.
            Assert.True(TimeCode.From(2, 1, 2) == TimeCode.From(1, 1, 1));
            Assert.False(TimeCode.ValueEquals(TimeCode.From(2, 1, 2), TimeCode.From(1, 1, 1)));
            // One NTSC frame, 1001/30000 ≈ 0.0334 s, is shorter than one 25 fps frame of 0.04 s.
            // Likewise 1/30 s is less than 1/25 s, so CompareTo gives −1.
            Assert.True(TimeCode.From(1001, 1001, 30000) < TimeCode.From(1, 1, 25));
            Assert.Equal(-1, TimeCode.From(1, 1, 30).CompareTo(TimeCode.From(1, 1, 25)));
            // Adding a real time to Disabled still yields a disabled or invalid time code, not a
            // plain 1 s.
            Assert.True(TimeCode.IsDisabledOrInvalid(TimeCode.Disabled + oneSecond));
        }

        [Fact]
        public void TimeBoundsIntersectUnionAndInflate()
        {
            // As the trailing comments show, the arguments work as start, length, step and scale:
            // a starts at 0 and lasts 10 units of 1/10 s.
            TimeBounds a = new TimeBounds(0, 10, 1, 10);   // 0 .. 1 s
            TimeBounds b = new TimeBounds(5, 10, 1, 10);   // 0.5 .. 1.5 s
            // & keeps only the overlap, 0.5..1.0 s, while | spans both ranges, 0.0..1.5 s.
            TimeBounds both = a & b;
            Assert.Equal(0.5, both.Start.Time, 9);
            Assert.Equal(1.0, both.End.Time, 9);
            TimeBounds any = a | b;
            Assert.Equal(0.0, any.Start.Time, 9);
            Assert.Equal(1.5, any.End.Time, 9);
            // (20, 5, 1, 10) covers 2.0..2.5 s and does not touch a, so their intersection counts
            // as disabled or invalid.
            Assert.True(TimeBounds.IsDisabledOrInvalid(a & new TimeBounds(20, 5, 1, 10)));
            // Adding 0.1 s widens a on both sides: start 0 − 0.1 = −0.1 s, and duration 1 + 2 ×
            // 0.1 = 1.2 s.
            TimeBounds wider = a + TimeCode.From(1, 1, 10);
            Assert.Equal(-0.1, wider.Start.Time, 9);
            Assert.Equal(1.2, wider.Duration.Time, 9);
        }

        [Fact]
        public void VideoStreamInfoKeepsItsSavedFieldsThroughAValueSet()
        {
            // 300300 units of 1/30000 s with a step of 1001 make 300 NTSC frames, or 10.01 s.
            var info = new VideoStreamInfo
            {
                Duration = TimeCode.From(300300, 1001, 30000),
                FrameRate = Rational.RateNtsc2997,
                PixelAspectRatio = new Rational(4, 3),
                Size = new System.Drawing.Size(720, 480),
                MediaFormat = MediaParam.MediaFormat_BGRA_UNIT8,
            };
            var back = new VideoStreamInfo();
            // The set is created before the stream info writes into it, and it is disposed only
            // after back has read everything from it.
            using (var set = new ValueSetObject())
            {
                set.Create();
                info.SerializeValue(set);
                back.DeserializeValue(set);
            }
            // ValueEquals is used instead of ==, so the duration must return with the same value,
            // step and scale, not merely the same time.
            Assert.True(TimeCode.ValueEquals(info.Duration, back.Duration));
            Assert.True(back.FrameRate == Rational.RateNtsc2997);
            Assert.True(back.PixelAspectRatio == new Rational(4, 3));
            Assert.Equal(new System.Drawing.Size(720, 480), back.Size);
            Assert.Equal(MediaParam.MediaFormat_BGRA_UNIT8, back.MediaFormat);
        }

        [Fact]
        public void AClipLoadedAndMovedToAnotherFileIsSavedUnderItsNewPath()
        {
            // loaded starts as z.mov, takes a.mov's saved values and is then renamed to b.mov. The
            // set written afterwards is expected to carry the latest name, b.mov, not a.mov from
            // the load.
            var loaded = new MediaClip("z.mov");
            using (ValueSetObject saved = new MediaClip("a.mov").CreateAsValueSet(null))
                loaded.DeserializeValue(saved);
            loaded.FileName = "b.mov";
            using (ValueSetObject again = loaded.CreateAsValueSet(null))
                Assert.Equal("b.mov", again.GetString(MediaParam.MediaObjectValue_Path));
        }

        [Fact]
        public void TimelineMetricsMapTimeToPixelsAndCountChanges()
        {
            // The floor-frame check below expects the standard metrics to snap to NTSC 29.97
            // frames.
            TlDisplayMetrics m = TlDisplayMetrics.CreateStandard();
            {
                m.PixelPerSecond = 50;
                m.DisplayStartTimeCode = TimeCode.From(2, 1, 1);
                // The count is taken just before the offset changes, and setting a display
                // property must change ModifiedCounter.
                uint count = m.ModifiedCounter;
                m.DisplayStartPixelOffset = 10;
                Assert.True(m.ModifiedCounter != count);
                // (4 − 2) s × 50 px/s + 10 px offset = 110 px, and 110 px maps back to 4 s.
                Assert.Equal(110.0, m.AbsPixelPositionAt(TimeCode.From(4, 1, 1)), 9);
                Assert.Equal(4.0, m.AbsPixelPositionToTimeCode(110).Time, 9);
                // 4.5 s lies in NTSC frame 134, which starts at 134 * 1001 / 30000 s
                Assert.Equal(134 * 1001, m.ToRateFloorFrame(TimeCode.FromSeconds(4.5)).Value);
                // The marks are unsorted and include the start time itself. Searching forward from
                // 2 s gives 3 s and searching backward gives 1 s, so the mark equal to the start
                // is passed over.
                TimeCode[] marks = { TimeCode.From(3, 1, 1), TimeCode.From(1, 1, 1), TimeCode.From(2, 1, 1) };
                Assert.Equal(3.0, m.TimeCodeSnapNearNeighbor(TimeCode.From(2, 1, 1), true, marks).Time, 9);
                Assert.Equal(1.0, m.TimeCodeSnapNearNeighbor(TimeCode.From(2, 1, 1), false, marks).Time, 9);
            }
        }

        [Fact]
        public void SmpteTextCountsDropFramesAndParsesBack()
        {
            // In drop-frame numbering the labels ;00 and ;01 are skipped at that minute, so frame
            // 1800 at NTSC reads 00:01:00;02, with the semicolon marking drop-frame. Parsing that
            // text at the NTSC rate gives frame 1800 back.
            TimeCode minute = TimeCode.From(1800 * 1001, Rational.FrameStepNtsc2997);
            Assert.Equal("00:01:00;02", MedullaMedia.SmpteTimeCodeTextFrom(minute));
            Assert.True(MedullaMedia.TryParseSmpteTimeCode(out TimeCode back, "00:01:00;02", Rational.RateNtsc2997));
            Assert.Equal(1800, back.FrameNumber);
            // 3661 s is 1 h 1 min 1 s, and 3 more frames at 25 fps give 01:01:01:03, with colons
            // for non-drop-frame.
            Assert.Equal("01:01:01:03", MedullaMedia.SmpteTimeCodeTextFrom(TimeCode.From(3661 * 25 + 3, 1, 25)));
            // At 25 fps the frame field runs from 0 to 24, so 30 is rejected.
            Assert.False(MedullaMedia.TryParseSmpteTimeCode(out back, "00:00:01:30", Rational.RatePal25));
        }

        [Fact]
        public void OpensAClipAndReadsItsStreamInfoAndAFrame()
        {
            // A random folder under the temp path holds the clip, and the finally block removes it
            // with everything inside.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string clip = Path.Combine(dir, "red.mov");
            try
            {
                // The description asks for a red 64x48 picture at 25 fps lasting 2 s, which is 50
                // frames.
                TestClips.MakeClip(clip, "color=c=red:s=64x48:r=25:d=2");
                using (SuperMedia media = SuperMedia.FromPath(clip))
                {
                    VideoStreamInfo info = media.VideoStreamInf;
                    Assert.Equal(new System.Drawing.Size(64, 48), info.Size);
                    Assert.True(info.FrameRate == new Rational(25, 1));
                    Assert.Equal(50, info.Duration.FrameNumber);
                    // The frame at 1.0 s at 25 fps is frame 25, and its pixel at (10, 10) must be
                    // clearly red.
                    using (var frame = (SuperVidFrame)media.GetVideoFrame(1.0, MediaParam.MediaFormat_BGRA_UNIT8))
                    using (System.Drawing.Bitmap bitmap = frame.CreateBitmap(MedullaMedia.DeinterlaceModeType.None))
                    {
                        Assert.Equal(25, frame.VideoFrameInf.TimeCode.FrameNumber);
                        System.Drawing.Color c = bitmap.GetPixel(10, 10);
                        Assert.True(c.R > 200 && c.G < 50 && c.B < 50, c.ToString());
                    }
                    // This frame is drawn through a device context, scaled onto a 32x24 canvas.
                    // The HDC is released before the Graphics is disposed and before GetPixel
                    // reads the canvas.
                    using (var frame = (SuperVidFrame)media.GetVideoFrame(1.0, MediaParam.MediaFormat_BGRA_UNIT8))
                    using (var canvas = new System.Drawing.Bitmap(32, 24))
                    {
                        using (var g = System.Drawing.Graphics.FromImage(canvas))
                        {
                            System.IntPtr hdc = g.GetHdc();
                            MedullaMedia.DrawBitmap(frame.Frame, MedullaMedia.DeinterlaceModeType.None, hdc, new System.Drawing.Rectangle(0, 0, 32, 24));
                            g.ReleaseHdc(hdc);
                        }
                        Assert.True(canvas.GetPixel(16, 12).R > 200);
                    }
                }
                // A missing file makes FromPath return null.
                Assert.Null(SuperMedia.FromPath(Path.Combine(dir, "missing.mov")));
                // TryOpenMedia hands out a ComInterface that the caller owns and disposes.
                Assert.True(SuperMedia.TryOpenMedia(out ComInterface<melveLia.Medulla.IMedia> opened, new OpenMediaParam { FileName = clip }));
                opened.Dispose();
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ExportFormatsOfferEngineTemplatesAndKeepUserTemplatesInTheEnvarc()
        {
            // The service reads and writes the persistent settings store, so the template saved
            // here remains there afterwards.
            using (var service = new MediaFileExportService())
            {
                // The preferred common format is the engine's read-only MP4/H.264 template.
                // Duplicate gives an editable copy that keeps the .mp4 container.
                Assert.Equal(MediaCLSID.ExportFormatMP4H264, service.PreferedCommonID);
                ExportFileFormat mp4 = service.PreferedCommonFileFormat;
                Assert.True(mp4.ReadOnly);
                Assert.Equal(".mp4", mp4.Container.Suffix);
                ExportFileFormat mine = mp4.Duplicate();
                service.CommonFileFormats.Add(mine);
                service.SelectedCommonID = mine.ID;
                // Saving stores both the user template list and the selected ID. A second service
                // loading from the same store must then select the copy again as a writable
                // format.
                service.SaveToEnvarc();
                using (var again = new MediaFileExportService())
                {
                    again.LoadFromEnvarc();
                    ExportFileFormat back = again.SelectedCommonFileFormat;
                    Assert.Equal(mine.Name, back.Name);
                    Assert.False(back.ReadOnly);
                    Assert.Equal(".mp4", back.Container.Suffix);
                    Assert.Equal(MediaParam.MediaCodec_H264, back.VideoCodec.ID);
                    // After reloading, the list holds as many formats as the saved list did.
                    Assert.Equal(service.CommonFileFormats.Count, again.CommonFileFormats.Count);
                }
            }
        }

        [Fact]
        public void SimpleTranscoderCutsTheSourceIntoTheTarget()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string source = Path.Combine(dir, "red.mov"), target = Path.Combine(dir, "cut.mp4");
            try
            {
                TestClips.MakeClip(source, "color=c=red:s=64x48:r=25:d=2");
                // Cut-in at frame 10 and cut-out at frame 30 at 25 fps span 20 frames. Audio is
                // off, so only video is transcoded.
                using (var transcoder = new MediaSimpleTranscoderClr
                {
                    SourceFileName = source,
                    TargetFileName = target,
                    AudioEnabled = false,
                    CutIn = TimeCode.From(10, 1, 25),
                    CutOut = TimeCode.From(30, 1, 25),
                })
                {
                    // Begin and Finish return 0 on success. NextFrame returns 0 while it keeps
                    // working, so the loop ends at its first other result.
                    Assert.Equal(0, transcoder.Begin());
                    while (transcoder.NextFrame() == 0) { }
                    // After the loop, the progress head has reached the tail, which is the 20
                    // frames of the cut.
                    transcoder.GetProgress(out long head, out long tail);
                    Assert.Equal(20, tail);
                    Assert.Equal(tail, head);
                    Assert.Equal(0, transcoder.Finish());
                }
                // Reopening the output confirms that it holds exactly those 20 frames.
                using (SuperMedia media = SuperMedia.FromPath(target))
                    Assert.Equal(20, media.VideoStreamInf.Duration.FrameNumber);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
