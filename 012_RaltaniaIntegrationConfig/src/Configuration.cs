namespace Raltania.Integration.Config {
    /// <summary>
    /// Provides centralized building blocks for app configuration.
    /// </summary>
    public static class Configuration {
        #region Fields

        /// <summary>
        /// The constants stay private and are exposed only through static readonly fields, which
        /// other assemblies read at run time, so changing a value needs no rebuild of callers.
        /// </summary>
        private const string kProductName = "Raltania 5.0";
        private const string kVendorEvvalin = "Evvalin Ltd.";
        private const string kProductEvvalin = "Raltania 5.0";

        public static readonly string VendorEvvalin = kVendorEvvalin;
        public static readonly string ProductEvvalin = kProductEvvalin;

        public static readonly string DefaultVendor = kVendorEvvalin;
        /// <summary>
        /// This comes from kProductName, not kProductEvvalin, so the two can differ if only one is
        /// changed.
        /// </summary>
        public static readonly string DefaultProduct = kProductName;

        /// <summary>
        /// A fixed absolute path that exists only on a machine with this layout.
        /// </summary>
        public static readonly string DebugPathToRaltania
            = @"y:\Evvalin\Raltania\Develop\Bin\developer\raltania.exe"; 

        #endregion
    }
}
