using System.Reflection;

namespace Bralarex.Funzioni
{
    /// <summary>
    /// CLASSE AssemblyInfo
    /// </summary>
    public class AssemblyInfo
    {
        public AssemblyInfo()
        {
        }

        /// <summary>
        /// VersioneAssembly
        /// </summary>
        public string VersioneAssembly(string mydll)
        {
            string sVersioneAssembly;
            System.Reflection.Assembly MyAssembly = System.Reflection.Assembly.LoadFrom(mydll);
            sVersioneAssembly = MyAssembly.GetName().Version.ToString();
            MyAssembly = null;
            return sVersioneAssembly;
        }
    }
}
