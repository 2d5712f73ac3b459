using System;

namespace melveLia.MedullaClr
{
    /// <summary>
    /// The native half of MedullaProcessingWorkerComponentClr: Start runs the performer of
    /// PerformerClsid on the worker's settings as an engine task; FinishCommand is called when it
    /// has done its work.
    /// </summary>
    public unsafe partial class MedullaProcessingWorkerComponentClr
    {
        public void Start()
        {
            if (mStarted)
                return;
            if (mSettings == null)
                mSettings = Module1.WorkerCreateSettings();
            StartTask();
            mStarted = true;
        }

        private void StartTask()
        {
            melveLia.Medulla.IMedullaCommand* finish = null;
            ComObject command = FinishCommand?.CommandObject;
            if (command != null)
                finish = (melveLia.Medulla.IMedullaCommand*)command.NativePointer;
            mSTPTask = Module1.WorkerStart(mPerformerClsid, mSettings, finish);
            command?.Dispose();
            if (mSTPTask == null)
                throw Medulla.NewExceptionHR(unchecked((int)0x80040154), "PerformerClsid " + mPerformerClsid.ToString("B")); // REGDB_E_CLASSNOTREG
        }

        /// <summary>Stops the running task and ends the execution; the settings are kept.</summary>
        public void Stop()
        {
            StopTask();
            mStarted = false;
        }

        private void StopTask()
        {
            if (mSTPTask == null)
                return;
            Module1.WorkerStop(mSTPTask);
            Module1.ReleaseNativeObject(mSTPTask);
            mSTPTask = null;
        }

        /// <summary>Hands source (a frame) to the running performer; FinishCommand is called when it is done.</summary>
        public void PushSource(ComObject source)
        {
            melveLia.Medulla.IMedullaCommand* finish = null;
            ComObject command = FinishCommand?.CommandObject;
            if (command != null)
                finish = (melveLia.Medulla.IMedullaCommand*)command.NativePointer;
            Module1.WorkerPushSource(mSettings, source.NativePointer, finish);
            command?.Dispose();
        }

        /// <summary>The last result of the performer (older ones are dropped); null when none is ready.</summary>
        public ComObject TryPopLastTarget()
        {
            if (mSettings == null)
                return null;
            IUnknown* target = Module1.WorkerPopLastTarget(mSettings);
            if (target == null)
                return null;
            ComObject result = new ComObject(target);
            Module1.ReleaseNativeObject(target);
            return result;
        }

        /// <summary>The running task is stopped and the new performer started on the same settings.</summary>
        private void ExchangePerformer()
        {
            StopTask();
            StartTask();
        }

        private void PrvDispose()
        {
            Stop();
            Module1.ReleaseNativeObject(mTargetStack);
            Module1.ReleaseNativeObject(mItfDic);
            Module1.ReleaseNativeObject(mSettings);
            mTargetStack = null;
            mItfDic = null;
            mSettings = null;
        }
    }
}
