namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
	using System.Xml;
	using ComponentFactory.Krypton.Toolkit;
	using melveLia.MedullaClr.MediaClr.Krypton.PaletteShells;

	/// <summary>
	/// The program's own colour scheme: a few base colours from which every palette style is
	/// answered. The scheme is kept in an XML file; activating it hands the colours to the
	/// registered controls and palette shells.
	/// </summary>
	public class KryptonCustomPalette : Component, IPalette
	{
		readonly List<Control> StyleControls = new List<Control>();
		readonly List<PaletteShell> PaletteShells = new List<PaletteShell>();

		public KryptonCustomPalette()
		{
			ResetColors();
		}

		public KryptonCustomPalette(IContainer container) : this()
		{
			container?.Add(this);
		}

		//- Colours ----------------------------------------------------------------

		[Category("Colors")]
		public Color BackColor { get; set; }

		/// <summary>Background of client areas such as lists and trees.</summary>
		[Category("Colors")]
		public Color WindowColor { get; set; }

		[Category("Colors")]
		public Color HeaderColor { get; set; }

		[Category("Colors")]
		public Color HighlightColor { get; set; }

		[Category("Colors")]
		public Color TextColor { get; set; }

		[Category("Colors")]
		public Color DisabledTextColor { get; set; }

		[Category("Colors")]
		public Color BorderColor { get; set; }

		/// <summary>
		/// The file the scheme is read from and saved to.
		/// </summary>
		[Browsable(false)]
		public string XmlFileName { get; set; } = Path.Combine(Medulla.AppPath0(Envarc_Location.Local), "KryptonCustomPalette.xml");

		/// <summary>
		/// Back to the dark default scheme.
		/// </summary>
		public void ResetColors()
		{
			BackColor = Color.FromArgb(45, 45, 48);
			WindowColor = Color.FromArgb(30, 30, 30);
			HeaderColor = Color.FromArgb(62, 62, 66);
			HighlightColor = Color.FromArgb(0, 122, 204);
			TextColor = Color.FromArgb(230, 230, 230);
			DisabledTextColor = Color.FromArgb(128, 128, 128);
			BorderColor = Color.FromArgb(85, 85, 90);
		}

		//- Registration -----------------------------------------------------------

		public void AddStyleControl(Control control)
		{
			if (control != null && !StyleControls.Contains(control))
				StyleControls.Add(control);
		}

		public void AddPaletteShell(PaletteShell shell)
		{
			if (shell != null && !PaletteShells.Contains(shell))
				PaletteShells.Add(shell);
		}

		//- Activation -------------------------------------------------------------

		/// <summary>
		/// Reads the scheme from XmlFileName, when it exists, and activates it.
		/// </summary>
		public void LoadXmlAndActivate()
		{
			LoadXml();
			Activate();
		}

		/// <summary>
		/// Hands the colours to every registered control and shell. Lists and trees take the
		/// window colour, other controls the back colour.
		/// </summary>
		public void Activate()
		{
			foreach (Control control in StyleControls)
			{
				if (control.IsDisposed)
					continue;
				control.BackColor = (control is ListView || control is TreeView) ? WindowColor : BackColor;
				control.ForeColor = TextColor;
			}

			foreach (PaletteShell shell in PaletteShells)
				shell.Apply(this);
		}

		/// <summary>
		/// Colours missing from the file, or not readable, keep their current value.
		/// </summary>
		void LoadXml()
		{
			if (!File.Exists(XmlFileName))
				return;

			XmlDocument doc = new XmlDocument();
			doc.Load(XmlFileName);
			foreach (XmlElement e in doc.DocumentElement.SelectNodes("Color"))
			{
				Color color;
				try
				{
					color = ColorTranslator.FromHtml(e.GetAttribute("value"));
				}
				catch (Exception)
				{
					continue;
				}
				SetColor(e.GetAttribute("name"), color);
			}
		}

		public void SaveXml()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(XmlFileName)));
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("KryptonCustomPalette");
			doc.AppendChild(root);
			foreach (KeyValuePair<string, Color> entry in Colors())
			{
				XmlElement e = doc.CreateElement("Color");
				e.SetAttribute("name", entry.Key);
				e.SetAttribute("value", ColorTranslator.ToHtml(entry.Value));
				root.AppendChild(e);
			}
			doc.Save(XmlFileName);
		}

		IEnumerable<KeyValuePair<string, Color>> Colors()
		{
			yield return new KeyValuePair<string, Color>("Back", BackColor);
			yield return new KeyValuePair<string, Color>("Window", WindowColor);
			yield return new KeyValuePair<string, Color>("Header", HeaderColor);
			yield return new KeyValuePair<string, Color>("Highlight", HighlightColor);
			yield return new KeyValuePair<string, Color>("Text", TextColor);
			yield return new KeyValuePair<string, Color>("DisabledText", DisabledTextColor);
			yield return new KeyValuePair<string, Color>("Border", BorderColor);
		}

		void SetColor(string name, Color color)
		{
			switch (name)
			{
				case "Back": BackColor = color; break;
				case "Window": WindowColor = color; break;
				case "Header": HeaderColor = color; break;
				case "Highlight": HighlightColor = color; break;
				case "Text": TextColor = color; break;
				case "DisabledText": DisabledTextColor = color; break;
				case "Border": BorderColor = color; break;
			}
		}

		//- IPalette ---------------------------------------------------------------

		public Color GetBackColor1(PaletteBackStyle style, PaletteState state)
		{
			switch (style)
			{
				case PaletteBackStyle.ControlClient:
				case PaletteBackStyle.PanelClient:
					return WindowColor;
				case PaletteBackStyle.ContextMenuItemHighlight:
					return HighlightColor;
				case PaletteBackStyle.HeaderPrimary:
				case PaletteBackStyle.HeaderSecondary:
				case PaletteBackStyle.HeaderAlternate:
				case PaletteBackStyle.GridHeaderColumnList:
					return (state == PaletteState.Pressed || state == PaletteState.CheckedNormal) ? HighlightColor : HeaderColor;
				default:
					return (state == PaletteState.Pressed || state == PaletteState.CheckedNormal) ? HighlightColor : BackColor;
			}
		}

		public Color GetBorderColor1(PaletteBorderStyle style, PaletteState state)
		{
			return state == PaletteState.Disabled ? DisabledTextColor : BorderColor;
		}

		public Color GetContentShortTextColor1(PaletteContentStyle style, PaletteState state)
		{
			return state == PaletteState.Disabled ? DisabledTextColor : TextColor;
		}

		public Color GetContentLongTextColor1(PaletteContentStyle style, PaletteState state)
		{
			return state == PaletteState.Disabled ? DisabledTextColor : TextColor;
		}

		public Font GetContentShortTextFont(PaletteContentStyle style, PaletteState state)
		{
			return Control.DefaultFont;
		}

		public Color GetRibbonBackColor3(PaletteRibbonBackStyle style, PaletteState state)
		{
			return style == PaletteRibbonBackStyle.RibbonContextTab ? HighlightColor : HeaderColor;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				StyleControls.Clear();
				PaletteShells.Clear();
			}
			base.Dispose(disposing);
		}
	}
}
