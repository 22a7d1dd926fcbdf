// Stand-in for InstallUtil.exe: does InstallUtil's part for an assembly's [RunInstaller(true)] installers,
// because Mono's own installutil gives the installer no Context, calls Install even for /u, and Mono's
// Installer.Install raises no BeforeInstall.
// Usage: InstallHost install|uninstall <assembly path>
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;

namespace InstallHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2 || (args[0] != "install" && args[0] != "uninstall"))
            {
                Console.Error.WriteLine("usage: InstallHost install|uninstall <assembly path>");
                return 2;
            }
            string path = Path.GetFullPath(args[1]);
            return args[0] == "install" ? Install(path) : Uninstall(path);
        }

        /// <summary>The state file that InstallUtil keeps beside the assembly.</summary>
        public static string StatePath(string assemblyPath)
        {
            return Path.ChangeExtension(assemblyPath, ".InstallState");
        }

        /// <summary>Creates each [RunInstaller(true)] installer of the assembly with the context InstallUtil gives it.</summary>
        public static Installer[] CreateInstallers(string assemblyPath)
        {
            var list = new ArrayList();
            foreach (Type t in Assembly.LoadFrom(assemblyPath).GetTypes())
            {
                var attr = (RunInstallerAttribute)Attribute.GetCustomAttribute(t, typeof(RunInstallerAttribute));
                if (attr == null || !attr.RunInstaller || !typeof(Installer).IsAssignableFrom(t) || t.IsAbstract) continue;
                var installer = (Installer)Activator.CreateInstance(t);
                // Only assemblypath goes into the context here, whereas InstallUtil also puts its
                // command-line options, such as logfile, into the context's parameters.
                installer.Context = new InstallContext();
                installer.Context.Parameters["assemblypath"] = assemblyPath;
                list.Add(installer);
            }
            return (Installer[])list.ToArray(typeof(Installer));
        }

        public static int Install(string assemblyPath)
        {
            Installer[] installers = CreateInstallers(assemblyPath);
            var states = new Hashtable[installers.Length];
            int done = 0;
            try
            {
                for (; done < installers.Length; done++)
                {
                    states[done] = new Hashtable();
                    Console.WriteLine("Installing " + installers[done].GetType().FullName);
                    // The framework's Installer.Install raises BeforeInstall first; Mono's does not.
                    typeof(Installer).GetMethod("OnBeforeInstall", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(installers[done], new object[] { states[done] });
                    installers[done].Install(states[done]);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Install failed: " + (ex is TargetInvocationException ? ex.InnerException.Message : ex.Message));
                for (int i = Math.Min(done, installers.Length - 1); i >= 0; i--)
                {
                    Console.WriteLine("Rolling back " + installers[i].GetType().FullName);
                    try { installers[i].Rollback(states[i]); } catch (Exception rex) { Console.WriteLine("Rollback error: " + rex.Message); }
                }
                File.Delete(StatePath(assemblyPath));
                return 1;
            }
            for (int i = 0; i < installers.Length; i++) installers[i].Commit(states[i]);
            using (var fs = File.Create(StatePath(assemblyPath))) new BinaryFormatter().Serialize(fs, states);
            foreach (Hashtable s in states)
                foreach (DictionaryEntry e in s) Console.WriteLine("  saved " + e.Key + " = " + e.Value);
            Console.WriteLine("The install completed.");
            return 0;
        }

        public static int Uninstall(string assemblyPath)
        {
            string statePath = StatePath(assemblyPath);
            if (!File.Exists(statePath))
            {
                Console.WriteLine("No saved install state at " + statePath);
                return 1;
            }
            Hashtable[] states;
            using (var fs = File.OpenRead(statePath)) states = (Hashtable[])new BinaryFormatter().Deserialize(fs);
            Installer[] installers = CreateInstallers(assemblyPath);
            for (int i = installers.Length - 1; i >= 0; i--)
            {
                Console.WriteLine("Uninstalling " + installers[i].GetType().FullName);
                installers[i].Uninstall(i < states.Length ? states[i] : new Hashtable());
            }
            File.Delete(statePath);
            Console.WriteLine("The uninstall completed.");
            return 0;
        }
    }
}
