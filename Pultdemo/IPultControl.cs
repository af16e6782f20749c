/*
 * Common contract for console controls, exposing only their display name.
 */
namespace Pultdemo
{
    public interface IPultControl
    {
        string Name { get; }
    }
}
