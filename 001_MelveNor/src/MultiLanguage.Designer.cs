using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace MelveNor
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [DebuggerNonUserCode]
    internal class MultiLanguage
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("MelveNor.MultiLanguage", typeof(MultiLanguage).Assembly);

                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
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

        internal static string ComError => ResourceManager.GetString("ComError", resourceCulture);

        internal static string InvalidPassword => ResourceManager.GetString("InvalidPassword", resourceCulture);

        internal static string Locked => ResourceManager.GetString("Locked", resourceCulture);

        internal static string ProgramAlreadyExist => ResourceManager.GetString("ProgramAlreadyExist", resourceCulture);

        internal static string ProgramNotExist => ResourceManager.GetString("ProgramNotExist", resourceCulture);

        internal static string Read => ResourceManager.GetString("Read", resourceCulture);

        internal static string Unlocked => ResourceManager.GetString("Unlocked", resourceCulture);

        internal static string Write => ResourceManager.GetString("Write", resourceCulture);
        
        internal MultiLanguage()
        {

        }
    }
}
