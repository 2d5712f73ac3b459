/*
 * The members of MercalliMediaServiceComponent that the main window calls around the media bin:
 * the units of the bin's clips saved with the project and loaded back (after the bin's clips, under
 * the GIDs the clips have after loading), the export identity of a clip (its unit's settings and
 * analysis, so a changed stabilization asks for a new export) and a refresh after another part
 * (an export's analysis, a new project) changed the units.
 */
namespace melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;

using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.Service;
using System;
using System.Security.Cryptography;

using static melveLia.Medulla.SDK.Mercalli.CDeshakerNative;

public partial class MercalliMediaServiceComponent
{
	/// <summary>Page of the project file that holds the units of the bin's clips (metas: clip GID → unit).</summary>
	private static readonly Guid MediaBinClipUnitsPage = new Guid("6b0f4a51-93d2-4c7e-a0e5-2f8d1c3b7e94");

	/// <summary>Key of the stabilization in a clip's export identity.</summary>
	private static readonly Guid ExportClipIdentityKey = new Guid("c1e7d2a8-5b36-4f0e-9a4d-7e2b8f61c053");

	/// <summary>
	/// Sets the clip's stabilization identity on the linked export bin: a digest of the unit's
	/// settings and analysis (no unit: the identity is removed).
	/// </summary>
	public void UpdateExportClipIdentity(MediaClip clip, object unit)
	{
		if (this.ExportBinService == null || clip == null)
			return;
		byte[] identity = null;
		if (unit != null)
		{
			using (SHA256 sha = SHA256.Create())
				identity = sha.ComputeHash(CDeshaker_SaveUnit(unit));
		}
		this.ExportBinService.SetTargetFileIdentity(clip, ExportClipIdentityKey, identity, "Mercalli");
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Reads the current unit's state again at once (its settings, analysis and texts), after
	/// another part changed it.
	/// </summary>
	public void Refresh()
	{
		this.InvalidateProperties();
		this.TriggerPropertyChangedTimer();
	}

	/// <summary>
	/// Writes the unit of every clip in the project's bin (clips without a unit are left out;
	/// nothing is written without a project).
	/// </summary>
	public void SerializeMediaBinClips(MedullaSerialization serialization)
	{
		IMercalliProjectExt project = this.ProjectService == null ? null : this.ProjectService.CurrentMercalliProject;
		if (project == null)
			return;
		MediaBinComponent bin = this.ProjectService.MediaBinService;
		using (MedullaSerialization page = new MedullaSerialization())
		{
			page.CreateEnum(serialization, MediaBinClipUnitsPage);
			using (ValueSetObject metas = page.ObtainMetas())
			{
				foreach (Guid id in project.CurrentMercalliUnitIDs())
				{
					object unit = project.GetMercalliUnitFor(id);
					if (unit == null || (bin != null && bin.BinClips != null && bin.BinClips.FindByGID(id) == null))
						continue;
					metas.SetString(id, Convert.ToBase64String(CDeshaker_SaveUnit(unit)));
				}
			}
			page.CommitFinished();
		}
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Reads the units that SerializeMediaBinClips wrote and gives each to its clip under the GID the
	/// clip got on loading (clips not loaded are skipped); the service then works on the caret
	/// clip's loaded unit.
	/// </summary>
	public void DeserializeMediaBinClips(MedullaSerialization serialization, ImportMediaClipInfo[] clipInfos)
	{
		IMercalliProjectExt project = this.ProjectService == null ? null : this.ProjectService.CurrentMercalliProject;
		if (project == null || clipInfos == null)
			return;
		using (MedullaSerialization page = new MedullaSerialization())
		{
			if (!page.OpenIfExist(serialization, MediaBinClipUnitsPage))
				return;
			using (ValueSetObject metas = page.ObtainMetas())
			{
				foreach (ImportMediaClipInfo info in clipInfos)
				{
					if (info.CurrentGID == Guid.Empty || !metas.ContainsString(info.OriginalGID))
						continue;
					project.SetMercalliUnitFor(info.CurrentGID, CDeshaker_LoadUnit(Convert.FromBase64String(metas.GetString(info.OriginalGID))));
				}
			}
		}
		MediaClip caret = this.ProjectService.CaretClip;
		if (caret != null)
			this.SetMercalliUnit(project.GetMercalliUnitFor(caret.GID));
		GC.KeepAlive(this);
	}
}
