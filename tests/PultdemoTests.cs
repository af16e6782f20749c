using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Lumos.GUI.Input;
using Pultdemo;
using Xunit;

// The plug-in listens on a fixed port, so its tests run one after another.
public class PultdemoTests
{
    /// <summary>
    /// One fader and no jogs gives 2 + 1 + 6 + 1 = 10 bytes; a count above 255 would wrap in the
    /// byte cast.
    /// </summary>
    static byte[] Packet(ushort[][] faders, ushort[][] jogs)
    {
        MemoryStream body = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(body);
        writer.Write((short)0);
        writer.Write((byte)faders.Length);
        foreach (ushort[] words in faders)
            foreach (ushort word in words)
                writer.Write(word);
        writer.Write((byte)jogs.Length);
        foreach (ushort[] words in jogs)
            foreach (ushort word in words)
                writer.Write(word);
        return body.ToArray();
    }

    /// <summary>
    /// The first word is the value and the second the switch bits; the third is always 0 here.
    /// </summary>
    static ushort[] Words(ushort value, ushort switches)
    {
        return new ushort[] { value, switches, 0 };
    }

    static AbstractInputLayer PultLayer()
    {
        // Gives null once the layer is deregistered, and throws if two layers carry the name
        // "Pult".
        return InputLayerManager.getInstance().InputLayers.SingleOrDefault(layer => layer.Name == "Pult");
    }

    static double Value(string channel)
    {
        return PultLayer().InputChannels.Single(c => c.Name == channel).ChannelValue;
    }

    // Sends the packet until the plug-in shows it arrived: the listener binds on its own thread and
    // does not process the first datagram.
    static void SendUntil(byte[] packet, Func<bool> arrived)
    {
        using (UdpClient client = new UdpClient())
        {
            // At most 250 sends 20 ms apart, about five seconds, and it stops as soon as the value
            // arrives.
            for (int i = 0; i < 250 && !arrived(); i++)
            {
                client.Send(packet, packet.Length, "127.0.0.1", 17486);
                Thread.Sleep(20);
            }
        }
        // Checked again after the loop, so a value that never arrives fails the test instead of
        // passing silently.
        Assert.True(arrived());
    }

    static Plugin Start()
    {
        Plugin plugin = new Plugin();
        plugin.initialize();
        plugin.startup();
        return plugin;
    }

    [Fact]
    public void StartupShowsWindowAndFeedsPacketsIntoThePultChannels()
    {
        Plugin plugin = Start();
        try
        {
            Assert.Contains(Application.OpenForms.Cast<Form>(), form => form is Form1 && form.Visible);
            string[] names = PultLayer().InputChannels.Select(c => c.Name).ToArray();
            // Each fader has Value plus seven buttons (Links, Mitte, Rechts, Button 1–3, Touch),
            // and each jog has Value plus five, so 4 × 8 + 2 × 6 = 44 channels.
            Assert.Equal(4 * 8 + 2 * 6, names.Length);
            Assert.Contains("Fader 4 - Touch", names);
            Assert.Contains("Jog 2 - Button 2", names);

            // Switch word 16384 on fader 4 must set its Touch channel, and 1 on jog 2 must set its
            // Links channel.
            byte[] packet = Packet(
                new[] { Words(100, 0), Words(200, 0), Words(300, 0), Words(400, 16384) },
                new[] { Words(7, 0), Words(9, 1) });
            // It waits on jog 2, the last value in the datagram, before the earlier values are
            // checked.
            SendUntil(packet, () => Value("Jog 2 - Value") == 9);
            Assert.Equal(new double[] { 100, 200, 300, 400, 7 },
                new[] { "Fader 1 - Value", "Fader 2 - Value", "Fader 3 - Value", "Fader 4 - Value", "Jog 1 - Value" }.Select(Value));
            Assert.Equal(1, Value("Fader 4 - Touch"));
            Assert.Equal(1, Value("Jog 2 - Links"));
        }
        finally
        {
            plugin.shutdown();
        }
    }

    [Fact]
    public void ShutdownClosesWindowDeregistersLayerAndFreesThePort()
    {
        Plugin plugin = Start();
        // After the first start is confirmed, shutdown must remove the layer and close the window.
        SendUntil(Packet(new[] { Words(5, 0) }, new ushort[0][]), () => Value("Fader 1 - Value") == 5);
        plugin.shutdown();
        Assert.Null(PultLayer());
        Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), form => form is Form1);

        // A second start receiving on the same port proves that shutdown released the socket.
        plugin = Start();
        try
        {
            SendUntil(Packet(new[] { Words(6, 0) }, new ushort[0][]), () => Value("Fader 1 - Value") == 6);
        }
        finally
        {
            plugin.shutdown();
        }
    }

    [Fact]
    public void SwitchWordSetsOnlyTheButtonsItHolds()
    {
        Plugin plugin = Start();
        try
        {
            // Fader 1: Mitte alone; fader 2: Links alone; jog 1: Button 2 and Rechts.
            SendUntil(Packet(new[] { Words(1, 4), Words(1, 1) }, new[] { Words(1, 4096 + 16) }),
                () => Value("Jog 1 - Value") == 1);
            string[] buttons = { "Links", "Mitte", "Rechts", "Button 1", "Button 2", "Button 3", "Touch" };
            // Every button whose bit is not set must read 0, not only the one that is.
            Assert.Equal(new double[] { 0, 1, 0, 0, 0, 0, 0 }, buttons.Select(b => Value("Fader 1 - " + b)));
            Assert.Equal(new double[] { 1, 0, 0, 0, 0, 0, 0 }, buttons.Select(b => Value("Fader 2 - " + b)));
            Assert.Equal(new double[] { 0, 0, 1, 0, 1 }, buttons.Take(5).Select(b => Value("Jog 1 - " + b)));
        }
        finally
        {
            plugin.shutdown();
        }
    }

    [Fact]
    public void PacketShorterThanItsCountsChangesNothing()
    {
        Plugin plugin = Start();
        try
        {
            SendUntil(Packet(new[] { Words(100, 0) }, new[] { Words(1, 0) }), () => Value("Jog 1 - Value") == 1);
            // This datagram claims one fader and one jog but lacks its last byte; the whole
            // datagram must be dropped, not only the cut-off jog.
            byte[] shortPacket = Packet(new[] { Words(555, 4) }, new[] { Words(2, 0) });
            using (UdpClient client = new UdpClient())
                client.Send(shortPacket, shortPacket.Length - 1, "127.0.0.1", 17486);
            // Once jog 1 reads 3, the short datagram sent earlier is taken as handled, so fader 1
            // must still hold 100 and Mitte 0.
            SendUntil(Packet(new ushort[0][], new[] { Words(3, 0) }), () => Value("Jog 1 - Value") == 3);
            Assert.Equal(100, Value("Fader 1 - Value"));
            Assert.Equal(0, Value("Fader 1 - Mitte"));
        }
        finally
        {
            plugin.shutdown();
        }
    }
}
