/*
 * Lets the user edit a preset filter in a modal tab dialog and hands the result back through the
 * event arguments.
 */
using System;
using System.Windows.Forms;

using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.MedullaClr.MediaClr.Krypton;

namespace ProdrenalinApplication
{
  public partial class FormProdrenalin : ComponentFactory.Krypton.Toolkit.KryptonForm
  {
    #region Presets

    private void PerformPresetFilter(PresetValueTreeService.PresetDataEventArgs e)
    {
      using (PresetFilterPropPage filterPage = new PresetFilterPropPage())
      {
        filterPage.Filter = e.Filter;

        using (FormTabProperties formPages = new FormTabProperties())
        {
          formPages.Text = Localize.Standard_Presets_F8BF455BCDED4B7A925DF6C37B4186E7;
          formPages.WindowID = new Guid("{61CB0812-4DD3-4a90-A8D7-4B250F8FCDD4}");
          formPages.ShowApplyButton = false;
          formPages.ShowUndoButton = false;
          formPages.Pages.Add(filterPage);

          // Cancel only sets e.Cancel; the page's filter is still copied back into e.Filter below.
          if (formPages.ShowDialog(this) == DialogResult.Cancel)
            e.Cancel = true;
        }

        e.Filter = filterPage.Filter;
      }
    }

    #endregion Presets
  }
}
