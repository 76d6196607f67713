/*
 * Resolves requests for one fixed assembly by loading it from the file named by the static Path,
 * which must be set first; any other name or any load failure yields null.
 */
using System;
using System.Reflection;

namespace c
{
    internal sealed class CInterfaceAssemblyResolver
    {
        private static string m_path;
        private static System.Reflection.AssemblyName m_assemblyName;


        public static string Path {
            get
            {
                return m_path;
            }
            set
            { 
                // The stored value, which the getter also returns, is the full file path: setting
                // "dir" stores "dir\NationalInstruments.LabVIEW120.dll".
                m_path = value + @"\NationalInstruments.LabVIEW120.dll";
            }
        }
        

        public static Assembly Resolver(object sender, System.ResolveEventArgs args)
        {
            string assembly;
            Assembly result;

            result = null;

        	try
        	{
                assembly = args.Name;
                if ((assembly != null) && (assembly.Length != 0))
                {
                    assembly = assembly.Trim();

                    // Compares only the start of the name, so a full display name with version and
                    // culture parts still matches.
                    if (String.Compare(assembly.ToLower(System.Globalization.CultureInfo.InvariantCulture), 0, "nationalinstruments.labview120", 0, "nationalinstruments.labview120".Length, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
                    {
                        result = System.Reflection.Assembly.LoadFrom(m_path);
                    }
                }
        	}
        	catch (Exception)
            {
                result = null;
			}
        
            return result;
        }

  }

}
