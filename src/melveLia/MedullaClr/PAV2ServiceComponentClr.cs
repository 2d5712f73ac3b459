using System;
using System.ComponentModel;
using System.Collections.Generic;
using melveLia.Medulla.pProductActivation;
using melveLia.pApplication;
using static melveLia.Medulla.pProductActivation.ProductActivationNative;

namespace melveLia.MedullaClr
{
    /// <summary>
    /// Product activation service of the application: holds the product identity and asks the
    /// licensing engine (pProductActivation) about its licence and about serials.
    /// </summary>
    public class PAV2ServiceComponentClr : Component, ISupportInitialize, IProductActivaten
    {
        private IContainer components = null;
        private ApplicationServiceComponent mApplicationService;

        /// <summary>
        /// Set by the -tryout switch: the program then runs as tryout even where a licence would be
        /// installed.
        /// </summary>
        public static bool TryoutForeced;

        public PAV2ServiceComponentClr()
        {
            components = new Container();
        }

        public PAV2ServiceComponentClr(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Reads the switches of the activation service; other arguments are left to the program.
        /// </summary>
        public static void InterpretCommandLineArgs(IEnumerable<string> args)
        {
            foreach (string current in args)
            {
                if (current == "-tryout")
                {
                    TryoutForeced = true;
                }
            }
        }

        /// <summary>
        /// The licence installed for a product and version (×1000); Tryout (0) means none.
        /// </summary>
        public static unsafe LicenseKind InstalledLicense(long productID, int productVersion1000)
        {
            CProductActivation* pa = CProductActivation_Create();
            try
            {
                return (LicenseKind)CProductActivation_LicensedAs(pa, productID, productVersion1000);
            }
            finally
            {
                CProductActivation_Release(pa);
            }
        }

        /// <summary>
        /// The application service this activation registers itself with as IProductActivaten.
        /// </summary>
        [Category("Linking")]
        public ApplicationServiceComponent ApplicationService
        {
            get { return mApplicationService; }
            set
            {
                if (mApplicationService != value)
                {
                    mApplicationService = value;
                    if (mApplicationService != null)
                    {
                        mApplicationService.RegisterInterface(typeof(IProductActivaten), this);
                    }
                }
            }
        }

        [Category("Config")]
        public bool Deactivateable { get; set; }

        [Category("Config")]
        public int IvKeyID { get; set; }

        [Category("Config")]
        public long ProductID { get; set; }

        [Category("Config")]
        public string ProductName { get; set; }

        [Category("Config")]
        public int ProductVersion1000 { get; set; }

        [Category("Config")]
        public string RegistryPath { get; set; }

        public LicenseKind LicensedAs
        {
            get { return TryoutForeced ? LicenseKind.Tryout : InstalledLicense(ProductID, ProductVersion1000); }
        }

        /// <summary>
        /// The licensing engine checks the serial for this product and installs it when valid.
        /// </summary>
        public unsafe bool AddSerial(string serialText)
        {
            CProductActivation* pa = CProductActivation_Create();
            try
            {
                return CProductActivation_AddSerial(pa, ProductID, ProductVersion1000, serialText);
            }
            finally
            {
                CProductActivation_Release(pa);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
