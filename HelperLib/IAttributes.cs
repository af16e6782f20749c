/*
 * Declares an object with a settable Name and a read-only VisibleName, whose ControlParameter list
 * describes values read and written by name.
 */
using System.Collections.Generic;

namespace HelperLib 
{
    /// <summary>
    /// Defines a Read- / Write Property
    /// </summary>
	public interface IAttributes 
	{
        string Name
        {
            get;
            set;
        }

        string VisibleName
        {
            get;
        }

        List<ControlParameter> Parameters
        {
            get;
        }

        object getParameter(string name);

        void setParameter(string name, object value);

    }

}
