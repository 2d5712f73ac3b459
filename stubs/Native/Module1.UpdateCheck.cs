// Stand-in for the native engine's update-check reader (a pThreads.IThread that fetches the
// version text). It reads the text on a background thread from a local file or a file:// URI;
// web addresses are not fetched (no network here), so such a check never gets an answer.
using System;
using System.IO;
using System.Threading;
using NativeEngine;
using melveLia.pSystem.pThreads;

internal unsafe partial class Module1
{
    internal static IThread* UpdateCheckStart(string location)
    {
        var reader = new VersionTextReader(location);
        reader.Thread.Start();
        return NativeObjects.Create<IThread>(reader);
    }

    /// <summary>The text read, or null while reading or when it could not be read.</summary>
    internal static string UpdateCheckResult(IThread* thread)
    {
        return NativeObjects.Require<VersionTextReader>(thread).Text;
    }
}

namespace NativeEngine
{
    internal sealed class VersionTextReader : IDisposable
    {
        private readonly string location;
        public readonly Thread Thread;
        public volatile string Text;

        public VersionTextReader(string location)
        {
            this.location = location;
            Thread = new Thread(Read) { IsBackground = true, Name = "UpdateCheck" };
        }

        private void Read()
        {
            try
            {
                if (Uri.TryCreate(location, UriKind.Absolute, out Uri uri) && !uri.IsFile)
                    return;
                Text = File.ReadAllText(uri != null ? uri.LocalPath : location);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
            {
                melveLia.MedullaClr.Medulla.VerboseWriteLine("Update-Check: " + e.Message);
            }
        }

        public void Dispose()
        {
            Thread.Join();
        }
    }
}
