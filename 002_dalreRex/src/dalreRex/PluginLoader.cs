/*
 * Fills the static Plugins list. It loads every file ending in .dll from a Plugins folder relative
 * to the current directory. It then creates an instance of each class that implements
 * IPluginInterface through Activator.CreateInstance, so each such class needs a parameterless
 * constructor. The list starts empty on every call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;
using System;

namespace dalreRex
{
    public class PluginLoader
    {
        public static List<IPluginInterface> Plugins { get; set; }
        public void LoadPlugins()
        {
            Plugins = new List<IPluginInterface>();

            if (Directory.Exists("Plugins"))
            {
                var dllFileNames = Directory.GetFiles("Plugins");

                foreach (var dllFile in dllFileNames)
                {
                    if (dllFile.EndsWith(".dll"))
                    {
                        var assembly = Assembly.LoadFile(Path.GetFullPath(dllFile));
                    }
                }
            }

            var interfaceType = typeof(IPluginInterface);
            // Every assembly in the app domain is scanned, not only the ones just loaded, so
            // implementing classes in the main program are included too.
            var types = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes()).Where(p => interfaceType.IsAssignableFrom(p) && p.IsClass).ToArray();
            foreach (var type in types)
            {
                Plugins.Add((IPluginInterface)Activator.CreateInstance(type));
            }
        }
    }
}
