// Stand-in for the host program's input layers, which no registry serves: it keeps the registered
// layers and their channels, and prints each channel's new value.
using System;
using System.Collections.Generic;
using org.dmxc.lumos.Kernel.Input;

namespace Lumos.GUI.Input
{
    /// <summary>
    /// A named group of input channels that a plug-in feeds.
    /// </summary>
    public abstract class AbstractInputLayer
    {
        public readonly string Name;
        public readonly List<InputChannel> InputChannels = new List<InputChannel>();

        protected AbstractInputLayer(string id, string name)
        {
            Name = name;
        }
    }

    public class InputChannel
    {
        public readonly string Name;
        private double myValue;

        public InputChannel(AbstractInputLayer layer, EInputChannelType channelType, string name)
        {
            Name = name;
        }

        public double ChannelValue
        {
            get { return myValue; }
            set
            {
                if (myValue != value)
                {
                    myValue = value;
                    Console.WriteLine("{0}: {1}", Name, value);
                }
            }
        }
    }

    public class InputLayerManager
    {
        private static readonly InputLayerManager instance = new InputLayerManager();
        private readonly List<AbstractInputLayer> layers = new List<AbstractInputLayer>();

        public static InputLayerManager getInstance()
        {
            return instance;
        }

        public void registerInputLayer(AbstractInputLayer layer)
        {
            lock (layers)
                layers.Add(layer);
        }

        public void deregisterInputLayer(AbstractInputLayer layer)
        {
            lock (layers)
                layers.Remove(layer);
        }

        /// <summary>
        /// The layers registered now.
        /// </summary>
        public AbstractInputLayer[] InputLayers
        {
            get
            {
                lock (layers)
                    return layers.ToArray();
            }
        }
    }
}
