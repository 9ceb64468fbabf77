using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using PluginInterface;

namespace WinHeist.Plugin
{
    /// <summary>
    /// Finds the plug-ins in a folder and keeps them in AvailablePlugins. It is also the host that
    /// every plug-in it creates is given.
    /// </summary>
    public class PluginServices : IPluginHost
    {
        private AvailablePlugins _availablePlugins = new AvailablePlugins();

        public AvailablePlugins AvailablePlugins
        {
            get { return _availablePlugins; }
        }

        public PluginServices()
        {
        }

        /// <summary>
        /// Replaces the list with the plug-ins found in the *.dll files of folder. A missing folder
        /// gives an empty list, and a file that is not a .NET assembly is passed over.
        /// </summary>
        public void FindPlugins(string folder)
        {
            _availablePlugins.Clear();
            if (!Directory.Exists(folder)) return;

            foreach (string file in Directory.GetFiles(folder, "*.dll"))
            {
                AddPlugins(file);
            }
        }

        /// <summary>
        /// Creates, hooks up and keeps one instance of each public, non-abstract IPlugin class in
        /// the assembly file.
        /// </summary>
        private void AddPlugins(string file)
        {
            Type[] types;
            try
            {
                types = Assembly.LoadFrom(file).GetTypes();
            }
            catch (BadImageFormatException)
            {
                return;
            }
            catch (FileLoadException)
            {
                return;
            }
            catch (ReflectionTypeLoadException)
            {
                return;
            }

            foreach (Type type in types)
            {
                if (!type.IsPublic || type.IsAbstract || !typeof(IPlugin).IsAssignableFrom(type)) continue;

                AvailablePlugin plugin = new AvailablePlugin();
                plugin.AssemblyPath = file;
                plugin.Instance = (IPlugin)Activator.CreateInstance(type);
                plugin.Instance.Host = this;
                plugin.Instance.Initialize();
                _availablePlugins.Add(plugin);
            }
        }
    }

    /// <summary>
    /// The plug-ins found, in the order they were found.
    /// </summary>
    public class AvailablePlugins : List<AvailablePlugin>
    {
        /// <summary>
        /// Returns the plug-in whose Name is name, or null when there is none.
        /// </summary>
        public AvailablePlugin Find(string name)
        {
            foreach (AvailablePlugin plugin in this)
            {
                if (plugin.Instance.Name == name) return plugin;
            }
            return null;
        }
    }

    /// <summary>
    /// One plug-in instance and the assembly file it came from.
    /// </summary>
    public class AvailablePlugin
    {
        public IPlugin Instance { get; set; }

        public string AssemblyPath { get; set; }
    }
}
