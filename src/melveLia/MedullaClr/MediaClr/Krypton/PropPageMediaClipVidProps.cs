/*
 * Edits the camera type, frame packing, display orientation, interpupillary distance, spherical
 * capture angles and right-eye file of the clips in Clips. Each control's change event adds its
 * row to ChangedRows, except while Setup fills the rows under DisableNotifyCount. With
 * ImmediatelyApply set, each such change runs Apply at once. Apply writes only rows in
 * ChangedRows, but to every clip, then clears the set. Setup keeps a ClipState per clip, and Undo
 * writes those back, raises change events and calls Setup again.
 */
namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;
	using ComponentFactory.Krypton.Toolkit;
	using melveLia.MedullaClr.MediaClr;
	using melveLia.MedullaClr.MediaClr.Service;

	/// <summary>
	/// Video properties of one or more clips, kept in each clip's Properties: camera type, frame
	/// packing, display orientation, interpupillary distance, spherical capture metric and the
	/// second media file (right eye, part 1 of the clip). Each Edit... property shows one row.
	/// With ImmediatelyApply every change is applied at once; otherwise Apply writes the changed
	/// rows. Undo puts back what Setup found.
	/// </summary>
	public class PropPageMediaClipVidProps : PropPageMediaClipRows, IPropertryPage
	{
		/// <summary>
		/// Combo item pairing a caption with the property Guid; ToString gives the caption the
		/// combo displays.
		/// </summary>
		private sealed class Choice
		{
			public readonly string Text;
			public readonly Guid Value;
			public Choice(string text, Guid value) { Text = text; Value = value; }
			public override string ToString() { return Text; }
		}

		/// <summary>
		/// Raw property values as Setup found them; null means the clip had no such property.
		/// </summary>
		private sealed class ClipState
		{
			public object CameraType, FramePacking, DisplayOrientation, Ipd, Spherical;
			public string SecondFile;
		}

		/// <summary>
		/// Above zero while Setup fills the controls, so the change events this triggers neither
		/// mark rows changed nor start ImmediatelyApply.
		/// </summary>
		private int DisableNotifyCount;
		private readonly ComboBox cameraTypeCombo, framePackingCombo, orientationCombo;
		private readonly NumericUpDown ipdUpDown, longitudeUpDown, latitudeUpDown;
		private readonly FlowLayoutPanel sphericalPanel;
		private readonly TextBox secondMediaTextBox;
		/// <summary>
		/// Rows edited since the last Setup or Apply. The spherical row is tracked by its panel,
		/// standing for both angle boxes.
		/// </summary>
		private readonly HashSet<Control> ChangedRows = new HashSet<Control>();
		private readonly Dictionary<MediaClip, ClipState> OriginalStates = new Dictionary<MediaClip, ClipState>();

		public PropPageMediaClipVidProps()
		{
			cameraTypeCombo = AddRow("Camera", NewCombo(
				new Choice("Standard", MediaParam.CameraType_Standard),
				new Choice("Spherical (360°)", MediaParam.CameraType_Spherical)));
			framePackingCombo = AddRow("Frame packing", NewCombo(
				new Choice("Standard", MediaParam.FramePacking_Standard),
				new Choice("Left / right", MediaParam.FramePacking_S3D_SideBySide),
				new Choice("Top / bottom", MediaParam.FramePacking_S3D_TopBottom)));
			orientationCombo = AddRow("Orientation", NewCombo(
				new Choice("Standard", MediaParam.DisplayOrientation_Standard),
				new Choice("90°", MediaParam.DisplayOrientation_R90),
				new Choice("180°", MediaParam.DisplayOrientation_R180),
				new Choice("270°", MediaParam.DisplayOrientation_R270)));
			// Shown in millimetres with one decimal; the clip stores metres as a float.
			ipdUpDown = AddRow("Interpupillary distance (mm)", new NumericUpDown { Minimum = 0, Maximum = 500, DecimalPlaces = 1 });
			// Degrees in the page, radians in the clip. Longitude is capped at 360 and latitude at
			// 180.
			longitudeUpDown = new NumericUpDown { Minimum = 0, Maximum = 360, Width = 70 };
			latitudeUpDown = new NumericUpDown { Minimum = 0, Maximum = 180, Width = 70 };
			sphericalPanel = new FlowLayoutPanel { AutoSize = true, Margin = new Padding(0) };
			sphericalPanel.Controls.AddRange(new Control[] { longitudeUpDown, new Label { Text = "° x", AutoSize = true, Margin = new Padding(2, 6, 2, 0) }, latitudeUpDown, new Label { Text = "°", AutoSize = true, Margin = new Padding(2, 6, 2, 0) } });
			AddRow("Spherical capture", sphericalPanel);
			secondMediaTextBox = AddRow("Second media (right eye)", new TextBox());
			Controls.Add(table);

			cameraTypeCombo.SelectedIndexChanged += Row_Changed;
			framePackingCombo.SelectedIndexChanged += Row_Changed;
			orientationCombo.SelectedIndexChanged += Row_Changed;
			ipdUpDown.ValueChanged += Row_Changed;
			// Both angle boxes mark the single spherical row, so Apply always writes both angles
			// together.
			longitudeUpDown.ValueChanged += (s, e) => RowChanged(sphericalPanel);
			latitudeUpDown.ValueChanged += (s, e) => RowChanged(sphericalPanel);
			secondMediaTextBox.TextChanged += Row_Changed;
		}

		private static ComboBox NewCombo(params Choice[] choices)
		{
			ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
			combo.Items.AddRange(choices);
			return combo;
		}

		#region Linking and config

		[Browsable(false)]
		public MediaClip[] Clips { get; set; }

		[Category("Linking")]
		public MediaPropertyComponent MediaProperty { get; set; }

		[Category("Linking")]
		public MediaServiceComponent MediaService { get; set; }

		/// <summary>
		/// Told about each clip whose properties changed, so views of the bin follow.
		/// </summary>
		[Category("Linking")]
		public MediaBinComponent MediaBin { get; set; }

		[DefaultValue(false)]
		public bool ImmediatelyApply { get; set; }

		[DefaultValue(false)]
		public bool EditCameraType { get { return cameraTypeCombo.Visible; } set { ShowRow(cameraTypeCombo, value); } }

		[DefaultValue(false)]
		public bool EditFramePacking { get { return framePackingCombo.Visible; } set { ShowRow(framePackingCombo, value); } }

		[DefaultValue(false)]
		public bool EditDisplayOrientation { get { return orientationCombo.Visible; } set { ShowRow(orientationCombo, value); } }

		[DefaultValue(false)]
		public bool EditInterpupillaryDistance { get { return ipdUpDown.Visible; } set { ShowRow(ipdUpDown, value); } }

		[DefaultValue(false)]
		public bool EditSphericalCamera { get { return sphericalPanel.Visible; } set { ShowRow(sphericalPanel, value); } }

		[DefaultValue(false)]
		public bool EditSecondMedia { get { return secondMediaTextBox.Visible; } set { ShowRow(secondMediaTextBox, value); } }

		#endregion

		/// <summary>
		/// Starts on the first choice, so a missing or unknown Guid shows as Standard. The loop
		/// then selects the matching choice if there is one.
		/// </summary>
		private static void Select(ComboBox combo, object value)
		{
			combo.SelectedIndex = 0;
			foreach (Choice choice in combo.Items)
			{
				if (value != null && choice.Value == (Guid)value)
					combo.SelectedItem = choice;
			}
		}

		private void Row_Changed(object sender, EventArgs e)
		{
			RowChanged((Control)sender);
		}

		private void RowChanged(Control row)
		{
			if (DisableNotifyCount != 0)
				return;
			ChangedRows.Add(row);
			// Apply clears ChangedRows, so with ImmediatelyApply Modified goes back to false after
			// each edit.
			if (ImmediatelyApply)
				Apply();
		}

		#region IPropertryPage

		/// <summary>
		/// Any event outside Setup counts, even one that leaves the value as it was.
		/// </summary>
		public bool Modified
		{
			get { return ChangedRows.Count > 0; }
		}

		public bool UndoAble
		{
			get { return true; }
		}

		public void Setup()
		{
			OriginalStates.Clear();
			// Cleared before the empty check, so a page without clips reports no changes.
			ChangedRows.Clear();
			if (Clips == null || Clips.Length == 0)
				return;
			foreach (MediaClip clip in Clips)
			{
				OriginalStates[clip] = new ClipState
				{
					CameraType = PropertyOf(clip, MediaParam.ValueType_CameraTypeProperty),
					FramePacking = PropertyOf(clip, MediaParam.ValueType_FramePackingProperty),
					DisplayOrientation = PropertyOf(clip, MediaParam.DisplayOrientation),
					Ipd = PropertyOf(clip, MediaParam.ValueType_InterpupillaryDistanceProperty),
					Spherical = PropertyOf(clip, MediaParam.ValueType_SphericalVideoCaptureMetricProperty),
					SecondFile = clip.Parts.Count > 1 ? clip.GetPartAt(1, false).FileName : null,
				};
			}

			// The rows show the first clip; with several clips, Apply copies whatever rows are
			// changed onto all of them.
			ClipState first = OriginalStates[Clips[0]];
			try
			{
				DisableNotifyCount++;
				Select(cameraTypeCombo, first.CameraType);
				Select(framePackingCombo, first.FramePacking);
				Select(orientationCombo, first.DisplayOrientation);
				// A missing distance shows as 0.07 m, which is 70.0 mm; a stored 0.0635 becomes
				// 63.5.
				ipdUpDown.Value = (decimal)Math.Round((first.Ipd == null ? 0.07f : (float)first.Ipd) * 1000f, 1);
				SphericalVideoCaptureMetric metric = first.Spherical == null ? SphericalVideoCaptureMetric.Default : (SphericalVideoCaptureMetric)first.Spherical;
				// Radians to degrees, rounded and capped; π/2 becomes 90. A value below the
				// minimum is not clamped here.
				longitudeUpDown.Value = Math.Min(longitudeUpDown.Maximum, (decimal)Math.Round(metric.Longitude * 180 / Math.PI));
				latitudeUpDown.Value = Math.Min(latitudeUpDown.Maximum, (decimal)Math.Round(metric.Latitude * 180 / Math.PI));
				secondMediaTextBox.Text = first.SecondFile ?? string.Empty;
				// The right-eye file belongs to one clip, so the box is locked when several clips
				// are edited.
				secondMediaTextBox.Enabled = Clips.Length == 1;
			}
			finally
			{
				DisableNotifyCount--;
			}
		}

		/// <summary>
		/// Writes the changed rows to every clip.
		/// </summary>
		public bool Apply()
		{
			if (Clips == null)
				return true;
			// Each changed row is written to every clip in turn, and each clip gets one
			// notification if anything changed.
			foreach (MediaClip clip in Clips)
			{
				if (ChangedRows.Contains(cameraTypeCombo))
					clip.SetCameraType(((Choice)cameraTypeCombo.SelectedItem).Value, false);
				// The bin's setters record each change for undo; these rows show only on the page that
				// has a bin.
				if (ChangedRows.Contains(framePackingCombo))
					MediaBin.SetFramePacking(clip, ((Choice)framePackingCombo.SelectedItem).Value);
				if (ChangedRows.Contains(orientationCombo))
					MediaBin.SetDisplayOrientation(clip, ((Choice)orientationCombo.SelectedItem).Value);
				// Millimetres back to metres; 63.5 is stored as 0.0635f.
				if (ChangedRows.Contains(ipdUpDown))
					clip.Properties[MediaParam.ValueType_InterpupillaryDistanceProperty] = (float)ipdUpDown.Value / 1000f;
				if (ChangedRows.Contains(sphericalPanel))
				{
					SphericalVideoCaptureMetric metric = new SphericalVideoCaptureMetric();
					metric.Longitude = (float)((double)longitudeUpDown.Value * Math.PI / 180);
					metric.Latitude = (float)((double)latitudeUpDown.Value * Math.PI / 180);
					clip.Properties[MediaParam.ValueType_SphericalVideoCaptureMetricProperty] = metric;
				}
				// Part 1 is fetched with true here, while Setup and Undo pass false; the name is
				// written only when one clip is edited.
				if (ChangedRows.Contains(secondMediaTextBox) && Clips.Length == 1)
					clip.GetPartAt(1, true).FileName = secondMediaTextBox.Text.Trim();
				if (ChangedRows.Count > 0)
					ClipChanged(clip);
			}
			ChangedRows.Clear();
			return true;
		}

		/// <summary>
		/// Raises the clip's own event, then tells the bin so its views refresh.
		/// </summary>
		private void ClipChanged(MediaClip clip)
		{
			clip.OnPropertiesChanged(EventArgs.Empty);
			if (MediaBin != null)
				MediaBin.OnClipPropertyChanged(clip, MediaBinComponent.ClipProperty_Properties);
		}

		public void Undo()
		{
			foreach (KeyValuePair<MediaClip, ClipState> entry in OriginalStates)
			{
				MediaClip clip = entry.Key;
				ClipState state = entry.Value;
				Restore(clip, MediaParam.ValueType_CameraTypeProperty, state.CameraType);
				Restore(clip, MediaParam.ValueType_FramePackingProperty, state.FramePacking);
				Restore(clip, MediaParam.DisplayOrientation, state.DisplayOrientation);
				Restore(clip, MediaParam.ValueType_InterpupillaryDistanceProperty, state.Ipd);
				Restore(clip, MediaParam.ValueType_SphericalVideoCaptureMetricProperty, state.Spherical);
				// Only clips that have a second part get their file name put back.
				if (clip.Parts.Count > 1)
					clip.GetPartAt(1, false).FileName = state.SecondFile;
				ClipChanged(clip);
			}
			// Re-reads the restored values into the rows and clears ChangedRows.
			Setup();
		}


		#endregion
	}
}
