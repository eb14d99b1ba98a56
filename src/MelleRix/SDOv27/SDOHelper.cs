namespace SDOv27
{
    // Reads and writes a named field of any host data object: a record, a posting's header or one of its items
    public static class SDOHelper
    {
        /// <summary>
        /// The field name is resolved at run time, so an unknown name fails only when the call is
        /// made.
        /// </summary>
        public static object Read(object dataObject, string fieldName)
        {
            return ((dynamic)dataObject).Fields.Item(fieldName).Value;
        }

        public static void Write(object dataObject, string fieldName, object value)
        {
            ((dynamic)dataObject).Fields.Item(fieldName).Value = value;
        }
    }
}
