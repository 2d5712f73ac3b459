// Stand-in for the native stabilizer interface: the object types behind the wrapper's pointers
// (CDeshakerV4 and its analysis iterator, the render engine, the camera intrinsic service) and the
// CDeshaker_ functions, which MercalliMediaServiceComponent reaches through `using static`. The
// work is done by NativeEngine.DeshakerEngine; the blocks are registered in NativeObjects.
using System;
using System.Runtime.InteropServices;
using NativeEngine;

namespace melveLia.Medulla.SDK.Mercalli
{
    public enum InheritBool_Enum
    {
        Inherit,
        Okay,
    }

    public unsafe struct CDeshakerV4
    {
        public unsafe struct AnalysisIterator
        {
            /// <summary>Share of the frames analysed so far, 0 to 1.</summary>
            public float Progress()
            {
                fixed (AnalysisIterator* p = &this)
                    return NativeObjects.Require<DeshakerAnalysis>(p).Progress;
            }

            /// <summary>Analyses one frame: 0 while frames remain, 1 at the end, below 0 on error.</summary>
            public int MoveNext()
            {
                fixed (AnalysisIterator* p = &this)
                    return NativeObjects.Require<DeshakerAnalysis>(p).MoveNext();
            }
        }
    }

    public struct IMercalliEngineV4 { }

    public struct CCameraIntrinsicService { }

    internal static unsafe partial class CDeshakerNative
    {
        private static bool sDefaultOperationEnabled = true;
        private static InheritBool_Enum sDefaultRollingShutterEnabled = InheritBool_Enum.Inherit;
        private static readonly _GUID* sDefaultProfile = NewGuid(MercalliServiceClr.MercalliParam.Profile_Universal2D);
        private static readonly _GUID* sDefaultRollingShutterMode = NewGuid(MercalliServiceClr.MercalliParam.RollingShutter_RS);
        // The stand-in knows no camera models, so both intrinsic defaults are the empty id.
        private static readonly _GUID* sDefaultCameraIntrinsic = NewGuid(Guid.Empty);

        private static _GUID* NewGuid(Guid g)
        {
            _GUID* p = (_GUID*)Marshal.AllocHGlobal(sizeof(Guid));
            *(Guid*)p = g;
            return p;
        }

        /// <summary>The deshaker object: the unit (per-clip engine) it works on, and its effect value editors.</summary>
        private sealed class DeshakerHandle
        {
            public DeshakerEngine Unit;
            public readonly System.Collections.Generic.List<ValueEditorTarget> EffectEditors = new System.Collections.Generic.List<ValueEditorTarget>();
        }

        private static DeshakerEngine Engine(CDeshakerV4* d)
        {
            return NativeObjects.Require<DeshakerHandle>(d).Unit;
        }

        internal static CDeshakerV4* CDeshaker_Create()
        {
            return NativeObjects.Create<CDeshakerV4>(new DeshakerHandle { Unit = (DeshakerEngine)CDeshaker_NewUnit() });
        }

        /// <summary>A new unit: the settings and analysis data of one clip.</summary>
        internal static object CDeshaker_NewUnit()
        {
            return new DeshakerEngine { OperationEnabled = sDefaultOperationEnabled };
        }

        /// <summary>
        /// Lets the deshaker work on unit; null or a foreign object gives it a fresh one. The effect
        /// editors edit the new unit's values; their counter moves past the one they read before,
        /// so a control bound to them reads the new values.
        /// </summary>
        internal static void CDeshaker_SetUnit(CDeshakerV4* d, object unit)
        {
            DeshakerEngine engine = unit as DeshakerEngine ?? (DeshakerEngine)CDeshaker_NewUnit();
            DeshakerHandle handle = NativeObjects.Require<DeshakerHandle>(d);
            engine.Effects.ModifiedCounter = Math.Max(engine.Effects.ModifiedCounter, handle.Unit.Effects.ModifiedCounter) + 1;
            handle.Unit = engine;
            foreach (ValueEditorTarget editor in handle.EffectEditors)
                editor.Store = engine.Effects;
            engine.Touch();
        }

        internal static void CDeshaker_Release(CDeshakerV4* d)
        {
            NativeObjects.Free(d);
        }

        internal static CDeshakerV4.AnalysisIterator* CDeshaker_CreateAnalysisIterator(CDeshakerV4* d, IDeshakerFrameSource source)
        {
            return NativeObjects.Create<CDeshakerV4.AnalysisIterator>(new DeshakerAnalysis(Engine(d), source));
        }

        /// <summary>The frames of a local media file from start to end (seconds; end &lt;= start: to its end).</summary>
        internal static IDeshakerFrameSource CDeshaker_OpenFrameSource(string fileName, double start, double end)
        {
            return new DeshakerFrameReader(fileName, start, end);
        }

        internal static void CDeshaker_ReleaseAnalysisIterator(CDeshakerV4.AnalysisIterator* it)
        {
            NativeObjects.Free(it);
        }

        internal static void CDeshaker_SetValue(CDeshakerV4* d, string name, object value)
        {
            Engine(d).SetValue(name, value);
        }

        /// <summary>The unit's setting, or null while it was never set.</summary>
        internal static object CDeshaker_GetValue(CDeshakerV4* d, string name)
        {
            return Engine(d).Values.TryGetValue(name, out object value) ? value : null;
        }

        /// <summary>The correction of analysed frame index (pixels) and the time of frame 0 (seconds).</summary>
        internal static void CDeshaker_GetFrameCorrection(CDeshakerV4* d, int index, out float cx, out float cy)
        {
            Engine(d).Correction(index, out cx, out cy);
        }

