/*
 * Models one jog wheel of the console as input channels on a shared input layer. The constructor
 * creates and registers one standard channel for the wheel value and five button channels, each
 * named after the control. SetValues then writes one decoded packet record into them, so it relies
 * on construction having registered the channels. The wheel value passes straight through, while
 * the switch word is split into the five button states.
 */
using Lumos.GUI.Input;

namespace Pultdemo
{
    class JogControl : IPultControl
    {
        private string _name;
        /// <summary>
        /// Shared layer passed in by the owner; every channel this control creates is added to it.
        /// </summary>
        private PultInputlayer _inputlayer;

        private InputChannel _jog;
        private InputChannel _button_links;
        private InputChannel _button_mitte;
        private InputChannel _button_rechts;
        private InputChannel _button1;
        private InputChannel _button2;
        private InputChannel _button_touch;
        

        public JogControl(string name, PultInputlayer InputLayer)
        {

            _name = name;
            _inputlayer = InputLayer;

            // Channel names are the control name plus a suffix, e.g. "Jog 1 - Value", so controls
            // sharing one layer get separate channels.
            _jog = new InputChannel(_inputlayer,
                org.dmxc.lumos.Kernel.Input.EInputChannelType.STANDARD,
                _name + " - Value");
            _inputlayer.AddInputChannel(_jog);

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

        }

        #region IPultControl Members

        public string Name
        {
            get { return _name; }
        }

        public void SetValues(ushort wheelValue, ushort switchValues, ushort lcdBack)
        {

            _jog.ChannelValue = wheelValue;

            //Reverse order
            ushort b = switchValues;

            // Buttons are tested from the highest weight down, and each weight found is
            // subtracted, so lower checks see only the remainder. Example: 4113 sets Button 2
            // (leaves 17), clears Button 1, sets Rechts (leaves 1), clears Mitte and sets Links.
            if (b >= 4096)
            {
                b -= 4096;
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
