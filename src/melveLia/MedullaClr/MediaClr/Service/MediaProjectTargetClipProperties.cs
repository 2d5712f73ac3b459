/*
 * Keeps per-clip target settings keyed by clip Guid, with a fallback default for clips that have
 * no entry. Reads, writes and removals lock the dictionary so they can run from several threads.
 * Because TargetClipProperties is a struct, callers get copies and must call
 * SetTargetClipProperties to store any change.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;

using melveLia;

namespace melveLia.MedullaClr.MediaClr.Service {
  public class MediaProjectTargetClipProperties :
    IMediaProjectTargetClipProperties,
    IDisposable {
    /// <summary>
    /// Shared state for all three accessors; every access goes through lock(Clips).
    /// </summary>
    private TargetClipDic Clips;
    private TargetClipProperties mDefaultProperties;

    public MediaProjectTargetClipProperties() {
      this.Clips = new TargetClipDic();
      // Starts with the struct's constructor defaults: Original time bases, PAL 25 video rate and
      // 48000 audio rate.
      this.mDefaultProperties = new TargetClipProperties(0);
    }

    ~MediaProjectTargetClipProperties() {
      this.Dispose(false);
    }


    public void Dispose() {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
    }

    public TargetClipProperties DefaultProperties {
      [DebuggerStepThrough]
      get {
        return this.mDefaultProperties;
      }
      set {
        this.mDefaultProperties = value;
      }
    }

    /// <summary>
    /// Returns DefaultProperties for unknown ids, so a caller cannot tell a missing entry from one
    /// equal to the default.
    /// </summary>
    public TargetClipProperties GetTargetClipProperties(Guid clipID) {
      lock(this.Clips) {
        if(!this.Clips.ContainsKey(clipID)) {
          return this.DefaultProperties;
        }
        return this.Clips[clipID];
      }
    }

    /// <summary>
    /// Inserts or overwrites, so storing the same id twice keeps only the latest value.
    /// </summary>
    public void SetTargetClipProperties(Guid clipID, TargetClipProperties pValue) {
      lock(this.Clips) {
        if(!this.Clips.ContainsKey(clipID)) {
          this.Clips.Add(clipID, pValue);
        } else {
          this.Clips[clipID] = pValue;
        }
      }
    }

    /// <summary>
    /// Removing an id that is not present does nothing.
    /// </summary>
    public void RemoveTargetClipProperties(Guid clipID) {
      lock(this.Clips) {
        if(this.Clips.ContainsKey(clipID)) {
          this.Clips.Remove(clipID);
        }
      }
    }

    private class TargetClipDic : Dictionary<Guid, TargetClipProperties> {

    }
  }
}
