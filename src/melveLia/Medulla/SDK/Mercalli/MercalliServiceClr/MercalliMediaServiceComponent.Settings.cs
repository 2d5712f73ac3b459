/*
 * The members of MercalliMediaServiceComponent that the rest of the class calls for presets,
 * camera intrinsics, the value editors' time, the external split-screen settings and the target
 * media, and the analysis of the current media. Presets hold the unit's stabilization settings and
 * the effect values of the groups their filter selects as a value set (the serialization's
 * metas); the user's own camera intrinsics are an XML file beside the Envarc settings, written in
 * the format of the favourites' import and export. Changes of the unit's settings made here are
 * recorded for undo by a memento of the unit's settings.
 */
namespace melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;

using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

using static melveLia.Medulla.SDK.Mercalli.CDeshakerNative;

public partial class MercalliMediaServiceComponent
{
	/// <summary>
	/// A setting of the unit as a preset holds it: its value key, and the preset filter entry that
	/// selects it (Guid.Empty: always saved).
	/// </summary>
	private sealed class PresetSetting
	{
		public string Name;
		public Guid Key;
		public Guid Filter;
		public Type Type;

		public PresetSetting(string name, string key, Guid filter, Type type)
		{
			this.Name = name;
			this.Key = new Guid(key);
			this.Filter = filter;
			this.Type = type;
		}
	}

	private static readonly PresetSetting[] PresetSettings = new PresetSetting[]
	{
		new PresetSetting("Profile", "2b65bf68-87ca-4e52-bba8-9b26a1cef31d", MercalliParam.ParameterFilter_CameraSmooth, typeof(Guid)),
		new PresetSetting("CameraSmoothEnabled", "116ae608-da6e-45e1-9a4d-e2638382abd1", MercalliParam.ParameterFilter_CameraSmooth, typeof(bool)),
		new PresetSetting("DynamicCameraEnabled", "558f8732-ac2c-4416-856b-ed240a7baeeb", MercalliParam.ParameterFilter_CameraSmooth, typeof(bool)),
		new PresetSetting("ZoomSmoothingEnabled", "c826c5f6-b34e-42ba-b531-5ed6cb76c203", MercalliParam.ParameterFilter_CameraSmooth, typeof(bool)),
		new PresetSetting("XRotationSmoothingEnabled", "dc79e542-3f98-4fe1-b470-a6987ffe2112", MercalliParam.ParameterFilter_CameraSmooth, typeof(bool)),
		new PresetSetting("YRotationSmoothingEnabled", "0b4b491a-cbc9-45dc-8ff3-3d4837afe8a9", MercalliParam.ParameterFilter_CameraSmooth, typeof(bool)),
		new PresetSetting("ZRotationSmoothingEnabled", "46e63586-9e7a-4767-b572-baf078669f54", MercalliParam.ParameterFilter_CameraSmooth, typeof(bool)),
		new PresetSetting("TranslationSmoothing", "44312c3d-351a-4d56-9084-04ef2ac0c795", MercalliParam.ParameterFilter_CameraSmooth, typeof(float)),
		new PresetSetting("ZoomSmoothing", "0fd32e17-ffb9-4c2f-a9ed-5a5b1793d1d2", MercalliParam.ParameterFilter_CameraSmooth, typeof(float)),
		new PresetSetting("XRotationSmoothing", "7ac81745-8948-4994-bc60-3456919eece4", MercalliParam.ParameterFilter_CameraSmooth, typeof(float)),
		new PresetSetting("YRotationSmoothing", "b628f573-7f05-4186-a654-8a946da87062", MercalliParam.ParameterFilter_CameraSmooth, typeof(float)),
		new PresetSetting("ZRotationSmoothing", "3d88ff4a-3895-4985-8459-6317d5232a84", MercalliParam.ParameterFilter_CameraSmooth, typeof(float)),
		new PresetSetting("DynScaleFactor", "26759524-5760-4140-8154-fc285a707d68", MercalliParam.ParameterFilter_CameraSmooth, typeof(float)),
		new PresetSetting("RollingShutterMode", "4c7c5580-92ed-438a-9c16-3aec91e1cd7d", MercalliParam.ParameterFilter_Rollingshutter, typeof(Guid)),
		new PresetSetting("RollingShutterCompenstationEnabled", "f307f45d-be77-452f-bf14-21034f6f4fe3", MercalliParam.ParameterFilter_Rollingshutter, typeof(bool)),
		new PresetSetting("UnjelloSensible", "6d9a6682-8a95-444a-8760-3725a98b0096", MercalliParam.ParameterFilter_Rollingshutter, typeof(bool)),
		new PresetSetting("UnjelloTRemoveWaves", "5578e559-7e4d-4897-900f-aece81e59572", MercalliParam.ParameterFilter_Rollingshutter, typeof(UnjelloTRemoveWavesMode)),
		new PresetSetting("UnjelloTRemoveVibration", "795aa4ba-c31d-4c3e-99c2-0bc99b1831ab", MercalliParam.ParameterFilter_Rollingshutter, typeof(UnjelloTRemoveVibrationMode)),
		new PresetSetting("ColorEnhancer", "d9406b1b-b659-47c8-a63f-f70d955d5cfc", MercalliParam.ParameterFilter_ColorEnhancer, typeof(ColorEnhancerMode)),
		new PresetSetting("ViewScale", "705ac39d-5157-4e99-b902-0ed0c9d97a16", Guid.Empty, typeof(float)),
		new PresetSetting("Border", "0c6203dc-6d57-4b13-9e71-8d88e90cfdd8", Guid.Empty, typeof(BorderMode)),
		new PresetSetting("SuppressEnabled", "12b9c7b5-7459-4fb9-9956-28ad92cd9e21", Guid.Empty, typeof(bool)),
		new PresetSetting("VideoColorFilling", "e0e0c253-910d-44ff-95e0-1722362bf3bf", Guid.Empty, typeof(bool)),
		new PresetSetting("SourceCameraIntrinsic", "840758b2-865f-4602-8d09-d793439ab3dc", MercalliParam.ParameterFilter_CameraSourceIntrinsic, typeof(CameraIntrinsicInfo)),
		new PresetSetting("TargetCameraIntrinsic", "eb845974-7a35-4073-93ad-d64649178749", MercalliParam.ParameterFilter_CameraTargetIntrinsic, typeof(CameraIntrinsicInfo)),
	};

