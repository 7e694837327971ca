using System.Reflection;

namespace Common
{
    /// <summary>
    /// Program version and name from the attributes of the program's assembly.
    /// </summary>
    public static class Version
    {
        private static Assembly ProgAssembly
        {
            get { return Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly(); }
        }

        /// <summary>
        /// "major.minor", plus ".build" when withBuild and ".revision" when also withRevision.
        /// </summary>
        public static string GetProgVersion(bool withBuild, bool withRevision)
        {
            System.Version version = ProgAssembly.GetName().Version;
            int fieldCount = withBuild ? (withRevision ? 4 : 3) : 2;
            return version.ToString(fieldCount);
        }

        /// <summary>
        /// The product name of the assembly, else its name.
        /// </summary>
        public static string GetApplicationName()
        {
            AssemblyProductAttribute product = (AssemblyProductAttribute)System.Attribute.GetCustomAttribute(ProgAssembly, typeof(AssemblyProductAttribute));
            if ((product != null) && !string.IsNullOrEmpty(product.Product))
            {
                return product.Product;
            }
            return ProgAssembly.GetName().Name;
        }
    }
}
