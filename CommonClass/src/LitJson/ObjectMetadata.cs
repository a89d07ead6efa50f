#region Header
/**
 * ObjectMetadata.cs
 *   Stores information about an object type.
 **/
#endregion


using System;
using System.Collections.Generic;


namespace LitJson
{
    /// <summary>
    /// Records how an object or dictionary type maps to JSON: its element type, whether it is a
    /// dictionary, and its properties keyed by name.
    /// </summary>
    internal struct ObjectMetadata
    {
        private Type element_type;
        private bool is_dictionary;
        private IDictionary<string, PropertyMetadata> properties;

        public Type ElementType
        {
            get
            {
				// An unset element type, as in a default struct, reads as JsonData.
				if (element_type == null)
					return typeof(JsonData);

                return element_type;
            }

            set { element_type = value; }
        }

        public bool IsDictionary
        {
            get { return is_dictionary; }
            set { is_dictionary = value; }
        }

        /// <summary>
        /// Has no default, so it stays null until it is assigned.
        /// </summary>
        public IDictionary<string, PropertyMetadata> Properties
        {
            get { return properties; }
            set { properties = value; }
        }
    }
}
