// Stand-in for the maker's shared localisation library (SYSLocalLibrary): reads strings from the embedded
// resources of a given base name in a given assembly, for a given culture, falling back to the neutral ones.
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace SYSLocalLibrary
{
    public class ClassResourceManager
    {
        private readonly ResourceManager m_objResourceManager;

        /// <param name="p_strBaseName">Resource base name, e.g. "TORTEZA.FileSystemUIComponent.FileSystemUIComponent".</param>
        /// <param name="p_objAssembly">Assembly holding the neutral resources; satellite assemblies beside it hold the others.</param>
        public ClassResourceManager(string p_strBaseName, Assembly p_objAssembly)
        {
            m_objResourceManager = new ResourceManager(p_strBaseName, p_objAssembly);
        }

        /// <summary>Culture name (e.g. "hi-IN") used when GetString is given none.</summary>
        public static string setLanguage { get; set; }

        /// <summary>
        /// The string stored under the key for the culture p_strLanguage (e.g. "en-US"; setLanguage when null or
        /// empty), else for its parent culture, else the neutral one; null when the key is found nowhere.
        /// </summary>
        public string GetString(string p_strKey, string p_strLanguage)
        {
            if (string.IsNullOrEmpty(p_strKey))
                return null;
            string strLanguage = string.IsNullOrEmpty(p_strLanguage) ? setLanguage : p_strLanguage;
            CultureInfo objCulture = CultureInfo.InvariantCulture;
            if (!string.IsNullOrEmpty(strLanguage))
            {
                try
                {
                    objCulture = CultureInfo.GetCultureInfo(strLanguage);
                }
                catch (ArgumentException)
                {
                    // A culture this machine does not know reads the neutral resources.
                }
            }
            try
            {
                return m_objResourceManager.GetString(p_strKey, objCulture);
            }
            catch (MissingManifestResourceException)
            {
                return null;
            }
        }
    }
}
