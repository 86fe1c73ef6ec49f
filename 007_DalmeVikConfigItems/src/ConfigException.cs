/*
 * Defines the exceptions that the configuration items raise, each tied to one ConfigErrorCodes
 * value that is passed to DalmeVikException. The parameter-carrying ones derive from
 * InvalidParameterException. It stores an item or parameter name and substitutes that name into
 * the base message text, so its subclasses only choose another error code through the protected
 * constructor. The tag size and count exceptions carry nothing beyond their code.
 */
using System;

namespace DalmeVik.Config.Items
{
    public class InvalidParameterException : DalmeVikException
    {
        private string
             _ParamName;

        public InvalidParameterException(string paramName)
            : base(ConfigErrorCodes.TERRCODE_OPC_TOOL_INVALID_PARAMETER)
        {
            ParameterName = paramName;
        }

        /// <summary>
        /// Lets subclasses reuse the name handling under their own error code instead of the
        /// invalid-parameter code.
        /// </summary>
        protected InvalidParameterException(string paramName, int errorCode)
            : base(errorCode)
        {
            ParameterName = paramName;
        }

        public string ParameterName
        {
            // A null name reads back as an empty string.
            get { return ( _ParamName != null ) ? _ParamName : string.Empty ; }
            protected set { _ParamName = value; }
        }

        public override string
            Message
        {
            get
            {
                // The base message is used as a composite format string with the parameter name as
                // argument {0}, so a code whose text has no {0} placeholder shows no name.
                return String.Format(base.Message, ParameterName);
            }
        }
    }

    public class GroupArrayAppendException : InvalidParameterException
    {
        public GroupArrayAppendException( String itemName )
            : base(itemName, ConfigErrorCodes.TERRCODE_OPC_TOOL_CONTAINS_GROUPARRAY)
        {
            ParameterName = itemName;
        }
    }

    public class TagsSizeException : DalmeVikException
    {
        public TagsSizeException()
            : base(ConfigErrorCodes.TERRCODE_OPC_TOOL_TAGS_SIZE_OVER)
        {
        }
    }

    public class TagsCountException : DalmeVikException
    {
        public TagsCountException()
            : base(ConfigErrorCodes.TERRCODE_OPC_TOOL_TAGS_COUNT_OVER)
        {
        }
    }

    public class CheckTagsSizeException : DalmeVikException
    {
        public CheckTagsSizeException()
            : base(ConfigErrorCodes.TERRCODE_OPC_TOOL_CHECK_TAGS_SIZE)
        {
        }
    }

    public class CheckTagsCountException : DalmeVikException
    {
        public CheckTagsCountException()
            : base(ConfigErrorCodes.TERRCODE_OPC_TOOL_CHECK_TAGS_COUNT)
        {
        }
    }

    public class ItemTypeMachedExcepotion : DalmeVikException
    {
        public ItemTypeMachedExcepotion()
            : base(ConfigErrorCodes.TERRCODE_OPC_TOOL_IMPORT_ITEMTYPE_UNMATCH)
        {
        }
    }

    /// <summary>
    /// Keeps the item name in ParameterName, so it reaches Message through the inherited
    /// formatting.
    /// </summary>
    public class NameExistException : InvalidParameterException
    {
        public NameExistException(String itemName)
            : base(itemName, ConfigErrorCodes.TERRCODE_OPC_TOOL_ITEMNAME_EXIST)
        {
            ParameterName = itemName;
        }
    }
}
