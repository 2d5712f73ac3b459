namespace melveLia.MercalliUI.Properties
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    class Resources
    {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveLia.MercalliUI.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap Flat_add_file_s16 {
            get {
                object obj = ResourceManager.GetObject("Flat_add_file_s16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Flat_add_s16 {
            get {
                object obj = ResourceManager.GetObject("Flat_add_s16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Flat_delete_s16 {
            get {
                object obj = ResourceManager.GetObject("Flat_delete_s16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Flat_down_circular_s16 {
            get {
                object obj = ResourceManager.GetObject("Flat_down_circular_s16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Flat_Edit_s16 {
            get {
                object obj = ResourceManager.GetObject("Flat_Edit_s16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Flat_fisheye_s16 {
            get {
                object obj = ResourceManager.GetObject("Flat_fisheye_s16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Flat_folder_open_s16 {
            get {
                object obj = ResourceManager.GetObject("Flat_folder_open_s16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Flat_gear_s16 {
            get {
                object obj = ResourceManager.GetObject("Flat_gear_s16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Flat_redo_s16 {
            get {
                object obj = ResourceManager.GetObject("Flat_redo_s16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Flat_remove_s16 {
            get {
                object obj = ResourceManager.GetObject("Flat_remove_s16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Flat_Stabilize_s32 {
            get {
                object obj = ResourceManager.GetObject("Flat_Stabilize_s32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Flat_Stabilize_s48 {
            get {
                object obj = ResourceManager.GetObject("Flat_Stabilize_s48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Flat_undo_s16 {
            get {
                object obj = ResourceManager.GetObject("Flat_undo_s16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap melveLia_Logo_256 {
            get {
                object obj = ResourceManager.GetObject("melveLia_Logo_256", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
