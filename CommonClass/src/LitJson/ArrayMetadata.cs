#region Header
/**
 * ArrayMetadata.cs
 *   Stores information about an array type.
 **/
#endregion


using System;


namespace LitJson
{
    /// <summary>
    /// Records how an array or list type maps to JSON: its element type, and whether it is an array
    /// or a list.
    /// </summary>
    internal struct ArrayMetadata
    {
        private Type element_type;
        private bool is_array;
        private bool is_list;

        public Type ElementType
        {
            get
            {
				// An unset element type, as in default(ArrayMetadata), reads as JsonData.
				if (element_type == null)
					return typeof(JsonData);

                return element_type;
            }

            set { element_type = value; }
        }

        public bool IsArray
        {
            get { return is_array; }
            set { is_array = value; }
        }

        public bool IsList
        {
            get { return is_list; }
            set { is_list = value; }
        }
    }
}
