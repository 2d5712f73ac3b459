/*
 * The effect value editors of MercalliMediaServiceComponent (the *_Editor properties): one
 * MediaParameterSelectionEditor per effect parameter of the stabilizer's unit, each reading and
 * writing its parameter on the unit the service works on. With UndoEditorsSupported and an undo
 * service, a change is one undo step, labelled by the text the undo service holds for the
 * parameter's id (EffectSettingsControl.SetupUndoLocalizeText registers them).
 */
namespace melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;

using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using System;
using System.Collections.Generic;

using static melveLia.Medulla.SDK.Mercalli.CDeshakerNative;

public partial class MercalliMediaServiceComponent
{
	private readonly List<MediaParameterSelectionEditor> mEffectEditors = new List<MediaParameterSelectionEditor>();

	/// <summary>Creates the effect value editors on the native deshaker (Init).</summary>
	private void CreateEffectEditors()
	{
		this.mVE_VideoSharp = this.NewEffectEditor(EffectParam_VideoSharp);
		this.mVE_StabiScale = this.NewEffectEditor(EffectParam_StabiScale);
		this.mVE_ImageScale = this.NewEffectEditor(EffectParam_ImageScale);
		this.mVE_ImageTranslate = this.NewEffectEditor(EffectParam_ImageTranslate);
		this.mVE_ImageRotation = this.NewEffectEditor(EffectParam_ImageRotation);
		this.mVE_ImageContrast = this.NewEffectEditor(EffectParam_ImageContrast);
		this.mVE_ImageBrightness = this.NewEffectEditor(EffectParam_ImageBrightness);
		this.mVE_ImageSaturation = this.NewEffectEditor(EffectParam_ImageSaturation);
		this.mVE_ImageExposure = this.NewEffectEditor(EffectParam_ImageExposure);
		this.mVE_ImageTemperatureV1 = this.NewEffectEditor(EffectParam_ImageTemperatureV1);
		this.mVE_ImageWhitePoint = this.NewEffectEditor(EffectParam_ImageWhitePoint);
		this.mVE_ImageShadowTone = this.NewEffectEditor(EffectParam_ImageShadowTone);
		this.mVE_ImageMiddleTone = this.NewEffectEditor(EffectParam_ImageMiddleTone);
		this.mVE_ImageLightTone = this.NewEffectEditor(EffectParam_ImageLightTone);
		this.mVE_ImageTintColor = this.NewEffectEditor(EffectParam_ImageTintColor);
		this.mVE_ImageMasterShadow = this.NewEffectEditor(EffectParam_ImageMasterShadow);
		this.mVE_ImageMasterDark = this.NewEffectEditor(EffectParam_ImageMasterDark);
		this.mVE_ImageMasterLight = this.NewEffectEditor(EffectParam_ImageMasterLight);
		this.mVE_ImageMasterHighlight = this.NewEffectEditor(EffectParam_ImageMasterHighlight);
		this.mVE_ImageColorShift = this.NewEffectEditor(EffectParam_ImageColorShift);
		this.mVE_ImageSaturationComp = this.NewEffectEditor(EffectParam_ImageSaturationComp);
		this.mVE_ImageContrastComp = this.NewEffectEditor(EffectParam_ImageContrastComp);
		this.mVE_ImageExposureComp = this.NewEffectEditor(EffectParam_ImageExposureComp);
		this.mVE_ImageVigneteCenter = this.NewEffectEditor(EffectParam_ImageVigneteCenter);
		this.mVE_ImageVigneteAngle = this.NewEffectEditor(EffectParam_ImageVigneteAngle);
		this.mVE_ImageVigneteShapness = this.NewEffectEditor(EffectParam_ImageVigneteShapness);
		this.mVE_ImageVignetePar = this.NewEffectEditor(EffectParam_ImageVignetePar);
		this.mVE_ImageBorderFillMode = this.NewEffectEditor(EffectParam_ImageBorderFillMode);
		this.mVE_SpotlightColor = this.NewEffectEditor(EffectParam_SpotlightColor);
		this.mVE_SpotlightDiffusion = this.NewEffectEditor(EffectParam_SpotlightDiffusion);
		this.mVE_SpotlightSize = this.NewEffectEditor(EffectParam_SpotlightSize);
		this.mVE_SpotlightPar = this.NewEffectEditor(EffectParam_SpotlightPar);
		this.mVE_SpotlightCenter = this.NewEffectEditor(EffectParam_SpotlightCenter);
		this.mVE_SpotlightTintShadows = this.NewEffectEditor(EffectParam_SpotlightTintShadows);
		this.mVE_SpotlightTintMiddles = this.NewEffectEditor(EffectParam_SpotlightTintMiddles);
		this.mVE_SpotlightTintLights = this.NewEffectEditor(EffectParam_SpotlightTintLights);
		this.mVE_SpotlightDarkening = this.NewEffectEditor(EffectParam_SpotlightDarkening);
		this.mVE_EnhancerContrast = this.NewEffectEditor(EffectParam_EnhancerContrast);
		this.mVE_EnhancerBrightness = this.NewEffectEditor(EffectParam_EnhancerBrightness);
	}

