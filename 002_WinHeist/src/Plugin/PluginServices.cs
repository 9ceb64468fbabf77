using System;
using System.Windows.Forms;

namespace WinHeist.Plugin
{
    public class PluginServices
    {
        public AvailablePlugins AvailablePlugins { get; } = new AvailablePlugins();
        public void FindPlugins(string folder) { }
    }
    public class AvailablePlugins : System.Collections.Generic.List<AvailablePlugin>
    {
        public AvailablePlugin Find(string name) { return null; }
    }
    public class AvailablePlugin
    {
        public PluginInterface.IPlugin Instance { get; set; }
    }
}
