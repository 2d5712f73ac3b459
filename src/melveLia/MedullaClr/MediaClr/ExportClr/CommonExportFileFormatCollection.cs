/*
 * Holds export file formats in which read-only entries stay fixed and only the rest, the common
 * items, can be removed, edited or saved. Clearing and removal both filter through IsCommonItem.
 * Each SetItem method checks for a null or read-only item before changing one property and marking
 * the collection modified. Serialize writes only common items, while Deserialize appends every
 * entry it reads, and lookup by ID is a linear scan over all items.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System;
using System.ComponentModel;
using System.Reflection;
using melveLia.Medulla;
using melveLia.Medulla.Media;
using melveLia.pSystemClr.ContainerClr;

namespace melveLia.MedullaClr.MediaClr.ExportClr
{
  /// <summary>
  /// common export file format collection
  /// </summary>
  [DefaultMember("Item")]
  public class CommonExportFileFormatCollection : ContainerCollection<ExportFileFormat>
  {
    /// <summary>
    /// An item is common when it is not read-only; the item must be non-null, since ReadOnly is
    /// read on it directly.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    private static bool IsCommonItem(ExportFileFormat item)
    {
      return !item.ReadOnly;
    }

    /// <summary>
    /// Clears through RemoveAll with IsCommonItem, so read-only formats are still in the collection
    /// after a clear.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    protected override bool AtomicClear()
    {
      return RemoveAll(IsCommonItem);
    }

    /// <summary>
    /// Refuses read-only items by returning false without calling the base removal; only common
    /// items reach base.AtomicRemove.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    protected override bool AtomicRemove(ExportFileFormat item)
    {
      if (!IsCommonItem(item))
      {
        GC.KeepAlive(this);
        return false;
      }
      return base.AtomicRemove(item);
    }

    /// <summary>
    /// Returns 0 on success or when nothing changed, one negative code for a null item and another
    /// for a read-only item. TouchModifies(true) runs only when the name actually differs, so
    /// setting "A" on an item already named "A" returns 0 and leaves the modified state alone.
    /// </summary>
    public int SetItemName(ExportFileFormat item, string newV)
    {
      int result = 0;
      if (item == null)
        result = unchecked((int)0x80004003);
      else
      {
        if (!IsCommonItem(item))
          result = unchecked((int)0x80070005);
        else if (item.Name != newV)
        {
          item.Name = newV;
          TouchModifies(true);
        }
      }
      return result;
    }

    /// <summary>
    /// Same checks and return codes as SetItemName, applied to Container; whether a change is seen
    /// depends on how ExportContainer compares under !=.
    /// </summary>
    public int SetItemContainer(ExportFileFormat item, ExportContainer newV)
    {
      int result = 0;
      if (item == null)
        result = unchecked((int)0x80004003);
      else
      {
        if (!IsCommonItem(item))
          result = unchecked((int)0x80070005);
        else if (item.Container != newV)
        {
          item.Container = newV;
          TouchModifies(true);
        }
      }
      return result;
    }

    /// <summary>
    /// Same pattern for VideoCodec: null and read-only items are refused, and an unchanged codec
    /// returns 0 without marking modifies.
    /// </summary>
    public int SetItemVideoCodec(ExportFileFormat item, ExportCodec newV)
    {
      int result = 0;
      if (item == null)
        result = unchecked((int)0x80004003);
      else
      {
        if (!IsCommonItem(item))
          result = unchecked((int)0x80070005);
        else if (item.VideoCodec != newV)
        {
          item.VideoCodec = newV;
          TouchModifies(true);
        }
      }
      return result;
    }

    /// <summary>
    /// Same pattern for AudioCodec.
    /// </summary>
    public int SetItemAudioCodec(ExportFileFormat item, ExportCodec newV)
    {
      int result = 0;
      if (item == null)
        result = unchecked((int)0x80004003);
      else
      {
        if (!IsCommonItem(item))
          result = unchecked((int)0x80070005);
        else if (item.AudioCodec != newV)
        {
          item.AudioCodec = newV;
          TouchModifies(true);
        }
      }
      return result;
    }

    /// <summary>
    /// Same pattern for VideoFormat.
    /// </summary>
    public int SetItemVideoFormat(ExportFileFormat item, ExportFormat newV)
    {
      int result = 0;
      if (item == null)
        result = unchecked((int)0x80004003);
      else
      {
        if (!IsCommonItem(item))
          result = unchecked((int)0x80070005);
        else if (item.VideoFormat != newV)
        {
          item.VideoFormat = newV;
          TouchModifies(true);
        }
      }
      return result;
    }

    /// <summary>
    /// Same pattern for AudioFormat.
    /// </summary>
    public int SetItemAudioFormat(ExportFileFormat item, ExportFormat newV)
    {
      int result = 0;
      if (item == null)
        result = unchecked((int)0x80004003);
      else
      {
        if (!IsCommonItem(item))
          result = unchecked((int)0x80070005);
        else if (item.AudioFormat != newV)
        {
          item.AudioFormat = newV;
          TouchModifies(true);
        }
      }
      return result;
    }

    /// <summary>
    /// Size compares by width and height, so an equal size from another source counts as no change
    /// and returns 0 without marking modifies.
    /// </summary>
    public int SetItemVideoSize(ExportFileFormat item, System.Drawing.Size newV)
    {
      int result = 0;
      if (item == null)
        result = unchecked((int)0x80004003);
      else
      {
        if (!IsCommonItem(item))
          result = unchecked((int)0x80070005);
        else if (item.VideoSize != newV)
        {
          item.VideoSize = newV;
          TouchModifies(true);
        }
      }
      return result;
    }

    /// <summary>
    /// Guid compares by value, so an unchanged profile returns 0 without marking modifies.
    /// </summary>
    public int SetItemEncodeProfile(ExportFileFormat item, Guid newV)
    {
      int result = 0;
      if (item == null)
        result = unchecked((int)0x80004003);
      else
      {
        if (!IsCommonItem(item))
          result = unchecked((int)0x80070005);
        else if (item.EncodeProfile != newV)
        {
          item.EncodeProfile = newV;
          TouchModifies(true);
        }
      }
      return result;
    }

    /// <summary>
    /// Writes each common item followed by CommitContinue, skipping read-only ones, and then closes
    /// with CommitFinished; with no common items only CommitFinished is written.
    /// </summary>
    public void Serialize(MedullaSerialization writer)
    {
      foreach(ExportFileFormat format in this)
      {
        if (format.ReadOnly)
          continue;
        format.Serialize(writer);
        writer.CommitContinue();
      }
      writer.CommitFinished();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Reads entries 0 to GetCount()-1, selecting each index before deserializing a fresh format
    /// with Guid.Empty and adding it. Count is re-read on each pass and nothing is cleared first,
    /// so loaded items are appended to whatever the collection already holds.
    /// </summary>
    public void Deserialize(MedullaSerialization reader, MediaFileExportService exportService)
    {
      int i = 0;
      // This check keeps the do-while body from running once on an empty reader.
      if (0 < reader.GetCount())
      {
        do
        {
          ExportFileFormat format = new ExportFileFormat();
          reader.Select(i);
          format.Deserialize(reader, exportService, Guid.Empty);
          Add(format);
          ++i;
        }
        while (i < reader.GetCount());
      }
    }

    /// <summary>
    /// Returns the first format whose ID matches, or null when none does; read-only items are
    /// searched too.
    /// </summary>
    public ExportFileFormat FindByID(Guid id)
    {
      foreach(ExportFileFormat format in this)
      {
        if (format.ID == id)
        {
          GC.KeepAlive(this);
          return format;
        }
      }
      GC.KeepAlive(this);
      return null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool ContainsID(Guid id)
    {
      // True exactly when FindByID finds a match.
      return FindByID(id) != null;
    }

  } // class CommonExportFileFormatCollection
} // namespace melveLia.MedullaClr.MediaClr.ExportClr