	private MediaParameterSelectionEditor NewEffectEditor(Guid id)
	{
		var editor = new EffectValueEditor(this, id);
		this.mEffectEditors.Add(editor);
		return editor;
	}

	/// <summary>Releases the effect value editors (Cleanup).</summary>
	private void ReleaseEffectEditors()
	{
		foreach (MediaParameterSelectionEditor editor in this.mEffectEditors)
			editor.Dispose();
		this.mEffectEditors.Clear();
	}

	/// <summary>
	/// The value editor of one effect parameter: the engine's editor of the parameter on the
	/// deshaker's unit, whose changes are recorded for undo.
	/// </summary>
	private sealed class EffectValueEditor : MediaParameterSelectionEditor
	{
		private readonly MercalliMediaServiceComponent Service;

		public unsafe EffectValueEditor(MercalliMediaServiceComponent service, Guid id)
			: base(id)
		{
			this.Service = service;
			IValueEditor* editor = CDeshaker_CreateEffectEditor(service.mDeshaker, id);
			this.SetObject(new IntPtr(editor));
			Module1.ReleaseNativeObject(editor);
		}

		/// <summary>
		/// As in ApplyPreset: with an undo service the change is one section, discarded (and
		/// logged) when it fails.
		/// </summary>
		public override void SetData(Guid dataType, IntPtr data, int size)
		{
			MedullaUndoServiceComponentClr undo = this.Service.UndoEditorsSupported ? this.Service.UndoService : null;
			if (undo == null)
			{
				base.SetData(dataType, data, size);
				return;
			}
			try
			{
				undo.BeginSection(null);
				undo.AddTextCmd(this.ID, null);
				undo.AddMementoWrapper(new EffectValueMemento(this.Service.CurrentUnit, this.ID));
				base.SetData(dataType, data, size);
				undo.CommitSection();
			}
			catch (Exception ex)
			{
				Medulla.VerboseException(ex);
				undo.DiscardSection();
			}
		}
	}

	/// <summary>
	/// Undo memento of an effect value of a unit: it holds the other value and swaps it with the
	/// unit's on every undo and redo.
	/// </summary>
	private sealed class EffectValueMemento : IUndoMementoWrapperClr
	{
		private readonly object Unit;
		private readonly Guid ID;
		private Guid Type;
		private byte[] Data;

		public EffectValueMemento(object unit, Guid id)
		{
			this.Unit = unit;
			this.ID = id;
		}

		public void Distroy()
		{
			this.Data = null;
		}

		public int Initialize()
		{
			this.Data = CDeshaker_GetEffectValue(this.Unit, this.ID, out this.Type);
			return 0;
		}

		public int Undo()
		{
			byte[] current = CDeshaker_GetEffectValue(this.Unit, this.ID, out Guid type);
			CDeshaker_SetEffectValue(this.Unit, this.ID, this.Type, this.Data);
			this.Data = current;
			this.Type = type;
			return 0;
		}

		public int Redo()
		{
			return this.Undo();
		}

		public int EqualTarget(IUndoMementoWrapperClr v)
		{
			return v is EffectValueMemento other && other.Unit == this.Unit && other.ID == this.ID ? 0 : 1;
		}
	}
}
