using System;
using System.Windows.Forms;
using Lumos.GUI.Input;

namespace PluginHost
{
    /// <summary>
    /// Loads the desk plug-in as the host program does: initialise, start up, run its window until
    /// it is closed, then shut down.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Pultdemo.Plugin plugin = new Pultdemo.Plugin();
            plugin.initialize();
            plugin.startup();
            foreach (AbstractInputLayer layer in InputLayerManager.getInstance().InputLayers)
                Console.WriteLine("Input layer {0}: {1} channels", layer.Name, layer.InputChannels.Count);
            Console.WriteLine("Listening on UDP port 17486; close the window to stop.");

            Application.Run(Application.OpenForms[0]);
            plugin.shutdown();
            Console.WriteLine("Shut down; {0} input layers registered.", InputLayerManager.getInstance().InputLayers.Length);
        }
    }
}