        /// <summary>The image motion measured for analysed frame index (pixels).</summary>
        internal static void CDeshaker_GetFrameShift(CDeshakerV4* d, int index, out float dx, out float dy)
        {
            Engine(d).Shift(index, out dx, out dy);
        }

        /// <summary>
        /// The rolling-shutter repair of analysed frame index: the stand-in models no rolling
        /// shutter, so it holds none for any frame.
        /// </summary>
        internal static bool CDeshaker_GetUnjelloFrame(CDeshakerV4* d, int index, out float meanError, out int iterations)
        {
            Engine(d);
            meanError = 0f;
            iterations = 0;
            return false;
        }

        internal static double CDeshaker_GetAnalysisStart(CDeshakerV4* d)
        {
            return Engine(d).AnalysisStart;
        }

        internal static bool CDeshaker_GetOperationEnabled(CDeshakerV4* d)
        {
            return Engine(d).OperationEnabled;
        }

        /// <summary>A render engine stabilizing frames with unit's analysis and settings.</summary>
        internal static IMercalliEngineV4* CMercalliEngine_Create(object unit)
        {
            DeshakerEngine engine = unit as DeshakerEngine ?? (DeshakerEngine)CDeshaker_NewUnit();
            return NativeObjects.Create<IMercalliEngineV4>(new MercalliRenderEngine(engine));
        }

        /// <summary>The engine's video render operator.</summary>
        internal static melveLia.MedullaClr.MediaClr.IMediaRenderFrameOperatorClr CMercalliEngine_GetRenderOperator(IMercalliEngineV4* engine)
        {
            return NativeObjects.Require<MercalliRenderEngine>(engine);
        }

        /// <summary>
        /// The engine frame of a picture rendered from source, with the source's rate and time;
        /// source itself when it is no frame of the engine.
        /// </summary>
        internal static IMediaFrame CMercalliEngine_FrameOf(System.Drawing.Bitmap rendered, IMediaFrame source)
        {
            var frame = source as FfmpegFrame;
            return frame == null ? source : new FfmpegFrame(MercalliRenderEngine.Pixels(rendered), rendered.Size, frame);
        }

        internal static void CMercalliEngine_Release(IMercalliEngineV4* engine)
        {
            NativeObjects.Free(engine);
        }

        /// <summary>Counts the changes of the unit's settings, effect values and analysis.</summary>
        internal static uint CDeshaker_GetMercalliCompModifiedCounter(CDeshakerV4* d)
        {
            DeshakerEngine e = Engine(d);
            return unchecked(e.ModifiedCounter + e.Effects.ModifiedCounter);
        }

        internal static int CDeshaker_GetAnalyzedFieldCount(CDeshakerV4* d)
        {
            return Engine(d).AnalyzedFieldCount;
        }

        internal static void CDeshaker_SetOperationEnabled(CDeshakerV4* d, bool value)
        {
            DeshakerEngine e = Engine(d);
            e.OperationEnabled = value;
            e.Touch();
        }

        internal static void CDeshaker_SetVideoSharpIntensity(CDeshakerV4* d, float value)
        {
            DeshakerEngine e = Engine(d);
            e.VideoSharpIntensity = value;
            e.Touch();
        }

        internal static void CDeshaker_SetSuperLoupe(CDeshakerV4* d, bool value)
        {
            DeshakerEngine e = Engine(d);
            e.SuperLoupe = value;
            e.Touch();
        }

        internal static void CDeshaker_AddZAxisRotationOffset(CDeshakerV4* d, float deltaRad, bool quadrant)
        {
            Engine(d).AddZAxisRotationOffset(deltaRad, quadrant);
        }

        internal static void CDeshaker_SetZAxisRotationOffset(CDeshakerV4* d, float rad)
        {
            DeshakerEngine e = Engine(d);
            e.ZAxisRotationOffset = rad;
            e.Touch();
        }

        internal static bool CDeshaker_GetDefaultOperationEnabled()
        {
            return sDefaultOperationEnabled;
        }

        internal static void CDeshaker_SetDefaultOperationEnabled(bool value)
        {
            sDefaultOperationEnabled = value;
        }

        internal static InheritBool_Enum CDeshaker_GetDefaultRollingShutterEnabled()
        {
            return sDefaultRollingShutterEnabled;
        }

        internal static void CDeshaker_SetDefaultRollingShutterEnabled(InheritBool_Enum value)
        {
            sDefaultRollingShutterEnabled = value;
        }

        internal static _GUID* CDeshaker_GetDefaultProfile()
        {
            return sDefaultProfile;
        }

        internal static void CDeshaker_SetDefaultProfile(_GUID* g)
        {
            *(Guid*)sDefaultProfile = *(Guid*)g;
        }

        internal static _GUID* CDeshaker_GetDefaultRollingShutterMode()
        {
            return sDefaultRollingShutterMode;
        }

        internal static void CDeshaker_SetDefaultRollingShutterMode(_GUID* g)
        {
            *(Guid*)sDefaultRollingShutterMode = *(Guid*)g;
        }

        internal static _GUID* CDeshaker_GetDefaultSourceCameraIntrinsic()
        {
            return sDefaultCameraIntrinsic;
        }

        internal static _GUID* CDeshaker_GetDefaultTargetCameraIntrinsic()
        {
            return sDefaultCameraIntrinsic;
        }

        /// <summary>The stand-in computes on the CPU only: no GPU is ever found.</summary>
        internal static int CDeshaker_GetGPUCount()
        {
            return 0;
        }
    }
}

namespace melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.x
{
    public struct AnalysisControl { }
}
