namespace DalmeVik.Config.IO
{
    /// <summary>
    /// A configuration file that is not there; the message names it.
    /// </summary>
    public class DalmeVikFileNotFoundException : DalmeVikException
    {
        private string _FileName;

        public DalmeVikFileNotFoundException(string fileName)
            : base(ConfigErrorCodes.TERRCODE_OPC_TOOL_FILE_OPEN_FAILED)
        {
            _FileName = fileName;
        }

        public override string Message
        {
            get { return string.Format(base.Message, _FileName); }
        }
    }
}
