using System.Drawing;
using System.Windows.Forms;

namespace PluginInterface
{
    /// <summary>
    /// The contract a WinHeist plug-in implements. The host finds it in the Plugins folder, sets
    /// Host, calls Initialize and shows MainInterface in a window of FormSize.
    /// </summary>
    public interface IPlugin
    {
        IPluginHost Host { get; set; }
        string Name { get; }
        string Description { get; }
        string Author { get; }
        string Version { get; }
        string MenuItemCaption { get; }
        Size FormSize { get; }
        FormBorderStyle ControlBorderStyle { get; }
        UserControl MainInterface { get; }
        void Initialize();
        void Dispose();
    }

    /// <summary>
    /// The host program as a plug-in sees it.
    /// </summary>
    public interface IPluginHost
    {
    }
}
