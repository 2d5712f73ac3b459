using System;

namespace melveLia.MedullaClr.MediaClr
{
    /// <summary>
    /// Edits one animatable parameter: its value (IValueEditorService) and its keyframes at the
    /// current time. A time-invariant parameter holds one value for the whole clip.
    /// </summary>
    public interface IMediaKeyframeEditorService : IValueEditorService
    {
        /// <summary>Raised on every change, so hosts can compare it between polls.</summary>
        uint ModifyCount { get; }

        Guid TimeInvariantStat { get; }

        bool Enabled { get; }

        bool TimeVariantAllowed { get; }

        bool TimeInvariant { get; set; }

        void AddKeyframe();

        void DeleteKeyframe();

        /// <summary>Whether a keyframe lies at, before and after the current time.</summary>
        void GetNearKeyframeInfo(out bool currExist, out bool predExist, out bool succExist);

        /// <summary>The time of the next keyframe in direction (negative: before, positive: after).</summary>
        void GetNearKeyframeTime(int direction, out TimeCode tc);
    }
}
