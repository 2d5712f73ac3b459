/*
 * Reads an update description and drives a timer-based update check around it. ParseDwlText turns
 * the description text into a CData record. UpdateCheckComponentClr runs a small state machine on
 * a 500 ms WinForms timer. Start waits StartDelayTime seconds, then creates a
 * MedullaUpdateCheckClr with DownloadPath and calls AsyncStartReading. Each later tick polls
 * ValidData until data arrives or MaxResponseWaitTime runs out. On success the component copies
 * web links from the result, publishes Data and raises DataChanged; Status, both tick counters and
 * Checker are the state shared between ticks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace melveLia.MedullaClr
{
	public partial class MedullaUpdateCheckClr : IDisposable
	{
		private void DestroyInstance()
		{
			ReleaseNative();
		}
		/// <summary>
		/// Result of one parse: Application, VersionText and Version come from the header, while
		/// DownloadPath and HistoryPath stay null unless their keys appear.
		/// </summary>
		public class CData
		{
			public string Application;

			public string VersionText;

			public Version Version;

			public string DownloadPath;

			public string HistoryPath;

			public CData()
			{
				Version = new Version();
			}
		}

		private unsafe global::melveLia.pSystem.pThreads.IThread* mThread;

		private unsafe void* mObject;

		private CData mData;

		/// <summary>
		/// Set by the owning component just before AsyncStartReading is called.
		/// </summary>
		public string DownloadPath;

		/// <summary>
		/// Throws instead of returning a record while ValidData is false, so callers test ValidData
		/// first.
		/// </summary>
		public CData Data
		{
			get
			{
				if (!ValidData)
				{
					throw new Exception("Invalid Data");
				}
				return mData;
			}
			private set
			{
				mData = value;
			}
		}

		public unsafe MedullaUpdateCheckClr()
		{
			mThread = null;
			mObject = null;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool ParseDwlText(string dwlText, CData data)
		{
			try
			{
				if (string.IsNullOrEmpty(dwlText))
				{
					return false;
				}
				// Every line that is neither empty nor starting with "#" is split on ':' into one
				// flat token list. So "$FORMAT:1.0\n$APP:Foo\n$VER:2.3.1" gives the tokens
				// $FORMAT, 1.0, $APP, Foo, $VER, 2.3.1.
				string[] array = dwlText.Split(new char[1] { '\n' });
				List<string> list = new List<string>();
				for (int i = 0; i < array.Length; i++)
				{
					string text = array[i].Trim();
					if (!string.IsNullOrEmpty(text))
					{
						string value = "#";
						if (((text.Length >= value.Length) ? text.Substring(0, value.Length) : text) != value)
						{
							list.AddRange(text.Split(new char[1] { ':' }));
						}
					}
				}
				// The header takes six tokens at fixed positions: the key tokens are compared
				// case-insensitively, and the format value must be exactly "1.0".
				if (list.Count < 6)
				{
					return false;
				}
				for (int j = 0; j < list.Count; j++)
				{
					list[j] = list[j].Trim();
				}
				if (list[0].ToUpper() != "$FORMAT")
				{
					return false;
				}
				string value4 = "1.0";
				if (list[1] != value4)
				{
					return false;
				}
				string value3 = "$APP";
				if (list[2].ToUpper() != value3)
				{
					return false;
				}
				string value2 = "$VER";
				if (list[4].ToUpper() != value2)
				{
					return false;
				}
				data.Application = list[3];
				string versionText = (data.VersionText = list[5]);
				data.Version = new Version(versionText);
				// Value keys are matched case-sensitively anywhere in the list. A key followed by
				// fewer than two tokens is left unset.
				for (int k = 0; k < list.Count; k++)
				{
					string value5 = "$WSETUP64";
					if (list[k] == value5)
					{
						int num = k + 2;
						if (num < list.Count)
						{
							string text2 = list[num];
							string text3 = ":";
							string text4 = list[k + 1] + text3 + text2;
							data.DownloadPath = text4;
							k = num;
							continue;
						}
					}
					string value6 = "$HISTORY";
					if (list[k] == value6)
					{
						int num2 = k + 2;
						if (num2 < list.Count)
						{
							string text5 = list[num2];
							string text6 = ":";
							string text7 = list[k + 1] + text6 + text5;
							data.HistoryPath = text7;
							k = num2;
						}
					}
				}
				return true;
			}
			catch (Exception value7)
			{
				Medulla.DebugException(value7);
				return false;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseNative();
				return;
			}
			ReleaseNative();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
	/// <summary>
	/// Enabled, Start and Stop control the timer, and DataChanged reports a finished check.
	/// </summary>
	public class UpdateCheckComponentClr : Component, ISupportInitialize
	{
		public enum DemandType
		{
			Normal,
			Disabled,
			Always
		}

		private enum StatusType
		{
			None,
			DelayedCheck,
			Response
		}

		private IContainer components = null;

		private Timer checkTimer;

		private MedullaUpdateCheckClr Checker;

		private StatusType Status;

		private DemandType mDemand;

		private bool Initialized;

		/// <summary>
		/// Ticks left before the check starts: with StartDelayTime 1 and a 500 ms interval,
		/// 1000/500 = 2 ticks.
		/// </summary>
		private int DelayedCheck_TickCount;

		/// <summary>
		/// With MaxResponseWaitTime 120, 120000/500 = 240; the abort fires once it drops below
		/// zero, which is on the 241st tick without data.
		/// </summary>
		private int ResponseAbort_TickCount;

		private EventHandler dataChangedHandler;

		private MedullaUpdateCheckClr.CData mData;

		public float StartDelayTime;

		public float MaxResponseWaitTime;

		[DefaultValue("")]
		public string DownloadPath { get; set; }

		[DefaultValue("")]
		public string HistoryPath { get; set; }

		[DefaultValue("")]
		public string Setup32bitPath { get; set; }

		[DefaultValue("")]
		public string Setup64bitPath { get; set; }

		/// <summary>
		/// DataChanged fires only when a different object reference is assigned.
		/// </summary>
		public MedullaUpdateCheckClr.CData Data
		{
			get
			{
				return mData;
			}
			private set
			{
				if (mData != value)
				{
					mData = value;
					OnDataChanged(EventArgs.Empty);
				}
			}
		}

		[DefaultValue(false)]
		public bool Enabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Also true during the delay phase, before any request exists.
				return Status != StatusType.None;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (value)
				{
					Start();
				}
				else
				{
					Stop();
				}
			}
		}

		[DefaultValue(DemandType.Normal)]
		public DemandType Demand
		{
			get
			{
				return mDemand;
			}
			set
			{
				mDemand = value;
			}
		}

		/// <summary>
		/// If setup throws, the component is disposed before the exception leaves the constructor.
		/// </summary>
		public UpdateCheckComponentClr(IContainer container)
		{
			bool flag = false;
			try
			{
				container.Add(this);
				InitializeComponent();
				PrvInit();
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		public UpdateCheckComponentClr()
		{
			bool flag = false;
			try
			{
				InitializeComponent();
				PrvInit();
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		private void PrvInit()
		{
			Status = StatusType.None;
			mDemand = DemandType.Normal;
			StartDelayTime = 1f;
			MaxResponseWaitTime = 120f;
			Initialized = true;
		}

		private void PrvDispose()
		{
			checkTimer?.Stop();
			DisposeChecker();
		}

		private void DisposeChecker()
		{
			Checker?.Dispose();
			Checker = null;
		}

		/// <summary>
		/// PrvDispose runs only when InitializeComponent has created the container; disposing the
		/// container also disposes the timer inside it.
		/// </summary>
		private void DisposeComponents()
		{
			if (components != null)
			{
				PrvDispose();
				components?.Dispose();
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Between BeginInit and EndInit, timer ticks are ignored through the Initialized flag.
		/// </summary>
		public virtual void BeginInit()
		{
			Initialized = false;
		}

		public virtual void EndInit()
		{
			Initialized = true;
		}

		/// <summary>
		/// Does nothing in the designer or while a check is already pending. Any leftover checker
		/// is dropped before the delay starts, and the timer must already exist.
		/// </summary>
		public void Start()
		{
			if (!Medulla.IsInDesigner)
			{
				if (Status == StatusType.None)
				{
					string downloadPath = DownloadPath;
					Medulla.VerboseWriteLine("Delay Start Update-Check " + downloadPath);
					double num = StartDelayTime * 1000.0;
					DelayedCheck_TickCount = (int)(num / checkTimer.Interval);
					Status = StatusType.DelayedCheck;
					DisposeChecker();
					checkTimer.Start();
				}
				GC.KeepAlive(this);
			}
		}

		public void Stop()
		{
			if (Status != StatusType.None)
			{
				string downloadPath = DownloadPath;
				Medulla.VerboseWriteLine("Stop Update-Check " + downloadPath);
				checkTimer.Stop();
				Status = StatusType.None;
				DisposeChecker();
			}
		}

		private void TickDelayedCheck()
		{
			if (Enabled)
			{
				DelayedCheck_TickCount--;
				if (DelayedCheck_TickCount <= 0)
				{
					// An empty DownloadPath or Demand Disabled ends the check without a request;
					// Normal and Always both go on to start it.
					if (string.IsNullOrEmpty(DownloadPath))
					{
						Status = StatusType.None;
					}
					else if (Demand == DemandType.Disabled)
					{
						Status = StatusType.None;
					}
					else
					{
						double num = MaxResponseWaitTime * 1000.0;
						ResponseAbort_TickCount = (int)(num / checkTimer.Interval);
						string downloadPath2 = DownloadPath;
						Medulla.VerboseWriteLine("Start Update-Check " + downloadPath2);
						Status = StatusType.Response;
						Checker = new MedullaUpdateCheckClr();
						string downloadPath = DownloadPath;
						Checker.DownloadPath = downloadPath;
						Checker.AsyncStartReading();
					}
				}
			}
			GC.KeepAlive(this);
		}

		private void TickResponse()
		{
			if (Checker != null)
			{
				// OnResponse reads Checker.Data, so it must run before DisposeChecker clears
				// Checker.
				if (Checker.ValidData)
				{
					checkTimer.Stop();
					Status = StatusType.None;
					OnResponse();
					DisposeChecker();
				}
				else
				{
					ResponseAbort_TickCount--;
					if (ResponseAbort_TickCount < 0)
					{
						Medulla.VerboseWriteLine("Abort Update-Check");
						checkTimer.Stop();
						Status = StatusType.None;
						DisposeChecker();
					}
				}
			}
		}

		/// <summary>
		/// Fills Setup64bitPath and HistoryPath only when they are empty and the parsed value is an
		/// http or https link. Data then keeps the checker's CData object after the checker is
		/// disposed.
		/// </summary>
		private void OnResponse()
		{
			string str = Checker.Data.VersionText;
			string str2 = " ";
			string application = Checker.Data.Application;
			Medulla.VerboseWriteLine("Update-Check: " + application + str2 + str);
			if (string.IsNullOrEmpty(Setup64bitPath) && IsWebLink(Checker.Data.DownloadPath))
			{
				Setup64bitPath = Checker.Data.DownloadPath;
			}
			if (string.IsNullOrEmpty(HistoryPath) && IsWebLink(Checker.Data.HistoryPath))
			{
				HistoryPath = Checker.Data.HistoryPath;
			}
			Data = Checker.Data;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Accepts only absolute URIs with the http or https scheme, so relative or local paths
		/// from the file are ignored.
		/// </summary>
		private static bool IsWebLink(string path)
		{
			Uri uri;
			return !string.IsNullOrEmpty(path) && Uri.TryCreate(path, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
		}

		/// <summary>
		/// Advances the state machine by one step; with Status None it does nothing.
		/// </summary>
		public void Sync()
		{
			switch (Status)
			{
			case StatusType.DelayedCheck:
				TickDelayedCheck();
				break;
			case StatusType.Response:
				TickResponse();
				break;
			}
		}

		public event EventHandler DataChanged
		{
			// The accessors lock on the instance, so adding and removing handlers from several
			// threads does not lose delegates.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				dataChangedHandler = (EventHandler)Delegate.Combine(dataChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				dataChangedHandler = (EventHandler)Delegate.Remove(dataChangedHandler, value);
				GC.KeepAlive(this);
			}
		}

		protected void raise_DataChanged(object value0, EventArgs value1)
		{
			dataChangedHandler?.Invoke(value0, value1);
		}

		public void OnDataChanged(EventArgs e)
		{
			raise_DataChanged(this, e);
		}

		/// <summary>
		/// Any exception from Process.Start, including one for an empty path, is shown in a message
		/// box instead of being thrown.
		/// </summary>
		public void OpenPath(string path)
		{
			Medulla.VerboseEvent("Open " + path);
			try
			{
				Process.Start(path);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			GC.KeepAlive(this);
		}

		public void OpenHistory()
		{
			OpenPath(HistoryPath);
		}

		public void OpenSetup32bit()
		{
			OpenPath(Setup32bitPath);
		}

		public void OpenSetup64bit()
		{
			OpenPath(Setup64bitPath);
		}

		/// <summary>
		/// The timer is added to components, so disposing the container also stops and frees it.
		/// </summary>
		public void InitializeComponent()
		{
			components = new Container();
			checkTimer = new Timer(components);
			checkTimer.Interval = 500;
			checkTimer.Tick += new EventHandler(checkTimer_Tick);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		private void checkTimer_Tick(object sender, EventArgs e)
		{
			// Ticks that arrive during BeginInit/EndInit are dropped rather than queued.
			if (Initialized)
			{
				Sync();
			}
		}
	}
}
