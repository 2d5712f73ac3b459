/*
 * The settings of the stabilizer inspector's automatic limits and averages (translation and scale
 * limits, roll, edge zoom, the X/Y/zoom smoothing averages with their automatic switches, preserve):
 * held on the clip's unit like the other settings, under the option's name. AutoSettingsChanged
 * is raised when the properties follow the unit and one of these settings changed.
 */
namespace melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;

using System;
using System.Collections.Generic;

public partial class MercalliMediaServiceComponent
{
	private static readonly SettingsOption[] AutoSettings =
	{
		SettingsOption.TranslateAutoLimit, SettingsOption.AverageRollAuto, SettingsOption.EdgeZoom, SettingsOption.ScaleAutoLimit,
		SettingsOption.SmoothingAverageX, SettingsOption.SmoothingAverageY, SettingsOption.SmoothingAverageZoom,
		SettingsOption.ApplyRollAuto, SettingsOption.Preserve, SettingsOption.SmoothingAutoX, SettingsOption.SmoothingAutoY, SettingsOption.SmoothingAutoZoom,
	};

	private readonly Dictionary<SettingsOption, object> mAutoSettings = new Dictionary<SettingsOption, object>();

	public event EventHandler AutoSettingsChanged;

	public float AutoSettingValue(SettingsOption option) => this.UnitValue(option.ToString(), 0.0f);

	public bool AutoSettingEnabled(SettingsOption option) => this.UnitValue(option.ToString(), false);

	public void SetAutoSetting(SettingsOption option, object value) => this.SetUnitValue(option.ToString(), value);

	private void UpdateAutoSettings()
	{
		bool changed = false;
		foreach (SettingsOption option in AutoSettings)
		{
			object value = this.UnitValue<object>(option.ToString(), null);
			changed |= !Equals(this.mAutoSettings.TryGetValue(option, out object old) ? old : null, value);
			this.mAutoSettings[option] = value;
		}
		if (changed)
			this.AutoSettingsChanged?.Invoke(this, EventArgs.Empty);
	}
}
