/*
 * Presents the AVR timer calculator to a plugin host through IPlugin. Fixed strings supply the
 * name, author, version, description and menu caption, and FormSize and ControlBorderStyle give
 * the window settings the host receives along with MainInterface. Host holds whatever the host
 * assigns, and Initialize and Dispose do nothing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using PluginInterface;

namespace AVRTimerPlugin
{
    public class AVRTimer : IPlugin
    {
        private string _name = "AVRTimer";

        public string Name
        {
            get { return _name; }
        }


        private string _author = "Alex Sample";

        public string Author
        {
            get { return _author; }
        }


        private string _version = "1.0";

        public string Version
        {
            get { return _version; }
        }


        private string _description = "AVR Timer calculator";

        public string Description
        {
            get { return _description; }
        }

        private string _menuItem = "AVR Timer";

        public string MenuItemCaption
        {
            get { return _menuItem; }
        }


        IPluginHost _host;

        public IPluginHost Host
        {
            get
            {
                return _host;
            }
            set
            {
                _host = value;
            }
        }

        /// <summary>
        /// The host receives this fixed 280 by 285 size.
        /// </summary>
        private Size _formSize = new Size(280, 285);

        public Size FormSize
        {
            get { return _formSize; }
        }

        private FormBorderStyle _formBorderStyle = FormBorderStyle.FixedToolWindow;

        public FormBorderStyle ControlBorderStyle
        {
            get { return _formBorderStyle; }
        }

        /// <summary>
        /// The control is created once, when the plugin object is built, and every read of
        /// MainInterface returns that same instance.
        /// </summary>
        private UserControl _mainInterface = new AVRTimerControl();
        public UserControl MainInterface
        {
            get { return _mainInterface; }
        }

        public void Initialize()
        {
        }

        public void Dispose()
        {
        }

    }
}
