// Stand-in for the host program's plug-in base and window manager, which no registry serves: the
// host's part (an example, a test) drives the lifecycle through the public calls.
using System.Windows.Forms;

namespace Lumos.GUI.Plugin
{
    public abstract class GuiPluginBase
    {
        protected GuiPluginBase(string id, string name)
        {
        }

        protected abstract void initializePlugin();
        protected abstract void startupPlugin();
        protected abstract void shutdownPlugin();

        public void initialize()
        {
            initializePlugin();
        }

        public void startup()
        {
            startupPlugin();
        }

        public void shutdown()
        {
            shutdownPlugin();
        }
    }
}

namespace Lumos.GUI
{
    public class WindowManager
    {
        private static readonly WindowManager instance = new WindowManager();

        public static WindowManager getInstance()
        {
            return instance;
        }

        public void AddWindow(Form window)
        {
            window.Show();
        }

        public void RemoveWindow(Form window)
        {
            window.Close();
        }
    }
}
