using Lumos.GUI.Input;

namespace Pultdemo
{
    /// <summary>
    /// The input layer of the control desk; fader and JogControl add their channels to it.
    /// </summary>
    public class PultInputlayer : AbstractInputLayer
    {
        public PultInputlayer(string id, string name)
            : base(id, name)
        { }

        public void AddInputChannel(InputChannel channel)
        {
            InputChannels.Add(channel);
        }
    }
}
