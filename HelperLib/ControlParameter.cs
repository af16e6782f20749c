using System;

namespace HelperLib
{
    /// <summary>
    /// Serializable so instances can be passed through BinaryFormatter, as EqualContent does.
    /// </summary>
    [Serializable]
    public class ControlParameter
    {
        /// <summary>
        /// Represents the name of the parameter. As it was entered in SetParameter. Readonly!
        /// </summary>
        public readonly string Name;

        /// <summary>
        /// The Type of the parameter. Was entered with the use of System.Typeof(Name); Readonly!
        /// </summary>
        public readonly Type ParameterType;

        /// <summary>
        /// A short description that explains the propose and function of this Paramter. Is optional
        /// </summary>
        public readonly string Description;

        /// <summary>
        /// Is used as possible choices for the user when in EnumMode. You can't combine this value with ControlParameterOptions.MULTISELECTABLE. If you then try to use it, it will simply be ignored. Is ignored if empty or null.
        /// </summary>
        public readonly object[] EnumValues;

        /// <summary>
        /// Options that determine if the parameter is persistant or visible to the user in the frontend.
        /// </summary>
        public readonly EControlParameterOptions Options;

        /// <summary>
        /// Determines if this parameter has to be visible to the user in the frontend.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                // Visible unless the HIDDEN bit is set; other bits do not affect this.
                if ((Options & EControlParameterOptions.HIDDEN) == (EControlParameterOptions.HIDDEN))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Determines if this parameter can be edited by the user in the frontend.
        /// </summary>
        public bool IsReadonly
        {
            get
            {
                // Read-only exactly when the READONLY bit is set, whatever other flags are
                // combined with it.
                if ((Options & EControlParameterOptions.READONLY) == (EControlParameterOptions.READONLY))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <param name="Name">Name for the parameter</param>
        /// <param name="ParameterType">
        /// Type (typeof)
        /// </param>
        public ControlParameter(string Name, Type ParameterType)
            : this(Name, ParameterType, EControlParameterOptions.DEFAULT)
        {}

        /// <summary>
        /// Creates a new Control Parameter.
        /// </summary>
        /// <param name="Name">Name for the parameter (underscores are not allowed!)</param>
        /// <param name="ParameterType">Type (typeof). Is used to cast if the user has changed values in the frontend.</param>
        /// <param name="Options">Represents all options</param>
        /// <exception cref="ArgumentException">name contains "_". it is not allowed!</exception>
        public ControlParameter(string Name, Type ParameterType, EControlParameterOptions Options)
            : this(Name, ParameterType, Options, "")
        {}

        /// <param name="Name">Name for the parameter</param>
        /// <param name="ParameterType">
        /// Type (typeof)
        /// </param>
        /// <param name="Options">
        /// ControlParameterOptions
        /// </param>
        /// <param name="Description">
        /// Small description for what this ControlParameter does
        /// </param>
        public ControlParameter(string Name, Type ParameterType, EControlParameterOptions Options, string Description)
            : this(Name, ParameterType, Options, Description, null)
        {}

        /// <summary>
        /// Creates a new Control Parameter.
        /// </summary>
        /// <param name="Name">Name for the parameter</param>
        /// <param name="ParameterType">Type (typeof)
        /// </param>
        /// <param name="Options">ControlParameterOptions</param>
        /// <param name="Description">Small description for what this ControlParameter does</param>
        /// <param name="EnumValues">Values for an enum. Is used as possible choices for the user when in EnumMode. You can't combine this value with ControlParameterOptions.MULTISELECTABLE. If you then try to use it, it will simply be ignored. Is ignored if empty or null.</param>
        /// <exception cref="ArgumentException">name contains "_". it is not allowed!</exception>
        public ControlParameter(string Name, Type ParameterType, EControlParameterOptions Options, string Description, object[] EnumValues)
        {
            // A null Name throws NullReferenceException here, before the ArgumentException check
            // can apply. The exception names the parameter "name" in lower case.
            if (Name.Contains("_"))
            {
                throw new ArgumentException("Name contains \"_\". Thats not allowed!", "name");
            }

            // Only Name is checked; Description, EnumValues and ParameterType are stored as given,
            // null included. The EnumValues array is kept by reference, so later changes to it are
            // visible through this instance.
            this.Name = Name;
            this.Description = Description;
            this.EnumValues = EnumValues;
            this.Options = Options;
            this.ParameterType = ParameterType;
        }
    }
}
