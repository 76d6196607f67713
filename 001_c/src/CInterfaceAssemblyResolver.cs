/*
 * Loads the LabVIEW interop assembly from a caller-chosen directory when assembly resolution asks
 * for it, so Path must be set before Resolver runs.
 */
using System;
using System.Reflection;
using System.IO;
using System.Runtime.CompilerServices;
using System.Globalization;

namespace c
{
	internal sealed class CInterfaceAssemblyResolver
	{
		private static string m_path;
		public static String Path {
			get { return m_path; }
			// Takes a directory, and the getter then returns that directory with the DLL file name
			// appended.
			set { m_path = value + @"\NationalInstruments.LabVIEW130.dll"; }
		}
		
		private static AssemblyName m_assemblyName;

		public static Assembly Resolver(Object sender, ResolveEventArgs args)
		{
			Assembly result = null;

			try
	        {
	            // Get the assembly name
	            string assembly = args.Name;
	            if (assembly != null && assembly.Length != 0)
	            {
	                // The lookup is case insensitive, so there is no need to normalize the case.
	                assembly = assembly.Trim();
	                // Compares only the name's leading characters, so a full display name with a
	                // version suffix after the simple name still matches.
	                if (0 == String.Compare
                    (
                        assembly.ToLower(CultureInfo.InvariantCulture),
                        0,
                        "nationalinstruments.labview130",
                        0,
                        "nationalinstruments.labview130".Length,
                        true,
                        CultureInfo.InvariantCulture
                    ))

	                {
	                    // If Path was never set, m_path is null and LoadFrom throws.
	                    result = Assembly.LoadFrom(m_path);
	                }
	            }
	        } // try
	        catch (Exception e)
	        {
	            // Any load failure returns null, which leaves the assembly unresolved.
	            result = null;
	        } // catch
			
			return result;
		}
	}
}
