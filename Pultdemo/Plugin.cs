/*
 * Hooks the console listener into the Lumos GUI plugin life cycle: startup adds the form window
 * and starts listening on its own thread, and shutdown reverses this.
 */
using LumosLIB;
using LumosLIB.Kernel.Log;
using LumosLIB.Tools;
using System.Threading;
using System.Windows.Forms;

namespace Pultdemo
{
    public class Plugin : Lumos.GUI.Plugin.GuiPluginBase
    {
        private static readonly ILumosLog log =
            LumosLogger.getInstance(typeof(Plugin));

        private Listener _listener;
        private Thread _listener_Thread;

        private Form1 myForm = new Form1();

        public Plugin() : 
        base("{1B08EB64-288F-487c-8614-CF7EF81920BC}", "Pult Plugin")
        { }

        protected override void initializePlugin()
        {  }

        protected override void startupPlugin()
        {
            Lumos.GUI.WindowManager.getInstance().AddWindow(myForm);

            _listener = new Listener();
            _listener_Thread = new Thread(_listener.Listen);
            // Listen blocks forever, so it runs off the GUI thread; a background thread does not
            // keep the process alive.
            _listener_Thread.IsBackground = true;
            _listener_Thread.Start();
        }

        protected override void shutdownPlugin()
        {
            Lumos.GUI.WindowManager.getInstance().RemoveWindow(myForm);
            // The thread is stopped before Dispose closes the socket and deregisters the layer.
            _listener_Thread.Abort();
            _listener.Dispose();
        }
    }
}
