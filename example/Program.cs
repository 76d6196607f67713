extern alias lv130;
extern alias lv120;

using System;
using System.IO;
using System.Reflection;

namespace example
{
    /// <summary>
    /// Does the caller's part: points both resolvers at FOLDER, hooks them to the runtime and loads each NAME.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            lv130::c.CInterfaceAssemblyResolver.Path = args[0];
            lv120::c.CInterfaceAssemblyResolver.Path = args[0];
            AppDomain.CurrentDomain.AssemblyResolve += lv130::c.CInterfaceAssemblyResolver.Resolver;
            AppDomain.CurrentDomain.AssemblyResolve += lv120::c.CInterfaceAssemblyResolver.Resolver;

            for (int i = 1; i < args.Length; i++)
            {
                try
                {
                    Console.WriteLine(Assembly.Load(args[i]).Location);
                }
                catch (FileNotFoundException)
                {
                    Console.WriteLine(args[i] + ": not found");
                }
            }
        }
    }
}
