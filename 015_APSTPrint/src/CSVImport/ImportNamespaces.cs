// The namespaces of the studio's common library (APSTCommon) that ImportReadercs imports and
// whose classes it calls none of; declared here so that its usings resolve.
namespace APSTCommon.Action
{
}

namespace APSTCommon.Class.Print
{
}

namespace APSTCommon.Class.Subsidiary.DriverControl
{
}
