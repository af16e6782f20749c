/*
 * Receives UDP packets from the console and spreads their values onto registered input channels.
 * The constructor registers one input layer and builds four faders and two jogs on it. Listen then
 * blocks in an endless receive loop and hands each datagram to ProcessPaket, which parses counted
 * fader and jog records and calls each control's SetValues. Dispose closes the socket and
 * deregisters the layer.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Lumos.GUI.Input;

namespace Pultdemo
{
    public class Listener : IDisposable
    {

        private UdpClient newsock;
        private PultInputlayer inputlayer =
        new PultInputlayer(
            "{2031F439-7A7C-4c82-8ACC-47BD2585B8ED}",
            "Pult");

        List<JogControl> jogs = new List<JogControl>();
        List<fader> faders = new List<fader>();

        #region Constructor

        public Listener()
        {
            InputLayerManager.getInstance().registerInputLayer(inputlayer);

            faders.Add(new fader("Fader 1", inputlayer));
            faders.Add(new fader("Fader 2", inputlayer));
            faders.Add(new fader("Fader 3", inputlayer));
            faders.Add(new fader("Fader 4", inputlayer));

            jogs.Add(new JogControl("Jog 1", inputlayer));
            jogs.Add(new JogControl("Jog 2", inputlayer));
            
        }

        #endregion Constructor

        #region Methodes

        public void Listen()
        {
            // Binds all local interfaces on port 0x444E; the first datagram received is discarded
            // before the loop starts.
            IPEndPoint ep = new IPEndPoint(IPAddress.Any, 0x444E);
            newsock = new UdpClient(ep);
            IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
            newsock.Receive(ref sender);
            // The loop has no exit condition; it runs until an exception or the end of the thread
            // stops it.
            while (true)
            {
                Byte[] bytes = newsock.Receive(ref sender);
                ProcessPaket(bytes);
                System.Threading.Thread.Sleep(1);
            }
        }

        void ProcessPaket(byte[] bytes)
        {
            if (bytes == null || bytes.Length < 3)
                return;

            // Layout: byte 2 holds the fader count, then six bytes per fader follow (value,
            // switches and LCD word, each two bytes in machine byte order), then one jog-count
            // byte and six bytes per jog.
            int FaderCount = bytes[2];
            // Guarantees that the jog-count byte at FaderCount*6+3 exists; a packet that is too
            // short is dropped whole.
            if (bytes.Length < FaderCount * 6 + 4)
                return;
            List<ushort> faderValues = new List<ushort>();
            List<ushort> faderSwitches = new List<ushort>();
            List<ushort> faderLcdBacks = new List<ushort>();
            for (int i = 0; i < FaderCount; i++)
            {
                faderValues.Add(BitConverter.ToUInt16(bytes, i * 6 + 3));
                faderSwitches.Add(BitConverter.ToUInt16(bytes, i * 6 + 5));
                faderLcdBacks.Add(BitConverter.ToUInt16(bytes, i * 6 + 7));
            }

            int JogCount = bytes[FaderCount*6+3];
            // Example: 4 faders and 2 jogs need at least 24+12+4 = 40 bytes; the last jog's LCD
            // word starts at 1*6+8+24 = 38.
            if (bytes.Length < FaderCount * 6 + JogCount * 6 + 4)
                return;
            List<ushort> jogWheelValues = new List<ushort>();
            List<ushort> jogSwitches = new List<ushort>();
            List<ushort> jogLcdBacks = new List<ushort>();
            for (int i = 0; i < JogCount; i++)
            {
                jogWheelValues.Add(BitConverter.ToUInt16(bytes, i * 6 + 4 + FaderCount * 6));
                jogSwitches.Add(BitConverter.ToUInt16(bytes, i * 6 + 6 + FaderCount * 6));
                jogLcdBacks.Add(BitConverter.ToUInt16(bytes, i * 6 + 8 + FaderCount * 6));
            }
            
            // Math.Min ignores records beyond the built controls and leaves controls without a
            // record unchanged.
            for (int i = 0; i < Math.Min(FaderCount, faders.Count); i++)
                faders[i].SetValues(faderValues[i],faderSwitches[i],faderLcdBacks[i]);

            for (int i = 0; i < Math.Min(JogCount, jogs.Count); i++)
                jogs[i].SetValues(jogWheelValues[i], jogSwitches[i], jogLcdBacks[i]);

        }
    
        #endregion Methodes

        public void Dispose()
        {
            newsock.Close();
            InputLayerManager.getInstance().deregisterInputLayer(inputlayer);
        }
    }
}
