/*
 * Handles the main form's ribbon, context-menu, service and frame-view events for a
 * media-processing application. Ribbon clicks pass requests to the media, transcode and frame-view
 * components, and service notifications refresh control state, the window title or the frame-view
 * overlay. Many handlers share the same guards: the Initialized flag, DesignMode and Disposing
 * checks, and DisableNotifyCount, which FrameView_DisplayScaleChanged raises around its own slider
 * write. Transcode begin and end events move DisableUpdateTimerCount, and several handlers set
 * Need_UpdateFrameViewOverlay instead of redrawing directly. The new, load, save and close project
 * handlers clear or fill the source bin, the undo history and the mercalli project service in a
 * fixed order. The snapshot and print handlers both use GetMSPaintFrameOverlayMetas to build the
 * text drawn with the frame image.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MedullaClr.MediaClr.FormControls;
using melveLia.pProject;
using melveLia.MercalliUI;
using Process = System.Diagnostics.Process;
using MercalliColor = System.Drawing.Color;

namespace ProdrenalinApplication
{
	public partial class FormProdrenalin : KryptonForm
	{
		/////////////////////////////////////////////////////////////////////////
		#region - Event Handlers -
		private void EnhancerStrongRibbonGroupButton_Click(object sender, EventArgs e)
		{
			Medulla.VerboseEvent("enhancerStrongRibbonGroupButton_Click");
			// After Intensive mode is set, the enhancer controls are re-read from state so the
			// ribbon matches the mode just chosen.
			mercalliMediaService.SetColorEnhancer(ColorEnhancerMode.Intensive);
			UpdateEnhancerControlState();
		}

		private void EnhancerDisableRibbonGroupButton_Click(object sender, EventArgs e)
		{
			Medulla.VerboseEvent("enhancerDisableRibbonGroupButton_Click");
			mercalliMediaService.SetColorEnhancer(ColorEnhancerMode.Disabled);
		}	

		private void SnapShotRibbonGroupButton_Click(object sender, EventArgs e)
		{
			Medulla.VerboseEvent("snapShotRibbonGroupButton_Click");
			// Playback is stopped first so that playback does not advance the current frame while
			// it is being saved.
			mediaPlayback.Stop();
			
			frameView.SaveCurrentFrame();
		}

		private void AnalyseAllRibbonGroupButton_Click(object sender, EventArgs e)
		{
			Medulla.VerboseEvent("analyseAllRibbonGroupButton_Click");
			mediaPlayback.Stop();

			// The analyse service is given the whole source bin's clip list, not only the caret
			// clip. PerformUpdateCaretMedia runs after Start returns.
			mediaAnalyseTranscodeService.SourceClips = sourceMediaBin.BinClips;
			mediaAnalyseTranscodeService.Start();
			sourceMediaBin.PerformUpdateCaretMedia();
		}

		private void CameraRibbonGroup_DialogBoxLauncherClick(object sender, EventArgs e)
		{
			Medulla.VerboseEvent("cameraRibbonGroup_DialogBoxLauncherClick");
			PerformCameraIntrinsicProperties();
		}	

		private void InstantMagnifierRibbonGroupButton_Click(object sender, EventArgs e)
		{
			Medulla.VerboseEvent("instantMagnifierRibbonGroupButton_Click");
			
			// The magnifier follows the button's checked state, so each click toggles it on or
			// off.
			frameView.InstantMagnifierEnabled = InstantMagnifierRibbonGroupButton.Checked;
		}

		private void SuperLoupeRibbonGroupButton_Click(object sender, EventArgs e)
		{
			Medulla.VerboseEvent("superLoupeRibbonGroupButton_Click");
			
			// The same checked state is read again by GetMSPaintFrameOverlayMetas and by the
			// snapshot text to decide which zoom is recorded.
			mercalliMediaService.SetSuperLoupeEnabled(superLoupeRibbonGroupButton.Checked);
		}

		private void NormalDisplayTypeContextMenuRadioButton_Click(object sender, EventArgs e)
		{
			// Clicks that arrive before initialization, or while DisableNotifyCount is above zero,
			// are dropped. The three display-type handlers below use the same guard.
			if (Initialized && DisableNotifyCount == 0)
			{
				frameView.FrameView.DisplayType = Guid.Empty;
			}
		}

		private void AnaglyphDisplayTypeContextMenuRadioButton_Click(object sender, EventArgs e)
		{
			if (Initialized && DisableNotifyCount == 0)
			{
				frameView.FrameView.DisplayType = MediaParam.MediaDisplayType_AnaglpyhRC;
			}
		}

		private void LeftEyeDisplayTypeContextMenuRadioButton_Click(object sender, EventArgs e)
		{
			if (Initialized && DisableNotifyCount == 0)
			{
				frameView.FrameView.DisplayType = MediaParam.MediaDisplayType_OnlyLeftEye;
			}
		}

		private void RightEyeDisplayTypeContextMenuRadioButton_Click(object sender, EventArgs e)
		{
			if (Initialized && DisableNotifyCount == 0)
			{
				frameView.FrameView.DisplayType = MediaParam.MediaDisplayType_OnlyRightEye;
			}
		}

		private void PrintDialogContextMenuItem_Click(object sender, EventArgs e)
		{
			mediaPrint.ShowPrintDialog();
		}

		private void PrintPreviewContextMenuItem_Click(object sender, EventArgs e)
		{
			mediaPrint.ShowPreviewDialog();
		}

		private void MediaTranscodeService_CreateClipTranscoder(object sender, MediaTranscodeServiceComponent.CreateClipTranscoderEventArgs e)
		{
			// The mercalli unit found for this source clip is used both for the export identity
			// update and for the new transcoder, so each clip is transcoded with its own unit.
			Object mercalliUnit = mercalliProjectService.MercalliUnitFor(e.SourceClip);
			mercalliMediaService.UpdateExportClipIdentity(e.SourceClip, mercalliUnit);
			
			// The split-screen decoration images are passed with an as-cast, so an image that is
			// not a Bitmap arrives in the config as null.
			e.Config.SetSplitscreenDecoImages(mercalliMediaService.SourceDecoImage as Bitmap, mercalliMediaService.TargetDecoImage as Bitmap);			
			
			e.Transcoder = new MercalliClipTranscoder(e.Config, mercalliUnit);

			// An analyse pre-action is attached only when the project service reports that this
			// clip still needs analysis for the current AnalyzeRangeMode. Otherwise e.PreAction
			// keeps whatever the event already held.
			if (mercalliProjectService.AnalysisRequired(e.SourceClip, mercalliMediaService.AnalyzeRangeMode))
			{
				e.PreAction = new MercalliClipTranscoderAnalyzeAction(e.SourceClip, e.TargetClip, mercalliUnit, mercalliMediaService.AnalyzeRangeMode);
			}
		}
		
		private void MediaTranscodeService_FinishedClipTranscoder(object sender, MediaTranscodeServiceComponent.FinishedClipTranscoderEventArgs e)
		{
			// When a clip finishes, its export identity is refreshed with the same unit lookup
			// used at creation, and the overlay is flagged for an update.
			Object mercalliUnit = mercalliProjectService.MercalliUnitFor(e.SourceClip);
			mercalliMediaService.UpdateExportClipIdentity(e.SourceClip, mercalliUnit);

			Need_UpdateFrameViewOverlay = true;
		}

		private void MediaTranscodeService_BeginTranscoding(object sender, EventArgs e)
		{
			Medulla.VerboseEvent("mediaTranscodeService_BeginTranscoding");

			// This counter is raised here and lowered in the end-transcoding handlers. While it is
			// above its earlier value, the update timer stays disabled. The overlay control is
			// also closed for the length of the transcode.
			DisableUpdateTimerCount++;

			CloseFrameViewOverlayControl();
		}
		private void MediaTranscodeService_EndTranscoding(object sender, EventArgs e)
		{
			Medulla.VerboseEvent("mediaTranscodeService_EndTranscoding");
			
			DisableUpdateTimerCount--;
			
			mercalliMediaService.Refresh();
			Need_UpdateFrameViewOverlay = true;
		}
		private void MediaAnalyseTranscodeService_EndTranscoding(object sender, EventArgs e)
		{
			Medulla.VerboseEvent("mediaAnalyseTranscodeService_EndTranscoding");
			
			// Lowers the same DisableUpdateTimerCount as the main transcode service's end handler,
			// then refreshes the media service and flags the overlay.
			DisableUpdateTimerCount--;
			
			mercalliMediaService.Refresh();
			Need_UpdateFrameViewOverlay = true;
		}
		private void MediaTranscodeProgress_CreateProgressForm(object sender, MediaTranscodeProgressComponent.CreateProgressFormEventArgs e)
		{
			// A new FormTranscode is created each time the progress component asks for one.
			FormTranscode formTranscode = new FormTranscode();

			e.ProgressForm = formTranscode;
		}
		
		private void mediaTranscodeService_SplitscreenChanged(object sender, EventArgs e)
		{
			// Before Initialized is set, the media service does not receive the split mode.
			// ProjectManager_AfterNewProject sets SplitscreenMode explicitly later.
			if (Initialized)
			{
				mercalliMediaService.SetSplitscreenMode( mediaTranscodeService.SplitscreenMode );
			}
		}

		private void MediaProperty_PlayingChanged(object sender, EventArgs e)
		{
			if (Initialized)
			{
				// While playing, the overlay control is closed. When playback stops,
				// UpdateFrameViewOverlay is called right away rather than through
				// Need_UpdateFrameViewOverlay. The viewer label is updated in both cases.
				if (mediaProperty.Playing)
				{
					CloseFrameViewOverlayControl();
				}
				else
				{
					UpdateFrameViewOverlay();
				}

				UpdateViewerLabel();
			}
		}

		private void MediaProperty_MediaRangeChanged(object sender, EventArgs e)
		{
			if (Initialized && !DesignMode && !Disposing)
			{
				projectManager.TouchCurrentProject();
			}
		}

		private void MediaBinSource_BinClipsChanged(object sender, EventArgs e)
		{
			if (Initialized && !DesignMode && !Disposing)
			{
				Need_UpdateFrameViewOverlay = true;
			}
		}

		private void MediaBinSource_TouchCountChanged(object sender, EventArgs e)
		{
			if (Initialized && !DesignMode && !Disposing)
			{
				projectManager.TouchCurrentProject();
			}
		}
		
		private void SourceMediaBinTools_EditProperties(object sender, MediaBinListViewControl.ItemEventArgs e)
		{
			PerformSourceClipProperties(e.Clips);
		}
		
		private void SourceMediaBin_ClipPropertyChanged(object sender, MediaClipEventArgs e)
		{
			// Only a change to the Properties property affects the 3D controls; all other clip
			// property changes are ignored here.
			if (e.PropertyName == MediaBinComponent.ClipProperty_Properties)
			{
				Update3DControlState();
			}
		}

		private void MediaService_WaitingChanged(object sender, EventArgs e)
		{
			// A WaitCursorSpan is held in MediaServiceWaitObject for as long as the service is
			// waiting, and disposed when it stops. The null checks stop repeated Waiting=true
			// events from stacking spans, and make Waiting=false with no span a no-op.
			if (!mediaService.Waiting)
			{
				if (MediaServiceWaitObject != null)
				{
					MediaServiceWaitObject.Dispose();
					MediaServiceWaitObject = null;
				}
			}
			else if (MediaServiceWaitObject == null)
			{
				MediaServiceWaitObject = new WaitCursorSpan();
			}
		}

		private void ProjectManager_CurrentProjectModifiedChanged(object sender, EventArgs e)
		{
			if (Initialized)
			{
				UpdateAppWindowTitle();
			}
		}

		private void ProjectManager_AligibleChanged(object sender, EventArgs e)
		{
			if (Initialized)
			{
				UpdateAppWindowTitle();
				UpdatePrintMenuState();
			}
		}

		private void ProjectManager_AligibleStatus(object sender, ProjectManagerComponent.AligibleStatusEventArgs e)
		{
			// A null bin list counts the same as an empty one.
			bool isBinClips = sourceMediaBin.BinClips != null && sourceMediaBin.BinClips.Count > 0;

			// These checks can only turn flags off. A false flag stays false, and a true flag
			// stays true only when the bin has clips. For example, SaveProjectAligible=true with
			// an empty bin becomes false.
			if (e.NewProjectAligible)
			{
				e.NewProjectAligible = isBinClips;
			}
			if (e.CloseProjectAligible)
			{
				e.CloseProjectAligible = isBinClips;
			}
			if (e.SaveProjectAligible)
			{
				e.SaveProjectAligible = isBinClips;
			}
			if (e.SaveProjectAsAligible)
			{
				e.SaveProjectAsAligible = isBinClips;
			}
		}

		private void ProjectManager_AfterNewProject()
		{
			// This runs as the last step of both ActionNewProject and ActionLoadProject. It resets
			// split screen to target-only, selects the Start tab and refreshes the media service
			// before the chart is set.
			mediaTranscodeService.SplitscreenMode = MediaParam.MediaSplitscreenValue_OnlyTarget;

			SelectRibbonStartTab();

			mercalliMediaService.Refresh();
			
			//Let's set the default chart type.
			pathologyChart.Chart = PathologyChartType.InterestImage;
			pathologyChart.Focus();
		}

		private void ProjectManager_ActionNewProject(object sender, ProjectManagerComponent.InteractiveEventArgs e)
		{
			// Order: reset the timeline zoom, clear the bin, clear undo history, clear the project
			// service, then turn trimming on and run the shared after-project steps.
			ResetTimelineZoom();
			
			sourceMediaBin.ClearBin(); 
			medullaUndoService.Clear();
			
			mercalliProjectService.Clear();

			mediaProperty.Trimming = true;
			ProjectManager_AfterNewProject();
		}

		private void ProjectManager_InnerInteractiveActionChanged(object sender, EventArgs e)
		{
			// While the project manager runs an inner interactive action, the media service's
			// notifications are switched off. When the action ends, they are switched on again
			// with EnableNotifingAndSync(true).
			if (projectManager.InnerInteractiveAction)
			{
				mercalliMediaService.DisableNotifing();
			}
			else
			{
				mercalliMediaService.EnableNotifingAndSync(true);
			}
		}

		private void ProjectManager_ActionLoadProject(object sender, ProjectManagerComponent.InteractiveEventArgs e)
		{
			try
			{
				using (WaitCursorSpan waitCursor = new WaitCursorSpan())
				{
					// Whether the bin already had clips decides how the load behaves. Singleton
					// settings are deserialized, and the loaded caret clip is applied, only into
					// an empty bin. Loading into a non-empty bin adds clips without overwriting
					// those settings.
					bool existingBinClips = sourceMediaBin.BinClips.Count > 0;

					using MedullaSerialization serialization = MedullaSerialization.LoadBinaryFile(e.FileName);
					ImportMediaClipCollectionInfo importClipCollectionInfo = new ImportMediaClipCollectionInfo();

					// Undo history is cleared before deserializing, and the file's own history is
					// loaded at the end of the try block.
					medullaUndoService.Clear();
					if (!existingBinClips)
					{
						MediaSingletonComponent.Singleton.Deserialize(serialization);
						importClipCollectionInfo.SetCaretClip = true;
					}

					try
					{
						// Bin notifications stay off while clips are added. The finally block
						// turns them back on and calls RaiseEventsAfterDeserializeClips, even if
						// deserializing or the dialog throws.
						sourceMediaBin.DisableNotify();

						sourceMediaBin.DeserializeBinClips(serialization, importClipCollectionInfo);
						// If no caret clip was set, the first bin clip becomes the caret clip.
						// This applies, for example, when loading into a non-empty bin where
						// SetCaretClip stays false.
						if (sourceMediaBin.BinClips.Count > 0 && sourceMediaBin.CaretClip == null)
						{
							sourceMediaBin.CaretClip = sourceMediaBin.BinClips[0];
						}
						// The clip infos collected while deserializing the bin are passed to the
						// media service, so its per-clip data is matched to the clips just added.
						mercalliMediaService.DeserializeMediaBinClips(serialization, importClipCollectionInfo.ClipInfos);

						// The wait cursor ends here, before FormCorrectMediaPath may show a dialog
						// that asks for user input.
						waitCursor.Dispose();

						FormCorrectMediaPath.ShowDialogIfRequired(sourceMediaBin, mediaService);

						medullaUndoService.LoadProjectHistory(e.FileName);
					}
					finally
					{
						sourceMediaBin.EnableNotify();
						sourceMediaBin.RaiseEventsAfterDeserializeClips();
					}

					ProjectManager_AfterNewProject();
				}
			}
			catch (Exception ex)
			{
				// Exceptions are logged and then rethrown with throw;, which keeps the original
				// stack trace and lets the caller see the failure.
				Medulla.DebugException(ex);
				throw;
			}
		}
		private void ProjectManager_ActionSaveProject(object sender, ProjectManagerComponent.InteractiveEventArgs e)
		{
			try
			{
				using (new WaitCursorSpan())
				{
					using MedullaSerialization serialization = MedullaSerialization.CreateBinaryWriter();

					// The write order is singleton, bin clips, then media service clip data. It
					// matches the read order in ProjectManager_ActionLoadProject, and
					// CommitFinished comes before SaveFile.
					MediaSingletonComponent.Singleton.Serialize(serialization);
					sourceMediaBin.SerializeBinClips(serialization);
					mercalliMediaService.SerializeMediaBinClips(serialization);

					serialization.CommitFinished();
					serialization.SaveFile(e.FileName);

					medullaUndoService.SaveProjectHistory(e.FileName);

				    Medulla.SavePersistentEnvarc();
				}
			}
			catch (Exception ex)
			{
				Medulla.DebugException(ex);
				throw;
			}
		}

		private void ProjectManager_ActionCloseProject(object sender, ProjectManagerComponent.InteractiveEventArgs e)
		{
			medullaUndoService.Clear();
			mercalliProjectService.Clear();
		}

		private void Document_Click(object sender, EventArgs e)
		{
			// The sender is cast to KryptonRibbonRecentDoc and its Text is used as the file name.
			// Any other sender type throws InvalidCastException.
			KryptonRibbonRecentDoc document = (KryptonRibbonRecentDoc) sender;
			projectManager.InteractiveLoadProjectFile(document.Text, true);
		}

		private void MercalliMediaService_WaitingChanged(object sender, EventArgs e)
		{
			// Uses the same pattern as MediaService_WaitingChanged, but with its own field, so the
			// two services' wait cursors are held and released independently.
			if (!mercalliMediaService.Waiting)
			{
				if (MercalliMediaServiceWaitObject != null)
				{
					MercalliMediaServiceWaitObject.Dispose();
					MercalliMediaServiceWaitObject = null;
				}
			}
			else if (MercalliMediaServiceWaitObject == null)
			{
				MercalliMediaServiceWaitObject = new WaitCursorSpan();
			}
		}

		private void MercalliMediaService_ProcessingEnabledChanged(object sender, EventArgs e)
		{
			if (!DesignMode && !Disposing)
			{
				UpdateViewModeControlState();
				UpdateEnhancerControlState();
			}
		}

		private void MercalliMediaService_ProcessingRenderEnabledChanged(object sender, EventArgs e)
		{
			if (!DesignMode && !Disposing)
			{
				UpdateViewModeControlState();
			}
		}

		private void MercalliMediaService_AnalyzingChanged(object sender, EventArgs e)
		{
			if (!DesignMode && !Disposing)
			{
				Need_UpdateFrameViewOverlay = true;
				UpdateAppWindowTitle();
			}
		}

		private void MercalliMediaService_AnalyzingProgressChanged(object sender, EventArgs e)
		{
			if (!DesignMode && !Disposing)
			{
				UpdateAppWindowTitle();
			}
		}		

		private void MercalliMediaService_AnalysisRequiredChanged(object sender, EventArgs e)
		{
			if (!DesignMode && !Disposing)
			{
				UpdateMercalliState();
				Need_UpdateFrameViewOverlay = true;
			}
		}

		private void MercalliMediaService_MediaChanged(object sender, EventArgs e)
		{
			if (!DesignMode && !Disposing && Initialized)
			{
				UpdateViewerLabel();
				Update3DControlState();
			}
		}

		private void MercalliMediaService_ColorEnhancerEnabledChanged(object sender, EventArgs e)
		{
			if (!DesignMode && !Disposing && Initialized)
			{
				UpdateEnhancerControlState();
			}
		}

		private void MercalliMediaService_SuperLoupeEnabledChanged(object sender, EventArgs e)
		{
			if(!DesignMode && !Disposing && Initialized)
			{
			    SuperLoupeControlState();
			}
		}

		private void ToolStripZoomSlider_ValueChanged(object sender, EventArgs e)
		{
			if (Initialized && !DesignMode && DisableNotifyCount == 0)
			{
				UpdateViewZoom();
			}
		}

		private void PresetService_UpdatePresetData(object sender, PresetValueTreeService.PresetDataEventArgs e)
		{
			// Because && binds tighter than ||, the request is cancelled when processing is
			// disabled, or when DataType is neither Guid.Empty nor the effect preset type.
			if (!mercalliMediaService.ProcessingEnabled || e.DataType != Guid.Empty && e.DataType != Medulla.ValueTreeDataType_EffectPreset)
			{
				e.Cancel = true;
				return;
			}

			e.Preset = mercalliMediaService.CreatePreset(e.Filter);
			// On success, DataType is set to the effect preset type, so a request that arrived as
			// Guid.Empty leaves tagged.
			e.DataType = Medulla.ValueTreeDataType_EffectPreset;
		}

		private void PresetService_ApplyPresetData(object sender, PresetValueTreeService.PresetDataEventArgs e)
		{
			// Presets of any other data type are left untouched here and are not cancelled.
			if (e.DataType == Medulla.ValueTreeDataType_EffectPreset)
			{
				if (!mercalliMediaService.ProcessingEnabled)
				{
					e.Cancel = true;
					return;
				}

				mercalliMediaService.ApplyPreset(e.Preset, e.Name);
			}
		}
		
		private void PresetService_AligibleStatus(object sender, PresetValueTreeService.AligibleStatusEventArgs e)
		{
			// By default, update is off and apply follows ProcessingEnabled. Effect presets also
			// allow update while processing is enabled, and clip values turn both off.
			e.UpdatePresetAligible = false;
			e.ApplyPresetAligible = mercalliMediaService.ProcessingEnabled;

			if (e.DataType == Medulla.ValueTreeDataType_EffectPreset)
			{
				e.UpdatePresetAligible = mercalliMediaService.ProcessingEnabled;
			}
			else if (e.DataType == MediaParam.MediaObjectValue_Clip)
			{
				e.UpdatePresetAligible = false;
				e.ApplyPresetAligible = false;
			}
		}

		private void PresetService_GetUpdatePresetFilter(object sender, PresetValueTreeService.PresetDataEventArgs e)
		{
			PerformPresetFilter(e);
		}

		private void FrameView_DisplayScaleChanged(object sender, EventArgs e)
		{
			if (Initialized && !DesignMode && DisableNotifyCount == 0)
			{
				// The counter is raised around the slider write so that
				// ToolStripZoomSlider_ValueChanged skips UpdateViewZoom. This stops the scale and
				// the slider from feeding back into each other.
				DisableNotifyCount++;
				toolStripZoomSlider.Value = (decimal)frameView.DisplayScale;
				DisableNotifyCount--;
			}
		}

		private MSPaintFrameOverlay.MetaData GetMSPaintFrameOverlayMetas()
		{
			MSPaintFrameOverlay.MetaData metas = new MSPaintFrameOverlay.MetaData();

			// A caret clip is required here; with none, reading clip.FileName throws.
			MediaClip clip = sourceMediaBin.CaretClip;
			
			metas.FileName = clip.FileName;
			
			metas.TC = mediaProperty.MediaTimeCode;
			// CaptureDate is set only when file info exists and its capture time is neither
			// disabled nor invalid; otherwise it keeps its default.
			if (clip.MediaFileInf != null)
			{
				if (!MedullaDateTime.IsDisabledOrInvalid(clip.MediaFileInf.CaptureDateTime))
				{
					metas.CaptureDate = clip.MediaFileInf.CaptureDateTime;
					// MedullaDateTime.AddSeconds moves the field's ticks in place, so CaptureDate
					// becomes the capture time of the current frame.
					metas.CaptureDate.AddSeconds(metas.TC.Time);
				}
			}
			
			// The display scale is recorded only in SuperLoupe mode; otherwise the zoom is 1.0.
			// For example, a scale of 2.5 with SuperLoupe on yields "Zoom:250%" in the snapshot
			// text.
			if (superLoupeRibbonGroupButton.Checked)
			{
				metas.Zoom = frameView.DisplayScale;
			}
			else
			{
				metas.Zoom = 1.0f;
			}

			return metas;
		}

		private void FrameView_SaveImageHandler(object sender, MSSaveImage.ImageEventArgs e)
		{
			switch (e.Cmd)
			{
			// The GetImageSize command needs no action from this handler.
			case MSSaveImage.MsgCmd.GetImageSize:
				break;
			
			case MSSaveImage.MsgCmd.Save:
				MSPaintFrameOverlay.MetaData metas = GetMSPaintFrameOverlayMetas();
				
				// Without SuperLoupe, the first placeholder is empty, so the text begins with a
				// space, followed by "TC:" and "Zoom:100%".
				string snapshotInfo = string.Format(
					"{0} TC:{1} Zoom:{2}%",
					superLoupeRibbonGroupButton.Checked ? "SuperLoupe" : "",
					MedullaMedia.SmpteTimeCodeTextFrom(metas.TC, MediaSingletonComponent.Singleton.TimeCodeFormat),
					Math.Round(metas.Zoom*100.0f));
				
				// The snapshot is recorded in a new undo branch. One text command is added in a
				// section, with RecordEmptySection set. The image is saved, the media history is
				// saved for the image file name, and then the branch is merged.
				using (MedullaUndoServiceComponentClr.Branch branch = medullaUndoService.NewBranch())
				{
					medullaUndoService.BeginSection("Image Snapshot");
					medullaUndoService.RecordEmptySection = true;
					
					medullaUndoService.AddTextCmd(MediaParam.UndoText_ImageSnapshot, snapshotInfo);
					medullaUndoService.CommitSection();
					
					MSSaveImage.SaveJpgImage(e);

					string mediaHistoryFileName = medullaUndoService.SaveMediaHistory(e.FileName);
					branch.Merge();

					// A PDF of the history is written only when the undo service can save one and
					// the PDF logging setting is on.
					if (medullaUndoService.PdfSaveable && MediaSingletonComponent.Singleton.SaveLogginPDF)
					{
						medullaUndoService.SavePDF(mediaHistoryFileName);
					}
				}

				// The saved image is opened with Process.Start before the status is set to
				// Finished.
				Process.Start(e.FileName);
				e.Status = MSSaveImage.StatusCode.Finished;
				
				break;
			}
		}

		private void FrameView_ExtraDragOver(object sender, FrameViewControl.DragValueEventArgs e)
		{
			DragValueSetData data = e.Data;

			// A drag is accepted only while processing is enabled and only when the first data
			// type is an effect preset; entries after the first are not checked.
			if (!mercalliMediaService.ProcessingEnabled || data == null || data.Types.Length == 0 || data.Types[0] != Medulla.ValueTreeDataType_EffectPreset)
			{
				e.Effect = DragDropEffects.None;
			}
			else
			{
				e.Effect = DragDropEffects.Copy;
			}
		}

		private void FrameView_ExtraDragDrop(object sender, FrameViewControl.DragValueEventArgs e)
		{
			DragValueSetData data = e.Data;

			if (!mercalliMediaService.ProcessingEnabled || data == null || data.Types.Length == 0 || data.Types[0] != Medulla.ValueTreeDataType_EffectPreset)
			{
				e.Effect = DragDropEffects.None;
			}
			else
			{
				// Uses the same test as ExtraDragOver. On success the clipboard preset is applied,
				// and e.Effect is left as the event supplied it.
				mercalliMediaService.ApplyPreset(data.CreateClipboardData());
			}
		}

		private void FrameView_PropertyChanged(object sender, FrameViewControl.PropertyEventArgs e)
		{
			if (Initialized && !DesignMode && DisableNotifyCount == 0)
			{
				// Property names are matched as exact strings, so a renamed property on the frame
				// view would fall through silently.
				if (e.Name == "DisplayType")
				{
					UpdateDisplayType();
					Update3DControlState();
				}
				else if (e.Name == "ZeroParallaxDepth")
				{
					UpdateZeroParallax();
					Update3DControlState();
				}
				else if (e.Name == "ShowSphereOverlayGrid")
				{
					UpdateViewModeControlState();
				}
				else if (e.Name == "MaximumPlaybackRenderScale")
				{
					UpdateViewerLabel();
				}
				else if (e.Name == "MaximumPauseRenderScale")
				{
					UpdateViewerLabel();
				}
			}
		}
		
		private void TargetMediaBinTools_EditProperties(object sender, MediaBinListViewControl.ItemEventArgs e)
		{
			PerformTargetClipProperties(e.Clips);
		}

		private void TargetMediaBinTools_OpenFolder(object sender, MediaBinListViewControl.ItemEventArgs e)
		{
			ribbonMediaTranscodeUIGrear.ShowExportedMediaWindow();
		}

		private void MediaPrint_PrintPage(object sender, MediaPrintComponent.PrintingEventArgs e)
		{
			// The frame bitmap is disposed when the using block ends, after it has been printed.
			using (Image bgImage = frameView.GetCurrentSaveableBitmap())
			{
				MSPaintFrameOverlay.MetaData metas = GetMSPaintFrameOverlayMetas();
				MSPaintFrameOverlay.Style style = MSPaintFrameOverlay.Style.Defaults;
				
				Rectangle r = e.Printing.PrintLayout.GetBgImageRectangle(bgImage);
				
				style.BackColor = MercalliColor.White;
				style.ForeColor = MercalliColor.Black;
				style.VrtTextAlign = StringAlignment.Near;
				
				// Moving Y to Bottom places the rectangle just below the image while keeping its
				// height. For example, Y=100 with Height=400 becomes Y=500, and the metas are
				// drawn under the picture.
				r.Y = r.Bottom;
				e.Printing.PrintBackgroundImage(bgImage);
				// The image is always printed; the metadata text is added only when
				// ShowForensicDetails is on.
				if (MediaSingletonComponent.Singleton.ShowForensicDetails)
				{
					MSPaintFrameOverlay.DrawMetas(e.Printing.Graphics, r, metas, style);
				}
			}
		}
		
		private void ToolWindowManager_CreateToolWindow(object sender, MedullaToolWindowManagerComponentClr.CreateToolWindowEventArgs e)
		{
			e.Window = CreateToolWindow(e.WindowID);
		}
		
		private void StabiSettings_StartAnalysis(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				PerformAnalyze();
			}
		}

		private void InspectorWorkspaceCell_Selecting(object sender, ComponentFactory.Krypton.Navigator.KryptonPageCancelEventArgs e)
		{
			if(!DesignMode)
			{
			    // Errors while initializing the selected page are logged and not rethrown, and e
			    // is not cancelled.
			    try
			    {
			        if(e.Item == effectMediaPage)
			        {
			            InitEffectsInspectorPage();
			        }
			        else if(e.Item == stabiSettingsPage)
			        {
			            InitStabiInspectorPage();
			        }
			    }
			    catch(Exception ex)
			    {
			        Medulla.VerboseException(ex);
			    }
			}
		}
		#endregion

		/////////////////////////////////////////////////////////////////////////
		#region - Member Functions -
		protected override void Dispose(bool disposing)
		{
			// PrvDispose runs only on explicit disposal, before the designer components and the
			// base form are disposed.
			if (disposing)
			{
				PrvDispose();
			}
			if( disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}		
		#endregion
	}
}
