using System;

namespace HelperLib
{
    /// <summary>
    /// Represents the options that determines whether a ControlParameter is represented in the frontend.
    /// </summary>
    [Flags]
    public enum EControlParameterOptions
    {
        /// <summary>
        /// No option is set.
        /// </summary>
        NONE = 0,
        /// <summary>
        /// Last given value is afterwards also used after a level change or a restart. It is also represented in the frontend.
        /// </summary>
        PERSISTANT = 1,

        /// <summary>
        /// User can only see this parameter in the frontend, but can't change it.
        /// </summary>
        READONLY = 2,
        /// <summary>
        /// User can't see this parameter at all in the frontend.
        /// </summary>
        HIDDEN = 4,
		 /// <summary>
		 /// Described on EnumValues as not combinable with enum choices; this enum itself does not
		 /// prevent setting both.
		 /// </summary>
		 MULTISELECTABLE = 8,
        /// <summary>
        /// 9 = PERSISTANT | MULTISELECTABLE
        /// </summary>
        DEFAULT = PERSISTANT | MULTISELECTABLE
        
    }


}
