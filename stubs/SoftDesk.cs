// Stand-in for the host program's live control contract, which no registry serves: only what the
// desk controls implement.
using System;
using org.dmxc.lumos.Kernel.Input;

namespace SoftDesk
{
    public delegate void PropertyChanged(object sender, string propertyName);

    /// <summary>
    /// A control whose value the host sends on to its outputs.
    /// </summary>
    public interface ISoftpultControl
    {
        object ControlValue { get; set; }
        EInputChannelType ValueType { get; }
        event EventHandler ControlValueChanged;
        event PropertyChanged PropertyChanged;
    }
}
