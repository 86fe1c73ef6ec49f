using DalmeVik.Config.Items;

namespace DalmeVik.Config.Schemas.Security
{
    /// <summary>
    /// Values the tag-configuration elements take when the user gives none.
    /// </summary>
    public static class TagConfigurationElement
    {
        /// <summary>
        /// The data type of a new tag group.
        /// </summary>
        public static readonly DataType DEFAULT_DATA_TYPE = DataType.Group;
    }
}