	/// <summary>Key of the split-screen mode in the external split-screen settings.</summary>
	private static readonly Guid ExternalSplitscreenModeKey = new Guid("484767cd-2e73-494d-81cc-880204fbdf60");

	/// <summary>
	/// The file of the user's own camera intrinsics, beside the Envarc settings.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public string OwnCameraIntrinsicInfosFileName { get; set; } = Path.Combine(Medulla.AppPath0(Envarc_Location.eEnvarcLocate_SettingsDir), "CameraIntrinsics.xml");

	/// <summary>
	/// An entry of the filter is written unless the filter holds it switched off.
	/// </summary>
	private static bool PresetFilterSelects(ValueSet filter, Guid id)
	{
		return id == Guid.Empty || filter == null || !filter.ContainsBool(id) || filter.GetBool(id);
	}

	/// <summary>
	/// Writes the unit's settings and effect values chosen by filter (null: all) into the
	/// serialization's metas, each effect value keyed by its parameter id with its value type;
	/// settings the unit never got are left out, so applying the preset keeps them.
	/// </summary>
	private unsafe void SavePreset(ComObject filter, MedullaSerialization writer)
	{
		if ((IntPtr) this.mDeshaker == IntPtr.Zero)
			return;
		ValueSetObject filterSet = filter == null ? null : new ValueSetObject(filter);
		try
		{
			using (ValueSetObject metas = writer.ObtainMetas())
			{
				foreach (PresetSetting setting in PresetSettings)
				{
					if (!PresetFilterSelects(filterSet, setting.Filter))
						continue;
					object value = CDeshaker_GetValue(this.mDeshaker, setting.Name);
					if (value == null)
						continue;
					if (setting.Type == typeof(bool))
						metas.SetBool(setting.Key, (bool) value);
					else if (setting.Type == typeof(float))
						metas.SetFLOAT32(setting.Key, (float) value);
					else if (setting.Type == typeof(Guid))
						metas.SetGuid(setting.Key, (Guid) value);
					else if (setting.Type == typeof(CameraIntrinsicInfo))
						metas.SetString(setting.Key, IntrinsicToXml((CameraIntrinsicInfo) value));
					else
						metas.SetSINT32(setting.Key, Convert.ToInt32(value));
				}
				object unit = CDeshaker_GetUnit(this.mDeshaker);
				foreach (KeyValuePair<Guid, Guid> effect in EffectPresetFilters)
				{
					byte[] data = CDeshaker_GetEffectValue(unit, effect.Key, out Guid type);
					if (data != null && PresetFilterSelects(filterSet, effect.Value))
						fixed (byte* p = data)
							metas.SetData(effect.Key, type, new IntPtr(p), data.Length);
				}
			}
		}
		finally
		{
			if (filterSet != null)
				filterSet.Dispose();
		}
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Sets every setting and effect value the preset holds on the current unit (recorded for undo
	/// when an undo service is linked: the settings by one memento, each effect value by its own);
	/// the properties follow each setting, the effect editors and the target view the unit's
	/// change counters.
	/// </summary>
	private unsafe void ApplyPreset(MedullaSerialization reader)
	{
		this.RecordUnitSettingsUndo();
		using (ValueSetObject metas = reader.ObtainMetas())
		{
			foreach (PresetSetting setting in PresetSettings)
			{
				if (setting.Type == typeof(bool))
				{
					if (metas.ContainsBool(setting.Key))
						this.SetUnitValue(setting.Name, metas.GetBool(setting.Key));
				}
				else if (setting.Type == typeof(float))
				{
					if (metas.ContainsFLOAT32(setting.Key))
						this.SetUnitValue(setting.Name, metas.GetFLOAT32(setting.Key));
				}
				else if (setting.Type == typeof(Guid))
				{
					if (metas.ContainsGuid(setting.Key))
						this.SetUnitValue(setting.Name, metas.GetGuid(setting.Key));
				}
				else if (setting.Type == typeof(CameraIntrinsicInfo))
				{
					if (metas.ContainsString(setting.Key))
					{
						CameraIntrinsicInfo info = IntrinsicFromXml(metas.GetString(setting.Key));
						this.SetUnitValue(setting.Name, info);
						this.SetUnitValue(setting.Name + "ID", this.IntrinsicID(info));
					}
				}
				else if (metas.ContainsSINT32(setting.Key))
				{
					this.SetUnitValue(setting.Name, Enum.ToObject(setting.Type, metas.GetSINT32(setting.Key)));
				}
			}
			object unit = this.CurrentUnit;
			foreach (Guid id in EffectPresetFilters.Keys)
			{
				// An effect parameter keeps its value type, so the unit's tells the preset's.
				if (unit == null || CDeshaker_GetEffectValue(unit, id, out Guid type) == null || !metas.Contains(id, type))
					continue;
				byte[] data = new byte[metas.GetData(id, type, IntPtr.Zero, 0)];
				fixed (byte* p = data)
					metas.GetData(id, type, new IntPtr(p), data.Length);
				if (this.UndoService != null)
					this.UndoService.AddMementoWrapper(new EffectValueMemento(unit, id));
				CDeshaker_SetEffectValue(unit, id, type, data);
			}
		}
		this.CurrentSourceCameraIntrinsicID = this.UnitValue("SourceCameraIntrinsicID", Guid.Empty);
		this.CurrentTargetCameraIntrinsicID = this.UnitValue("TargetCameraIntrinsicID", Guid.Empty);
	}

	private static string IntrinsicToXml(CameraIntrinsicInfo info)
	{
		using (var writer = new StringWriter())
		{
			new XmlSerializer(typeof(CameraIntrinsicInfo)).Serialize(writer, info);
			return writer.ToString();
		}
	}

	private static CameraIntrinsicInfo IntrinsicFromXml(string xml)
	{
		var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
		using (var reader = XmlReader.Create(new StringReader(xml), settings))
			return (CameraIntrinsicInfo) new XmlSerializer(typeof(CameraIntrinsicInfo)).Deserialize(reader);
	}

	/// <summary>
	/// Records the current settings of the unit in the open undo section (or a section of its
	/// own), so that an undo brings them back.
	/// </summary>
	private unsafe void RecordUnitSettingsUndo()
	{
		if (this.UndoService != null && (IntPtr) this.mDeshaker != IntPtr.Zero)
			this.UndoService.AddMementoWrapper(new UnitSettingsMemento(this, CDeshaker_GetUnit(this.mDeshaker)));
	}

	/// <summary>
	/// Undo memento of a unit's settings: it holds the other state and swaps it with the unit's on
	/// every undo and redo.
	/// </summary>
	private sealed class UnitSettingsMemento : IUndoMementoWrapperClr
	{
		private readonly MercalliMediaServiceComponent Service;
		private readonly object Unit;
		private Dictionary<string, object> Values;

		public UnitSettingsMemento(MercalliMediaServiceComponent service, object unit)
		{
			this.Service = service;
			this.Unit = unit;
		}

		public void Distroy()
		{
			this.Values = null;
		}

		public int Initialize()
		{
			this.Values = CDeshaker_GetUnitValues(this.Unit);
			return 0;
		}

		public int Undo()
		{
			Dictionary<string, object> current = CDeshaker_GetUnitValues(this.Unit);
			CDeshaker_SetUnitValues(this.Unit, this.Values);
			this.Values = current;
			this.Service.OnUnitSettingsRestored();
			return 0;
		}

		public int Redo()
		{
			return this.Undo();
		}

		public int EqualTarget(IUndoMementoWrapperClr v)
		{
			return v is UnitSettingsMemento other && other.Unit == this.Unit ? 0 : 1;
		}
	}

	/// <summary>
	/// After an undo or redo of the unit's settings: the intrinsic ids follow at once, everything
	/// else on the next tick.
	/// </summary>
	private void OnUnitSettingsRestored()
	{
		this.CurrentSourceCameraIntrinsicID = this.UnitValue("SourceCameraIntrinsicID", Guid.Empty);
		this.CurrentTargetCameraIntrinsicID = this.UnitValue("TargetCameraIntrinsicID", Guid.Empty);
		this.NeedUpdateProperties = true;
		this.NeedUpdateText = true;
		this.SettingsChangeCount++;
	}

	/// <summary>The camera intrinsic of the source (the camera's optics) on the current unit; null: none.</summary>
	public CameraIntrinsicInfo CurrentSourceCameraIntrinsic
	{
		get
		{
			CameraIntrinsicInfo info = this.UnitValue<CameraIntrinsicInfo>("SourceCameraIntrinsic", null);
			return info == null ? null : info.Clone();
		}
	}

	/// <summary>The camera intrinsic of the target (the output's optics) on the current unit; null: none.</summary>
	public CameraIntrinsicInfo CurrentTargetCameraIntrinsic
	{
		get
		{
			CameraIntrinsicInfo info = this.UnitValue<CameraIntrinsicInfo>("TargetCameraIntrinsic", null);
			return info == null ? null : info.Clone();
		}
	}

	/// <summary>
	/// Opens the engine's camera intrinsic catalogue and lists its ids; the info-to-id map starts
	/// empty and is built on first use.
	/// </summary>
	private unsafe void BuildCameraIntrinsics()
	{
		if (this.mCameraIntrinsicService == null)
			this.mCameraIntrinsicService = CCameraIntrinsicService_Create();
		this.mCameraIntrinsicIDs = CCameraIntrinsicService_GetIDs(this.mCameraIntrinsicService);
		this.mIntrinsicToGuidDict = new Dictionary<CameraIntrinsicInfo, Guid>();
	}

	/// <summary>
	/// Maps the optics of every catalogue entry and of every own camera intrinsic to its id; where
	/// two share the same optics, the catalogue's entry (then the first own one) wins.
	/// </summary>
	private unsafe void BuildIntrinsicToGuidDict()
	{
		this.mIntrinsicToGuidDict.Clear();
		if (this.mCameraIntrinsicService != null && this.mCameraIntrinsicIDs != null)
		{
			foreach (Guid id in this.mCameraIntrinsicIDs)
			{
				CameraIntrinsicInfo info = CCameraIntrinsicService_GetInfo(this.mCameraIntrinsicService, id);
				if (info != null && !this.mIntrinsicToGuidDict.ContainsKey(info))
					this.mIntrinsicToGuidDict.Add(info, id);
			}
		}
		foreach (CameraIntrinsicInfo info in this.LoadOwnCameraIntrinsicInfos())
		{
			if (!CameraIntrinsicInfo.DisabledOrNull(info) && !this.mIntrinsicToGuidDict.ContainsKey(info))
				this.mIntrinsicToGuidDict.Add(info, info.ID);
		}
	}

	/// <summary>
	/// The id of the optics: Guid.Empty for none, the catalogue's or own entry's id for known
	/// optics, CamOptic_Custom for any other.
	/// </summary>
	private Guid IntrinsicID(CameraIntrinsicInfo info)
	{
		if (info == null)
			return Guid.Empty;
		Guid id;
		if (this.GetIntrinsicToGuidDict().TryGetValue(info, out id))
			return id;
		return MercalliParam.CamOptic_Custom;
	}

	/// <summary>The name of a catalogue entry or own camera intrinsic; the id's text for an unknown id.</summary>
	public unsafe string GetCameraIntrinsicName(Guid id)
	{
		string name = this.mCameraIntrinsicService == null ? null : CCameraIntrinsicService_GetName(this.mCameraIntrinsicService, id);
		if (name == null)
		{
			CameraIntrinsicInfo own = this.FindOwnCameraIntrinsicInfo(id);
			name = own != null && !string.IsNullOrEmpty(own.Text) ? own.Text : id.ToString();
		}
		GC.KeepAlive(this);
		return name;
	}

	/// <summary>
	/// The user's own camera intrinsics as last saved; an empty list when none were saved or the
	/// file cannot be read (the failure is logged).
	/// </summary>
	public CameraIntrinsicInfo[] LoadOwnCameraIntrinsicInfos()
	{
		CameraIntrinsicInfo[] infos = new CameraIntrinsicInfo[0];
		try
		{
			if (File.Exists(this.OwnCameraIntrinsicInfosFileName))
			{
				var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
				using (var reader = XmlReader.Create(this.OwnCameraIntrinsicInfosFileName, settings))
					infos = (CameraIntrinsicInfo[]) new XmlSerializer(typeof(CameraIntrinsicInfo[])).Deserialize(reader);
			}
		}
		catch (Exception ex)
		{
			Medulla.VerboseException(ex);
		}
		this.mOwnCameraIntrinsicInfos = infos;
		return infos;
	}

	/// <summary>
	/// Replaces the user's own camera intrinsics; the info-to-id map is built again on next use.
	/// The caller raises OwnCameraIntrinsicInfosChanged.
	/// </summary>
	public void SaveOwnCameraIntrinsicInfos(CameraIntrinsicInfo[] infos)
	{
		try
		{
			Directory.CreateDirectory(Path.GetDirectoryName(this.OwnCameraIntrinsicInfosFileName));
			using (var writer = new StreamWriter(this.OwnCameraIntrinsicInfosFileName))
				new XmlSerializer(typeof(CameraIntrinsicInfo[])).Serialize(writer, infos ?? new CameraIntrinsicInfo[0]);
			this.mOwnCameraIntrinsicInfos = infos;
		}
		catch (Exception ex)
		{
			Medulla.VerboseException(ex);
		}
		if (this.mIntrinsicToGuidDict != null)
			this.mIntrinsicToGuidDict.Clear();
	}

	/// <summary>
	/// The optics of an id: none for Guid.Empty, the side's current optics for CamOptic_Custom,
	/// else the catalogue's or the own entry's.
	/// </summary>
	private unsafe CameraIntrinsicInfo CameraIntrinsicInfoOf(Guid id, CameraIntrinsicInfo current)
	{
		if (id == Guid.Empty)
			return null;
		if (id == MercalliParam.CamOptic_Custom)
			return current;
		CameraIntrinsicInfo info = this.mCameraIntrinsicService == null ? null : CCameraIntrinsicService_GetInfo(this.mCameraIntrinsicService, id);
		return info ?? this.FindOwnCameraIntrinsicInfo(id);
	}

	/// <summary>
	/// Chooses the camera intrinsics by id for the sides whose flag is set, as one undo step with
	/// the texts undoText (with undoParamsText) and undoParamText.
	/// </summary>
	public void SetCurrentCameraIntrinsic(bool setSource, Guid sourceID, bool setTarget, Guid targetID, Guid undoText, Guid undoParamText, string undoParamsText)
	{
		CameraIntrinsicInfo source = setSource ? this.CameraIntrinsicInfoOf(sourceID, this.CurrentSourceCameraIntrinsic) : null;
		CameraIntrinsicInfo target = setTarget ? this.CameraIntrinsicInfoOf(targetID, this.CurrentTargetCameraIntrinsic) : null;
		this.SetCurrentCameraIntrinsic(setSource, source, sourceID, setTarget, target, targetID, undoText, undoParamText, undoParamsText);
	}

	/// <summary>
	/// Sets the camera intrinsics for the sides whose flag is set (null: none); the ids are those of
	/// the matching catalogue or own entries, CamOptic_Custom for other optics.
	/// </summary>
	public void SetCurrentCameraIntrinsic(bool setSource, CameraIntrinsicInfo source, bool setTarget, CameraIntrinsicInfo target, Guid undoText, Guid undoParamText, string undoParamsText)
	{
		Guid sourceID = setSource ? this.IntrinsicID(source) : Guid.Empty;
		Guid targetID = setTarget ? this.IntrinsicID(target) : Guid.Empty;
		this.SetCurrentCameraIntrinsic(setSource, source, sourceID, setTarget, target, targetID, undoText, undoParamText, undoParamsText);
	}

	private void SetCurrentCameraIntrinsic(bool setSource, CameraIntrinsicInfo source, Guid sourceID, bool setTarget, CameraIntrinsicInfo target, Guid targetID, Guid undoText, Guid undoParamText, string undoParamsText)
	{
		if (setSource || setTarget)
			this.ChangeUnitSettings(undoText, undoParamText, undoParamsText,
				() => this.ApplyCameraIntrinsic(setSource, source, sourceID, setTarget, target, targetID));
	}

	/// <summary>
	/// Makes a change of the unit's settings; with an undo service it is one section with the text
	/// undoText (with undoParamsText) and the line undoParamText where it is not empty, undone by
	/// the settings' memento. As in ApplyPreset, a failure is logged and the section discarded.
	/// </summary>
	private void ChangeUnitSettings(Guid undoText, Guid undoParamText, string undoParamsText, Action change)
	{
		if (this.UndoService == null)
		{
			change();
			return;
		}
		try
		{
			this.UndoService.BeginSection(undoParamsText);
			this.UndoService.AddTextCmd(undoText, undoParamsText);
			if (undoParamText != Guid.Empty)
				this.UndoService.AddTextCmd(undoParamText, null);
			this.RecordUnitSettingsUndo();
			change();
			this.UndoService.CommitSection();
		}
		catch (Exception ex)
		{
			Medulla.VerboseException(ex);
			this.UndoService.DiscardSection();
		}
	}

	private void ApplyCameraIntrinsic(bool setSource, CameraIntrinsicInfo source, Guid sourceID, bool setTarget, CameraIntrinsicInfo target, Guid targetID)
	{
		if (setSource)
		{
			this.SetUnitValue("SourceCameraIntrinsic", source == null ? null : source.Clone());
			this.SetUnitValue("SourceCameraIntrinsicID", sourceID);
			this.CurrentSourceCameraIntrinsicID = sourceID;
		}
		if (setTarget)
		{
			this.SetUnitValue("TargetCameraIntrinsic", target == null ? null : target.Clone());
			this.SetUnitValue("TargetCameraIntrinsicID", targetID);
			this.CurrentTargetCameraIntrinsicID = targetID;
		}
	}

	/// <summary>
	/// The limits of the stabilization's corrections: the stand-in engine corrects translations
	/// only, each up to the margin that the view scale leaves on that side of the frame (pixels).
	/// </summary>
	public SuppressionLimitsInfo GetSuppressionLimitsInfo()
	{
		SuppressionLimitsInfo info = new SuppressionLimitsInfo();
		float scale = this.ViewScale > 0.0f ? this.ViewScale : 1.0f;
		info.Scale = scale;
		VideoStreamInfo stream = this.mVideoStreamInfo ?? (this.Media == null ? null : this.Media.VideoStreamInf);
		if (stream != null)
		{
			info.XTranslate = stream.Size.Width * (1.0f - 1.0f / scale) / 2.0f;
			info.YTranslate = stream.Size.Height * (1.0f - 1.0f / scale) / 2.0f;
		}
		return info;
	}

	/// <summary>
	/// The source frame at tc in the given size, as shown with the rolling-shutter gauge; null
	/// without media or when the frame cannot be read.
	/// </summary>
	public Image GetRollingShutterVisualFrame(Size size, TimeCode tc)
	{
		ISuperMedia media = this.Media;
		if (media == null)
			return null;
		ISuperVidFrame frame = media.GetVideoFrame(size, tc, MediaParam.MediaFormat_BGR_UNIT8);
		if (frame == null)
			return null;
		try
		{
			return frame.CreateBitmap(MedullaMedia.DeinterlaceModeType.None);
		}
		finally
		{
			frame.Close();
		}
	}

	/// <summary>Moves the unit's value editors to the media's current time.</summary>
	private unsafe void UpdateValueEditorTime()
	{
		if ((IntPtr) this.mDeshaker == IntPtr.Zero || this.MediaProperty == null)
			return;
		CDeshaker_SetEditTime(this.mDeshaker, this.MediaProperty.MediaTime);
		GC.KeepAlive(this);
	}

	/// <summary>Hands the split-screen mode to the external split-screen settings, if any are linked.</summary>
	private unsafe void UpdateExternalSplitscreenSettings()
	{
		if (this.mExternalSplitscreenSettings == null)
			return;
		Guid mode = this.SplitscreenMode;
		Module1.ValueSetSetData(this.mExternalSplitscreenSettings, ExternalSplitscreenModeKey, MedullaValueType.GUID, new IntPtr(&mode), sizeof(Guid));
	}

	/// <summary>
	/// The media the target view shows: the current media's frames, stabilized by the current
	/// unit when stabilized is true.
	/// </summary>
	private ISuperMedia CreateTargetMedia(bool stabilized)
	{
		return new MercalliTargetMedia(this, stabilized);
	}

	/// <summary>The unit the service works on now (null without a deshaker).</summary>
	internal unsafe object CurrentUnit
	{
		get { return (IntPtr) this.mDeshaker == IntPtr.Zero ? null : CDeshaker_GetUnit(this.mDeshaker); }
	}
	/// <summary>
	/// Analyses the current media into the current unit, over the cut range in ClipRange mode
	/// (the whole file while a cut point is disabled or no media property is linked) and over the
	/// whole file in Process mode. Runs to the end or until AbortAnalyze: the window's events are
	/// handled between frames, so a cancel button reaches it. An aborted analysis leaves the unit
	/// without analysis, so the media still requires one. A frame that cannot be read throws.
	/// </summary>
	public unsafe void PerformAnalysis()
	{
		ISuperMedia media = this.Media;
		if (media == null || (IntPtr) this.mDeshaker == IntPtr.Zero)
			return;
		double start = 0.0;
		double end = -1.0;
		if (this.AnalyzeRangeMode == MercalliAnalyzeRangeMode.ClipRange && this.MediaProperty != null &&
			this.MediaProperty.MediaCutInTimeCode != TimeCode.Disabled &&
			this.MediaProperty.MediaCutOutTimeCode != TimeCode.Disabled)
		{
			start = this.MediaProperty.MediaCutInTimeCode.Time;
			end = this.MediaProperty.MediaCutOutTimeCode.Time;
		}
		this.AbortingAnalyze = false;
		this.AnalyzingProgress = 0.0f;
		this.Analyzing = true;
		CDeshakerV4.AnalysisIterator* analyzer = CDeshaker_CreateAnalysisIterator(this.mDeshaker, CDeshaker_OpenFrameSource(media.Path, start, end));
		try
		{
			int ret;
			while ((ret = analyzer->MoveNext()) == 0)
			{
				this.AnalyzingProgress = analyzer->Progress();
				Application.DoEvents();
				if (this.AbortingAnalyze)
					break;
			}
			if (ret < 0)
				throw new Exception("Could not analyze frame: " + media.Path);
			this.AnalyzingProgress = analyzer->Progress();
		}
		finally
		{
			CDeshaker_ReleaseAnalysisIterator(analyzer);
			this.Analyzing = false;
			this.AbortingAnalyze = false;
			this.InvalidateProperties();
		}
		GC.KeepAlive(this);
	}
}
