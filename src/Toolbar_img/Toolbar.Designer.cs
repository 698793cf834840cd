namespace IdenityLock.Toolbar_img {
    /// <summary>
    ///   A strongly-typed resource class for the Save/Cancel toolbar images.
    /// </summary>
    internal class Toolbar {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("IdenityLock.Toolbar_img.Toolbar", typeof(Toolbar).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap save_16x16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("save_16x16")));
            }
        }
        
        internal static System.Drawing.Bitmap cancel_16x16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("cancel_16x16")));
            }
        }
    }
}
