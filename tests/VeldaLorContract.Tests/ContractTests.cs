/*
 * Checks the contract between the proxy and the dialogs. ParameterTable supplies defaults and
 * refuses out-of-range values with fixed messages, except while a cell range is requested. A
 * request table must survive an HSerializer byte round trip, and the proxy's command table a
 * DSerializer round trip, with count, names and values unchanged.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using VeldaLor;
using VeldaLor.CommonIF;
using VeldaLor.DialogProxy;
using VeldaLor.OCXDefine;
using VeldaLor.Serializer;
using VeldaLor.Util;
using Xunit;

namespace VeldaLorContract.Tests
{
    /// <summary>
    /// The contract the proxy and the dialogs rest on: ParameterTable's checks, defaults and texts, and the tables
    /// that cross between them through the serializers.
    /// </summary>
    public class ContractTests
    {
        /// <summary>
        /// Returns the message of the VeldaLorException thrown by the setter, so each refusal can
        /// be compared with its text.
        /// </summary>
        static string Refused(Action set)
        {
            return Assert.Throws<VeldaLorException>(set).Message;
        }

        [Fact]
        public void ParameterTableChecksRangesWithDefaultsAndTexts()
        {
            ParameterTable table = new ParameterTable();

            // Defaults read from a new, empty table.
            Assert.Equal(tagPaveDirectionEnum.PAVEDIRECTION_VERTICAL, table.PaveDirection);
            Assert.Equal(tagTimeLocationEnum.TIMELOCATION_GP, table.TimeLocation);
            Assert.Equal(APSTCommon.Class.NodeTypeNumber.EX, table.NodeType);
            Assert.Equal(1, table.DeviceNumber);

            Assert.Equal("The direction is not valid.", Refused(() => table.PaveDirection = tagPaveDirectionEnum.Item_tagPaveDirectionEnum));
            Assert.Equal("The layout of the group symbol is not valid.", Refused(() => table.GRSymLayout = (tagGroupSymbolLayoutEnum)2));
            Assert.Equal("The alarm type is not valid.", Refused(() => table.AlarmType = (tagAlarmTypeEnum)0));
            Assert.Equal("The number of devices must be between 1 and 65536.", Refused(() => table.DeviceNumber = 65537));
            Assert.Equal("The arrow width must be between 0 and 1584.", Refused(() => table.SPFuncArrowWidth = 1585f));
            Assert.Equal("Enter a device.", Refused(() => table.DeviceName = ""));

            table.AlarmType = tagAlarmTypeEnum.ALARMTYPE_LOG;
            table.GPLogDataType = tagGPLogDataTypeEnum.GPLOGDATATYPE_COMPATIBLESAMLING;
            // A string device property of length 40 sets both the device type and StringNumber.
            table.DevieProperty = ParameterTable.CreateDeviceProperty(tagDeviceTypeEnum.DEVICETYPE_STRING, 40);
            Assert.Equal(tagDeviceTypeEnum.DEVICETYPE_STRING, table.DeviceType);
            Assert.Equal(40, table.StringNumber);
            Assert.Equal("The string length must be between 1 and 255.", Refused(() => table.StringNumber = 256));

            // While the dialog asks for a cell range the values go through unchecked.
            table.AddParameter(ICBProxyStub.DialogRtn, (int)DIALOG_RTN.RTN_RANGE);
            table.DeviceNumber = 65537;
            table.DeviceName = "";
            Assert.Equal(65537, table.DeviceNumber);
        }

        [Fact]
        public void RequestTableGoesThroughHSerializerUnchanged()
        {
            ParameterTable request = new ParameterTable();
            request.AddParameter(ICBProxyStub.DialogClassName, "VeldaLor.Dialog.PRecipe");
            request.UniqueID = 12;
            request.AreaCellRange = "Sheet1!$A$1:$B$2";
            request.PaveDirection = tagPaveDirectionEnum.PAVEDIRECTION_HORIZONTAL;
            request.AddNodeName = true;
            request.JpegNumber = 3;
            request.SPFuncArrowWidth = 1.5f;

            // The request's data table is turned into bytes and back, then wrapped in a new
            // ParameterTable.
            ParameterTable received = new ParameterTable(HSerializer.ToObject(HSerializer.ToByteBuffer(request.data_table)));

            Assert.Equal(request.data_table.Count, received.data_table.Count);
            Assert.Equal("VeldaLor.Dialog.PRecipe", received.GetString(ICBProxyStub.DialogClassName));
            Assert.Equal(12, received.UniqueID);
            Assert.Equal("Sheet1!$A$1:$B$2", received.AreaCellRange);
            Assert.Equal(tagPaveDirectionEnum.PAVEDIRECTION_HORIZONTAL, received.PaveDirection);
            Assert.True(received.AddNodeName);
            Assert.Equal((byte)3, received.JpegNumber);
            Assert.Equal(1.5f, received.SPFuncArrowWidth);
        }

        [Fact]
        public void RunOrderCommandTableGoesThroughDSerializerUnchanged()
        {
            RunOrderListDlgProxy proxy = new RunOrderListDlgProxy();
            // The private command table is set up through reflection, since the proxy's add
            // methods append their rows to it.
            typeof(RunOrderListDlgProxy).GetMethod("InitializeCommandDataTable", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(proxy, null);
            proxy.AddOCXToRunOrderList("12,Sheet1!$A$1:$B$2,OS");
            proxy.AddButtonToRunOrderList("Button 1");
            DataTable commands = (DataTable)typeof(RunOrderListDlgProxy).GetField("CommandDataTable", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(proxy);

            DataTable received = DSerializer.ToObject(DSerializer.ToByteBuffer(commands));

            Assert.Equal("RunOrderListCommand", received.TableName);
            Assert.Equal(2, received.Rows.Count);
            // Each row holds a running number from 0, the command name and its argument.
            Assert.Equal(new object[] { 0, "AddOCXToRunOrderList", "12,Sheet1!$A$1:$B$2,OS" }, received.Rows[0].ItemArray);
            Assert.Equal(new object[] { 1, "AddButtonToRunOrderList", "Button 1" }, received.Rows[1].ItemArray);
        }
    }
}
