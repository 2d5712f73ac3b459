namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;
	using melveLia.MedullaClr.MediaClr.Service;

	/// <summary>
	/// What the clip property pages share: a two-column table of captioned rows that start hidden
	/// and are shown by the pages' Edit... properties, and the reading and restoring of a clip's
	/// stored properties.
	/// </summary>
	public abstract class PropPageMediaClipRows : UserControl, ISupportInitialize
	{
		protected readonly TableLayoutPanel table;
		protected readonly Dictionary<Control, Label> rowLabels = new Dictionary<Control, Label>();

		protected PropPageMediaClipRows()
		{
			table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Padding = new Padding(6) };
			table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
		}

		/// <summary>Adds a hidden row; a filling control takes the row's width, its caption sits at the top.</summary>
		protected T AddRow<T>(string title, T control, bool fill = false) where T : Control
		{
			Label label = new Label { Text = title, AutoSize = true, Anchor = fill ? AnchorStyles.Left | AnchorStyles.Top : AnchorStyles.Left, Margin = new Padding(2, 6, 8, 2) };
			if (fill)
				control.Dock = DockStyle.Fill;
			control.Visible = label.Visible = false;
			table.Controls.Add(label, 0, table.RowCount);
			table.Controls.Add(control, 1, table.RowCount);
			table.RowCount++;
			rowLabels.Add(control, label);
			return control;
		}

		protected void ShowRow(Control control, bool visible)
		{
			control.Visible = rowLabels[control].Visible = visible;
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		protected static object PropertyOf(MediaClip clip, Guid key)
		{
			object value;
			return clip.TryGetProperty(key, out value) ? value : null;
		}

		protected static void Restore(MediaClip clip, Guid key, object value)
		{
			if (value == null)
				clip.Properties.Remove(key);
			else
				clip.Properties[key] = value;
		}
	}
}
