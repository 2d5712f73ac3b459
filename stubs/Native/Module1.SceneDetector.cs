// Stand-in for the native engine's asynchronous scene detector (Media.IMediaAsyncSceneDetector)
// and the stack of scenes it fills (IStack). It hands the work on to Debian's ffmpeg: the select
// filter's scene-change score of each frame against the frame before; a frame scoring above
// Threshold starts a new scene. Each scene is a range of the file in frames of its video stream.
// Only local files are read.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading;
using NativeEngine;
using melveLia.Medulla;
using melveLia.Medulla.Media;
using melveLia.MedullaClr.MediaClr;

internal unsafe partial class Module1
{
    /// <summary>Starts detecting the scenes of a media file; null when it has no video.</summary>
    internal static IMediaAsyncSceneDetector* SceneDetectorStart(string fileName)
    {
        FfmpegMedia media = FfmpegMedia.Open(fileName);
        if (media?.Video == null || Rational.IsDisabledOrInvalid(media.Video.FrameRate))
            return null;
        var detector = new SceneDetector(fileName, media.Video.FrameRate, media.Video.Duration);
        media.Dispose();
        detector.Thread.Start();
        return NativeObjects.Create<IMediaAsyncSceneDetector>(detector);
    }

    internal static bool SceneDetectorFinished(IMediaAsyncSceneDetector* detector)
    {
        return NativeObjects.Require<SceneDetector>(detector).Finished;
    }

    /// <summary>The stack of scenes found, with one reference for the caller.</summary>
    internal static IStack* SceneDetectorScenes(IMediaAsyncSceneDetector* detector)
    {
        return NativeObjects.Create<IStack>(NativeObjects.Require<SceneDetector>(detector).Scenes);
    }

    internal static int SceneStackCount(IStack* stack)
    {
        return NativeObjects.Require<List<TimeBounds>>(stack).Count;
    }

    internal static TimeBounds_Type SceneStackAt(IStack* stack, int index)
    {
        TimeBounds_Type scene;
        NativeObjects.Require<List<TimeBounds>>(stack)[index].ToTimeBounds_Type(&scene);
        return scene;
    }
}

namespace NativeEngine
{
    internal sealed class SceneDetector : IDisposable
    {
        /// <summary>The scene-change score (0 same picture … 1 all new) that starts a scene.</summary>
        public const double Threshold = 0.4;

        private readonly string fileName;
        private readonly Rational frameRate;
        private readonly TimeCode duration;
        private Process ffmpeg;
        public readonly Thread Thread;
        public readonly List<TimeBounds> Scenes = new List<TimeBounds>();
        public volatile bool Finished;

        public SceneDetector(string fileName, Rational frameRate, TimeCode duration)
        {
            this.fileName = fileName;
            this.frameRate = frameRate;
            this.duration = duration;
            Thread = new Thread(Detect) { IsBackground = true, Name = "SceneDetector" };
        }

        /// <summary>The frames on the stream's time base: one step per frame, as the stream's duration.</summary>
        private TimeCode Frames(long frames)
        {
            return TimeCode.From(frames * frameRate.Den, frameRate.Reciprocal);
        }

        private void Detect()
        {
            var starts = new List<long> { 0 };
            var info = new ProcessStartInfo(FfmpegTools.FfmpegPath, "-hide_banner -nostats -i " + FfmpegTools.Quote(fileName)
                + " -an -vf \"select='gt(scene," + Threshold.ToString(CultureInfo.InvariantCulture) + ")',showinfo\" -f null -")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                CreateNoWindow = true,
            };
            try
            {
                ffmpeg = Process.Start(info);
                // showinfo writes one line for each selected frame, with its time in seconds
                var time = new Regex(@"Parsed_showinfo.*pts_time:\s*([0-9.]+)");
                string line;
                while ((line = ffmpeg.StandardError.ReadLine()) != null)
                {
                    Match m = time.Match(line);
                    if (m.Success)
                        starts.Add((long)Math.Round(double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) * frameRate.Rate));
                }
                ffmpeg.WaitForExit();
                if (ffmpeg.ExitCode != 0)
                    return;
                starts.Add(duration.Value / frameRate.Den);
                for (int i = 0; i + 1 < starts.Count; i++)
                    if (starts[i + 1] > starts[i])
                        Scenes.Add(TimeBounds.FromFromAbsValue(Frames(starts[i]), Frames(starts[i + 1])));
            }
            finally
            {
                Finished = true;
            }
        }

        /// <summary>Stops a detection still running.</summary>
        public void Dispose()
        {
            if (!Finished && ffmpeg != null)
                FfmpegTools.Kill(ffmpeg);
            Thread.Join();
            ffmpeg?.Dispose();
        }
    }
}
