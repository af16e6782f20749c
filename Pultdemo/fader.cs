/*
 * Models one console fader as eight input channels on a shared input layer: a standard channel for
 * the fader value and seven button channels, one of them for touch. The constructor creates and
 * registers all of them. SetValues, called once per received record, copies the value through and
 * splits the switch word into on/off button states.
 */
using Lumos.GUI.Input;

namespace Pultdemo
{
    class fader:IPultControl
    {
        private string _name;
        /// <summary>
        /// Layer supplied by the caller and shared with the other controls; channels are added to
        /// it in constructor order.
        /// </summary>
        private PultInputlayer _inputlayer;

        private InputChannel _fader;
        private InputChannel _button_links;
        private InputChannel _button_mitte;
        private InputChannel _button_rechts;
        private InputChannel _button1;
        private InputChannel _button2;
        private InputChannel _button3;
        private InputChannel _button_touch;
        

        public fader(string name, PultInputlayer InputLayer)
        {

            _name = name;
            _inputlayer = InputLayer;

            // Each channel name is the control name plus a suffix, e.g. "Fader 1 - Touch", which
            // keeps the four faders apart on one layer.
            _fader = new InputChannel(_inputlayer,
                org.dmxc.lumos.Kernel.Input.EInputChannelType.STANDARD,
                _name + " - Value");
            _inputlayer.AddInputChannel(_fader);

            _button_links = new InputChannel(_inputlayer,
                org.dmxc.lumos.Kernel.Input.EInputChannelType.BUTTON,
                _name + " - Links");
            _inputlayer.AddInputChannel(_button_links);

            _button_mitte = new InputChannel(_inputlayer,
                org.dmxc.lumos.Kernel.Input.EInputChannelType.BUTTON,
                _name + " - Mitte");
            _inputlayer.AddInputChannel(_button_mitte);

            _button_rechts = new InputChannel(_inputlayer,
                org.dmxc.lumos.Kernel.Input.EInputChannelType.BUTTON,
                _name + " - Rechts");
            _inputlayer.AddInputChannel(_button_rechts);

            _button1 = new InputChannel(_inputlayer,
                org.dmxc.lumos.Kernel.Input.EInputChannelType.BUTTON,
                _name + " - Button 1");
            _inputlayer.AddInputChannel(_button1);

            _button2 = new InputChannel(_inputlayer,
                org.dmxc.lumos.Kernel.Input.EInputChannelType.BUTTON,
                _name + " - Button 2");
            _inputlayer.AddInputChannel(_button2);

            _button3 = new InputChannel(_inputlayer,
                org.dmxc.lumos.Kernel.Input.EInputChannelType.BUTTON,
                _name + " - Button 3");
            _inputlayer.AddInputChannel(_button3);

            _button_touch = new InputChannel(_inputlayer,
                org.dmxc.lumos.Kernel.Input.EInputChannelType.BUTTON,
                _name + " - Touch");
            _inputlayer.AddInputChannel(_button_touch);

        }

        #region IPultControl Members

        public string Name
        {
            get { return _name; }
        }

        public void SetValues(ushort faderValue, ushort switchValues, ushort lcdBack)
        {

            // The raw 16-bit value is passed on without scaling.
            _fader.ChannelValue = faderValue;

            //Reverse order
            ushort b = switchValues;

            // Weights are checked from highest to lowest and subtracted when present: Touch 16384,
            // Button 3 4096, Button 2 1024, Button 1 256, Rechts 16, Mitte 4, Links 1. Example:
            // 16644 sets Touch (leaves 260), clears Button 3 and Button 2, sets Button 1 (leaves
            // 4), clears Rechts, sets Mitte (leaves 0) and clears Links.
            if (b >= 16384)
            {
                b -= 16384;
                _button_touch.ChannelValue = 1;
            }
            else
                _button_touch.ChannelValue = 0;

            if (b >= 4096)
            {
                b -= 4096;
                _button3.ChannelValue = 1;
            }
            else
                _button3.ChannelValue = 0;

            if (b >= 1024)
            {
                b -= 1024;
                _button2.ChannelValue = 1;
            }
            else
                _button2.ChannelValue = 0;

            if (b >= 256)
            {
                b -= 256;
                _button1.ChannelValue = 1;
            }
            else
                _button1.ChannelValue = 0;

            if (b >= 16)
            {
                b -= 16;
                _button_rechts.ChannelValue = 1;
            }
            else
                _button_rechts.ChannelValue = 0;

            if (b >= 4)
            {
                b -= 4;
                _button_mitte.ChannelValue = 1;
            }
            else
                _button_mitte.ChannelValue = 0;

            // Every branch writes 0 or 1, so a button absent from the word is released rather than
            // left at its previous state.
            if (b >= 1)
            {
                b -= 1;
                _button_links.ChannelValue = 1;
            }
            else
                _button_links.ChannelValue = 0;
        }

        #endregion
    }
}
