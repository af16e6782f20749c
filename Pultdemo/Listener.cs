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
            byte[] Buff;
            Int16 BuffLength = 0;
            // Port 0x444E is 17486, on every local interface. A second Listen call would try to
            // bind the same port again.
            IPEndPoint ep = new IPEndPoint(IPAddress.Any, 0x444E);
            newsock = new UdpClient(ep);
            IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
            // The first datagram is received and not processed, so only the packets after it reach
            // ProcessPaket.
            Buff = newsock.Receive(ref sender);
            // Receive blocks, so this thread only ends when it is aborted or the socket is closed.
            while (true)
            {
                Byte[] bytes = newsock.Receive(ref sender);
                ProcessPaket(bytes);
                System.Threading.Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Layout: bytes 0-1 hold a length, byte 2 a fader count, then 6 bytes per fader, one
        /// jog-count byte, then 6 bytes per jog. Each 6-byte block is three UInt16 values in
        /// machine byte order.
        /// </summary>
        void ProcessPaket(byte[] bytes)
        {
            if (bytes == null || bytes.Length < 3)
                return;

            Int16 length = BitConverter.ToInt16(bytes, 0);

            int FaderCount = (int)bytes[2];
            // This check also covers the jog-count byte. With 4 faders the packet needs 28 bytes,
            // and the jog count is at offset 27.
            if (bytes.Length < FaderCount * 6 + 4)
                return;
            List<ushort> fader1 = new List<ushort>();
            List<ushort> fader2 = new List<ushort>();
            List<ushort> switches1 = new List<ushort>();
            for (int i = 0; i < FaderCount; i++)
            {
                UInt16 value;
                value = BitConverter.ToUInt16(bytes, i * 6 + 3);
                fader1.Add(value);
                value = BitConverter.ToUInt16(bytes, i * 6 + 5);
                fader2.Add(value);
                value = BitConverter.ToUInt16(bytes, i * 6 + 7);
                switches1.Add(value);
            }

            // The jog blocks start one byte after the jog count. With 4 faders they start at
            // offset 28, and 2 jogs need 40 bytes in all.
            int JogCount = (int)bytes[FaderCount*6+3];
            if (bytes.Length < FaderCount * 6 + JogCount * 6 + 4)
                return;
            List<ushort> jog1 = new List<ushort>();
            List<ushort> jog2 = new List<ushort>();
            List<ushort> switches2 = new List<ushort>();
            for (int i = 0; i < JogCount; i++)
            {
                UInt16 value;
                value = BitConverter.ToUInt16(bytes, i * 6 + 4 + FaderCount * 6);
                jog1.Add(value);
                value = BitConverter.ToUInt16(bytes, i * 6 + 6 + FaderCount * 6);
                jog2.Add(value);
                value = BitConverter.ToUInt16(bytes, i * 6 + 8 + FaderCount * 6);
                switches2.Add(value);
            }
            
            // Extra controls in the packet beyond the 4 faders and 2 jogs built here are ignored.
            // If the packet has fewer, the remaining controls keep their last values.
            for (int i = 0; i < Math.Min(FaderCount, faders.Count); i++)
                faders[i].SetValues(fader1[i],fader2[i],switches1[i]);

            for (int i = 0; i < Math.Min(JogCount, jogs.Count); i++)
                jogs[i].SetValues(jog1[i], jog2[i], switches2[i]);

        }
    
        #endregion Methodes

        /// <summary>
        /// This method assumes Listen has already created the socket.
        /// </summary>
        public void Dispose()
        {
            newsock.Close();
            InputLayerManager.getInstance().deregisterInputLayer(inputlayer);
        }
    }
}
