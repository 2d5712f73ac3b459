/*
 * Hosts an UnjelloSmartSettingsMenuControl as a Krypton tool-strip item. The control's
 * CloseContextMenu event closes this host, and each opening first refreshes the control's states
 * and layout. Service passes straight through to the hosted control.
 */
namespace melveLia.MercalliUI
{
    using ComponentFactory.Krypton.Toolkit;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;

    public class UnjelloSmartSettingsMenuItem : KryptonToolStripControlHost
    {
        public UnjelloSmartSettingsMenuItem() : base(new UnjelloSmartSettingsMenuControl())
        {
            this.UnjelloSmartSettings.CloseContextMenu += this.UnjelloSmartSettings_CloseContextMenu;
        }

        protected override void Dispose(bool disposing) => base.Dispose(disposing);

        private void UnjelloSmartSettings_CloseContextMenu(object sender, EventArgs e) => this.Close();

        /// <summary>
        /// Casts the base host's Control back to the control type passed to the base constructor.
        /// </summary>
        public UnjelloSmartSettingsMenuControl UnjelloSmartSettings => (UnjelloSmartSettingsMenuControl) this.Control;

        [Category("Linking")]
        public MercalliMediaServiceComponent Service
        {
            // Returns null when there is no hosted control, and a set is then dropped.
            get => this.UnjelloSmartSettings?.Service;
            set { if (this.UnjelloSmartSettings != null) this.UnjelloSmartSettings.Service = value; }
        }

        protected override void OnOpening(EventArgs e)
        {
            // The refresh runs before base.OnOpening, so the menu shows current states.
            this.UnjelloSmartSettings.UpdateControlStates(true);
            this.UnjelloSmartSettings.UpdateLayout();
            base.OnOpening(e);
        }

        protected override void OnClosed(EventArgs e) => base.OnClosed(e);
    }
}
