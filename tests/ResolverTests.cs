/*
 * Tests two copies of the same resolver type, brought in under separate extern aliases, through
 * two shared helpers. Each test passes lambdas for the static Path and the Resolver handler, so
 * one helper serves both copies. The first helper puts a dll where Path points, hooks the handler
 * to the runtime and loads by display name. The second calls the handler directly and expects
 * null.
 */
extern alias lv130;
extern alias lv120;

using System;
using System.IO;
using System.Reflection;
using Xunit;
using R130 = lv130::c.CInterfaceAssemblyResolver;
using R120 = lv120::c.CInterfaceAssemblyResolver;

namespace tests
{
    /// <summary>
    /// One class, so the tests that set the resolvers' static Path never run at once.
    /// </summary>
    public class ResolverTests
    {
        private static void ResolvesFromPath(Action<string> setPath, Func<string> getPath, ResolveEventHandler resolver, string name)
        {
            // A fresh temp directory per call keeps files from earlier tests out of the way.
            setPath(Directory.CreateTempSubdirectory().FullName);
            File.Copy(System.IO.Path.Combine(AppContext.BaseDirectory, "standins", name + ".dll"), getPath());
            // The handler is never removed, so it stays hooked for the rest of the test process.
            AppDomain.CurrentDomain.AssemblyResolve += resolver;

            // The display name is lowercased, so the load succeeds only if the handler accepts
            // that spelling.
            Assembly loaded = Assembly.Load(name.ToLowerInvariant() + ", Version=1.0.0.0, Culture=neutral, PublicKeyToken=null");

            Assert.Equal(getPath(), loaded.Location);
        }

        private static void GivesNull(Action<string> setPath, ResolveEventHandler resolver, string name, string otherName)
        {
            setPath(Directory.CreateTempSubdirectory().FullName);

            // In an empty directory the handler must return null for the other alias's name, for
            // an empty name, and even for its own name, since no file exists there.
            Assert.Null(resolver(null, new ResolveEventArgs(otherName)));
            Assert.Null(resolver(null, new ResolveEventArgs("")));
            Assert.Null(resolver(null, new ResolveEventArgs(name)));
        }

        [Fact]
        public void Part001ResolvesLabVIEW130FromPath()
        {
            ResolvesFromPath(p => R130.Path = p, () => R130.Path, R130.Resolver, "NationalInstruments.LabVIEW130");
        }

        [Fact]
        public void Part001GivesNullForOtherNamesAndMissingFile()
        {
            GivesNull(p => R130.Path = p, R130.Resolver, "NationalInstruments.LabVIEW130", "NationalInstruments.LabVIEW120");
        }

        [Fact]
        public void Part002ResolvesLabVIEW120FromPath()
        {
            ResolvesFromPath(p => R120.Path = p, () => R120.Path, R120.Resolver, "NationalInstruments.LabVIEW120");
        }

        [Fact]
        public void Part002GivesNullForOtherNamesAndMissingFile()
        {
            GivesNull(p => R120.Path = p, R120.Resolver, "NationalInstruments.LabVIEW120", "NationalInstruments.LabVIEW130");
        }
    }
}
