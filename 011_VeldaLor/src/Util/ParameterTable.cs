/*
 * Stores named settings in one Hashtable and reads them back as typed values. Each typed property
 * maps to a fixed string key. Its getter falls back to a default when the key is absent, and its
 * setter writes through AddParameter, which overwrites any earlier entry. Enum and count setters
 * check their value against enum bounds or OCXRangeData limits and report failures through
 * VeldaLorErrMgr.ErrThrow. Several setters check only when ErrorCheckEnabled is true, and that
 * flag is read from the DialogRtn entry of the same table, so that entry must be stored before
 * those setters run. Clone gives an independent table holding the same value objects.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using APSTCommon.Class;

using VeldaLor.OCXDefine;
using System.Collections.Generic;

namespace VeldaLor.Util
{
    /// <summary>
    /// パラメータテーブルへの設定、読み出しを行うクラスです。
    /// </summary>
    public class ParameterTable : ICloneable
	{
		private VeldaLor.RemoteLw.RLw lw = new VeldaLor.RemoteLw.RLw("ParameterTable");

		/// <summary>
		/// Backing store for every read and write in this class, keyed by parameter name. Each
		/// constructor assigns it, so it is null only if a caller passes null to the Hashtable
		/// constructor or sets data_table to null.
		/// </summary>
		private Hashtable data = null;

		/// <summary>
		/// 引数無しのコンストラクタです。
		/// </summary>
		public ParameterTable()
		{
			// With an empty table, every getter returns its default until values are added.
			this.data = new Hashtable();
		}

		/// <summary>
		/// 引数有りのコンストラクタです。
		/// </summary>
		/// <param name="in_data"></param>
		public ParameterTable(Hashtable in_data)
		{
			// The given Hashtable is kept by reference, not copied, so changes made through this
			// object and through the caller's reference are visible to both. A null argument is
			// stored as is, and the first getter or AddParameter call then fails with
			// NullReferenceException.
			this.data = in_data;
		}

		/// <summary>
		/// 名称をキーとして格納された文字列型の値を取得します。
		/// </summary>
		/// <param name="name">名称を表す文字列</param>
		/// <returns>格納された値を文字列型で返します。</returns>
		public string GetString(string name)
		{
			// A missing key reads as an empty string rather than null. A key that is present but
			// holds null returns null, because casting null to string succeeds.
			return this.GetString(name, "");
		}

		/// <summary>
		/// 名称をキーとして格納された文字列型の値を取得します。
		/// </summary>
		/// <param name="name">名称を表す文字列</param>
		/// <param name="def_value">格納された値がない場合に使用するデフォルト値</param>
		/// <returns>格納された値を文字列型で返します。</returns>
		public string GetString(string name, string def_value)
		{
			try
			{
				// Contains is tested first because the Hashtable indexer returns null for a
				// missing key, which would hide the caller's default. A null name makes
				// Hashtable.Contains throw ArgumentNullException, and the catch below does not
				// handle that.
				if (this.data.Contains(name) == true)
				{
					// A reference cast: a stored string comes back unchanged. Any other stored
					// type, such as a boxed int written by one of the enum setters, raises
					// InvalidCastException and goes to the catch.
					return (string) this.data[name];
				}

				return def_value;
			}
			catch (InvalidCastException e)
			{
				// Reports the mismatch with the key name in two argument positions plus the cast
				// message, and passes the original exception as the last argument.
				VeldaLorErrMgr.ErrThrow(
					"VeldaLor.HashDataError",
					VeldaLorErrMgr.VeldaLorNG,
					name,
					e.Message,
					name,
					e);
				// Reached only if ErrThrow returns. The caller then gets null, which differs from
				// the empty-string default given for a missing key.
				return null;
			}
		}

		/// <summary>
		/// 名称をキーとして格納されたint型の値を取得します。
		/// </summary>
		/// <param name="name">名称を表す文字列</param>
		/// <returns>格納された値をint型で返します。</returns>
		public int GetSystemInt32(string name)
		{
			// A missing key reads as 0. Properties that need another starting value call the
			// two-argument overload with their own default instead.
			return this.GetSystemInt32(name, 0);
		}

		/// <summary>
		/// 名称をキーとして格納されたint型の値を取得します。
		/// </summary>
		/// <param name="name">名称を表す文字列</param>
		/// <param name="def_value">格納された値がない場合に使用するデフォルト値</param>
		/// <returns>格納された値をint型で返します。</returns>
		public int GetSystemInt32(string name, int def_value)
		{
			try
			{
				if (this.data.Contains(name) == true)
				{
					// Unboxing needs the stored object to be a boxed int. A boxed long, byte or
					// short raises InvalidCastException even when the number would fit, and a
					// stored null raises NullReferenceException, which the catch does not handle.
					// Example: AddParameter("X", 5L) followed by GetSystemInt32("X") ends in the
					// catch, not in 5.
					return (int) this.data[name];
				}

				return def_value;

			}
			catch (InvalidCastException e)
			{
				// Same reporting as GetString, with the key name and the cast message.
				VeldaLorErrMgr.ErrThrow(
					"VeldaLor.HashDataError",
					VeldaLorErrMgr.VeldaLorNG,
					name,
					e.Message,
					name,
					e);
				// If ErrThrow returns, this returns 0 and not def_value, so a caller cannot tell a
				// type mismatch from a stored 0.
				return 0;
			}
		}
		
		/// <summary>
		/// 名称をキーとして格納されたlong型の値を取得します。
		/// </summary>
		/// <param name="name">名称を表す文字列</param>
		/// <returns>格納された値をlong型で返します。</returns>
		public long GetSystemInt64(string name)
		{
			// The literal 0 converts to long here, so a missing key reads as 0L.
			return this.GetSystemInt64(name, 0);
		}

		/// <summary>
		/// 名称をキーとして格納されたlong型の値を取得します。
		/// </summary>
		/// <param name="name">名称を表す文字列</param>
		/// <param name="def_value">格納された値がない場合に使用するデフォルト値</param>
		/// <returns>格納された値をlong型で返します。</returns>
		public long GetSystemInt64(string name, long def_value)
		{
			try
			{
				if (this.data.Contains(name) == true)
				{
					// Requires a boxed long. A value stored as a boxed int fails this cast instead
					// of being widened. UniqueID and SPFuncArrowLineColor pass their long setter
					// values straight to AddParameter, so their own getters unbox cleanly.
					return (long) this.data[name];
				}

				return def_value;
			}
			catch (InvalidCastException e)
			{
				VeldaLorErrMgr.ErrThrow(
					"VeldaLor.HashDataError",
					VeldaLorErrMgr.VeldaLorNG,
					name,
					e.Message,
					name,
					e);
				// Returned only if ErrThrow returns, again in place of def_value.
				return 0;
			}
		}

		/// <summary>
		/// 名称をキーとして格納されたbool型の値を取得します。
		/// </summary>
		/// <param name="name">名称を表す文字列</param>
		/// <returns>格納された値をbool型で返します。</returns>
		public bool GetSystemBoolean(string name)
		{
			// A missing flag reads as false. Every bool property of this class uses this overload,
			// so each one is false until it is set.
			return this.GetSystemBoolean(name, false);
		}

		/// <summary>
		/// 名称をキーとして格納されたbool型の値を取得します。
		/// </summary>
		/// <param name="name">名称を表す文字列</param>
		/// <param name="def_value">格納された値がない場合に使用するデフォルト値</param>
		/// <returns>格納された値をbool型で返します。</returns>
		public bool GetSystemBoolean(string name, bool def_value)
		{
			try
			{
				if (this.data.Contains(name) == true)
				{
					// Only a boxed bool passes. A stored int 0 or 1 raises InvalidCastException
					// rather than being read as false or true.
					return (bool) this.data[name];
				}

				return def_value;
			}
			catch (InvalidCastException e)
			{
				VeldaLorErrMgr.ErrThrow(
					"VeldaLor.HashDataError",
					VeldaLorErrMgr.VeldaLorNG,
					name,
					e.Message,
					name,
					e);
				// Returned only if ErrThrow returns.
				return false;
			}
		}
		
		/// <summary>
		/// 名称をキーとして格納されたbyte型の値を取得します。
		/// </summary>
		/// <param name="name">名称を表す文字列</param>
		/// <returns>格納された値をbyte型で返します。</returns>
		public byte GetSystemByte(string name)
		{
			// The literal 0 is a constant that fits a byte, so a missing key reads as byte 0.
			return this.GetSystemByte(name, 0);
		}

		/// <summary>
		/// 名称をキーとして格納されたbyte型の値を取得します。
		/// </summary>
		/// <param name="name">名称を表す文字列</param>
		/// <param name="def_value">格納された値がない場合に使用するデフォルト値</param>
		/// <returns>格納された値をbyte型で返します。</returns>
		public byte GetSystemByte(string name, byte def_value)
		{
			try
			{
				if (this.data.Contains(name) == true)
				{
					// Requires a boxed byte. JpegNumber and SamplingNumber store byte values,
					// including the explicit (byte) 1 substitution, which keeps this cast valid.
					// An int written under the same key through AddParameter or data_table would
					// fail here.
					return (byte) this.data[name];
				}

				return def_value;
			}
			catch (InvalidCastException e)
			{
				VeldaLorErrMgr.ErrThrow(
					"VeldaLor.HashDataError",
					VeldaLorErrMgr.VeldaLorNG,
					name,
					e.Message,
					name,
					e);
				// Returned only if ErrThrow returns.
				return 0;
			}
		}

		/// <summary>
		/// 名称をキーとして格納されたfloat型の値を取得します。
		/// </summary>
		/// <param name="name">名称を表す文字列</param>
		/// <returns>格納された値をfloat型で返します。</returns>
		public float GetSystemFloat(string name)
		{
			// The int 0 converts to 0f for the default.
			return this.GetSystemFloat(name, 0);
		}

		/// <summary>
		/// 名称をキーとして格納されたfloat型の値を取得します。
		/// </summary>
		/// <param name="name">名称を表す文字列</param>
		/// <param name="def_value">格納された値がない場合に使用するデフォルト値</param>
		/// <returns>格納された値をfloat型で返します。</returns>
		public float GetSystemFloat(string name, float def_value)
		{
			try
			{
				if (this.data.Contains(name) == true)
				{
					// Requires a boxed float. A boxed double or int fails, which is why
					// SPFuncArrowWidth stores its float value unchanged so that it reads back
					// cleanly.
					return (float) this.data[name];
				}

				return def_value;
			}
			catch (InvalidCastException e)
			{
				VeldaLorErrMgr.ErrThrow(
					"VeldaLor.HashDataError",
					VeldaLorErrMgr.VeldaLorNG,
					name,
					e.Message,
					name,
					e);
				// Returned only if ErrThrow returns.
				return 0;
			}
		}

		/// <summary>
		/// ハッシュテーブルです。
		/// </summary>
		public Hashtable data_table
		{
			get
			{
				// Returns the live table, not a copy. Callers can add, remove or replace entries
				// without any of the range checks the typed setters perform.
				return this.data;
			}
			set
			{
				// Replaces the backing store for every getter and setter at once. Assigning null
				// makes each later read or write throw NullReferenceException from the Hashtable
				// call.
				this.data = value;
			}
		}

		/// <summary>
		/// 現在指定されている機能がエラーチェックを有効としている機能かを返します。
		/// </summary>
		private bool ErrorCheckEnabled
		{
			get
			{
				// Starts as true, so a status that matches neither case group below still leaves
				// checking on.
				bool status = true;
				// The status comes from the same table, so the DialogRtn entry present when a
				// setter runs decides whether that setter validates. Changing the entry later does
				// not recheck values that are already stored.
				switch (this.GetCurrentStatus())
				{
					case
						DIALOG_RTN.RTN_OK:
					case
						DIALOG_RTN.RTN_CANCEL:
					case
						DIALOG_RTN.RTN_ERROR:
					case
						DIALOG_RTN.RTN_INIT:
						status = true;
						break;

					// These three statuses turn checking off. Setters that consult
					// ErrorCheckEnabled then store whatever they are given, while the enum and
					// count setters keep checking whatever the status.
					case
						DIALOG_RTN.RTN_RANGE:
					case
						DIALOG_RTN.RTN_RECIPE_NUMBERING:
					case
						DIALOG_RTN.RTN_ADD_TRIGGERBTN:
						status = false;
						break;
				}

				return status;
			}
		}

		/// <summary>
		/// 現在のダイアログ状態を取得します。
		/// </summary>
		/// <returns>ダイアログ状態を表すインスタンス(DIALOG_RTN)。</returns>
		private DIALOG_RTN GetCurrentStatus()
		{
			// Reads the status through GetSystemInt32, so a missing key yields the DIALOG_RTN
			// value numbered 0. A status stored as a non-int type goes through that getter's catch
			// and ErrThrow.
			return (DIALOG_RTN) this.GetSystemInt32(
				VeldaLor.CommonIF.ICBProxyStub.DialogRtn);
		}

		/// <summary>
		/// ハッシュテーブルのパラメータを設定します。
		/// </summary>
		/// <param name="name">パラメータの名称</param>
		/// <param name="value">パラメータの値</param>
		public void AddParameter(string name, object value)
		{
			// Remove does nothing when the key is absent, and Hashtable.Add throws
			// ArgumentException on a duplicate key, so removing first turns Add into an overwrite.
			// A null name makes these calls throw ArgumentNullException. A null value is accepted
			// and stored.
			this.data.Remove(name);
			this.data.Add(name, value);
		}

		/// <summary>
		/// 機能種別を設定、取得します。
		/// </summary>
		/// <value>機能種別を表すインスタンス(tagFunctionKindEnum)。</value>
		/// <returns>機能種別を表すインスタンス(tagFunctionKindEnum)。</returns>
		public tagFunctionKindEnum FuncKind
		{
			get
			{
				// Read as int with default 0, then cast to the enum without any check. A table
				// filled through data_table or the Hashtable constructor can therefore return a
				// value outside the range the setter enforces.
				return (tagFunctionKindEnum) this.GetSystemInt32("FuncKind", 0);
			}
			set
			{
				// Accepts FUNKTIONKIND_DEVICEMONITOR through FUNKTIONKIND_RUNORDERLIST inclusive
				// by comparing the underlying ints, so any number between them passes even if no
				// member has it. The & evaluates both comparisons, and the result matches what &&
				// would give.
				if ((
					((int) value >=
					(int)
					tagFunctionKindEnum.
					FUNKTIONKIND_DEVICEMONITOR) &
					((int) value <=
					(int)
					tagFunctionKindEnum.FUNKTIONKIND_RUNORDERLIST)) == true)
				{
					// The enum is converted to int before boxing, matching the type that
					// GetSystemInt32 unboxes in the getter.
					this.AddParameter("FuncKind", (int) value);
				}
				else
				{
					// Out-of-range values leave any existing entry unchanged. The two bounds are
					// passed for the error message.
					VeldaLorErrMgr.ErrThrow(
						"VeldaLor.FuncKindRangeError",
						VeldaLorErrMgr.VeldaLorNG,
						tagFunctionKindEnum.FUNKTIONKIND_DEVICEMONITOR,
						tagFunctionKindEnum.FUNKTIONKIND_RUNORDERLIST);
				}
			}
		}

		/// <summary>
		/// 一意の値を設定・取得します。
		/// </summary>
		/// <value>一意の値。</value>
		public long UniqueID
		{
			get
			{
				// A missing key reads as 0.
				return this.GetSystemInt64("UniqueID");
			}
			set
			{
				// value is a long, so it is boxed as long and GetSystemInt64 can read it back.
				this.AddParameter("UniqueID", value);
			}
		}

		/// <summary>
		/// ノード見出しを設定、取得します。
		/// </summary>
		/// <value>ノード見出しの名前。</value>
		/// <returns>設定されているノード見出しの名前。</returns>
		public string NodeName
		{
			get
			{
				// A missing key reads as an empty string. The setter stores any string, including
				// null.
				return this.GetString("NodeName");
			}
			set
			{
				this.AddParameter("NodeName", value);
			}
		}

		/// <summary>
		/// 機種名を設定、取得します。
		/// </summary>
		/// <value>機種名。</value>
		/// <returns>設定されている機種名。</returns>
		public string MachineName
		{
			get
			{
				// Same pattern as NodeName: default empty string, and no check on write.
				return this.GetString("MachineName");
			}
			set
			{
				this.AddParameter("MachineName", value);
			}
		}

		/// <summary>
		/// デバイス名を設定、取得します。
		/// ErrorCheckEnabled が trueの時は、空白文字列であるとエラーになります。
		/// </summary>
		/// <value>デバイス名。</value>
		/// <returns>設定されているデバイス名。</returns>
		public string DeviceName
		{
			get
			{
				// A missing key reads as an empty string, even though the checked setter never
				// stores one.
				return this.GetString("DeviceName");
			}
			set
			{
				// With checking off, any string is stored, including empty and null.
				if (this.ErrorCheckEnabled == false)
				{
					this.AddParameter("DeviceName", value);
				}
				else
				{
					// Only string.Empty is rejected. A null value is not equal to string.Empty, so
					// it is stored even with checks on.
					if (value != string.Empty)
					{
						this.AddParameter("DeviceName", value);
					}
					else
					{
						// The rejected name is not stored, so any earlier DeviceName is kept.
						VeldaLorErrMgr.ErrThrow(
							"VeldaLor.InvalidDeviceName",
							VeldaLorErrMgr.VeldaLorNG);
					}
				}
			}
		}

		/// <summary>
		/// デバイス種別を設定、取得します。
		/// </summary>
		/// <value>デバイス種別を表すインスタンス(tagDeviceTypeEnum)。</value>
		/// <returns>デバイス種別を表すインスタンス(tagDeviceTypeEnum)。</returns>
		public tagDeviceTypeEnum DeviceType
		{
			get
			{
				// A missing key reads as DEVICETYPE_BIT, which is also the setter's lower bound.
				return (tagDeviceTypeEnum) this.GetSystemInt32(
					"DeviceType",
					(int) tagDeviceTypeEnum.DEVICETYPE_BIT);
			}
			set
			{
				// The range runs from DEVICETYPE_BIT through DEVICETYPE_STRING inclusive and is
				// checked whatever ErrorCheckEnabled says.
				if (((
					(int) value >=
					(int)
					tagDeviceTypeEnum.DEVICETYPE_BIT) &
					((int) value <=
					(int) tagDeviceTypeEnum.DEVICETYPE_STRING)) == true)
				{
					this.AddParameter("DeviceType", (int) value);
				}
				else
				{
					VeldaLorErrMgr.ErrThrow(
						"VeldaLor.DeviceTypeRangeError",
						VeldaLorErrMgr.VeldaLorNG);
				}
			}
		}

		/// <summary>
		/// デバイス番号を設定、取得します。
		/// ErrorCheckEnabled が trueの時は、リミット値チェックを行います。
		/// </summary>
		/// <value>デバイス番号。</value>
		/// <returns>設定されているデバイス番号。</returns>
		public int DeviceNumber
		{
			get
			{
				// A missing key reads as 1, the smallest number the checked setter accepts.
				// StringNumber reads and writes the same "DeviceNumber" key, so the two properties
				// always return the same value.
				return this.GetSystemInt32("DeviceNumber", 1);
			}
			set
			{
				if (this.ErrorCheckEnabled == false)
				{
					// With checking off, any int is stored as given, including 0 and negative
					// numbers.
					this.AddParameter("DeviceNumber", value);
				}
				else
				{
					// With checks on, 0 is replaced by 1, so setting 0 and reading it back returns
					// 1, and a zero never reaches the table this way.
					if (value == 0)
					{
						this.AddParameter("DeviceNumber", 1);
					}
					else
					{
						// Both bounds are inclusive. Example: 1 and MAXIMUMDEVICEMAX are stored,
						// while -3 or MAXIMUMDEVICEMAX + 1 go to ErrThrow and leave the entry
						// unchanged.
						if (((
							value >=
							1) &
							(value <=
							OCXRangeData.MAXIMUMDEVICEMAX)) == true)
						{
							this.AddParameter("DeviceNumber", value);
						}
						else
						{
							VeldaLorErrMgr.ErrThrow(
								"VeldaLor.DeviceNumberRangeError",
								VeldaLorErrMgr.VeldaLorNG,
								1,
								OCXRangeData.MAXIMUMDEVICEMAX);
						}
					}
				}
			}
		}

		/// <summary>
		/// Element positions shared by CreateDeviceProperty and DevieProperty: index 0 holds the
		/// device type and index 1 the device number.
		/// </summary>
		private enum tagDeviceProperty
		{
			DeviveType,
			DeviceNumber,
		}

		/// <summary>
		/// 記録対象デバイス配列の要素位置です。
		/// </summary>
		public enum tagRecDevices
		{
			/// <summary>
			/// Positions in the array given to RecDevices: index 0 is the value for WriteRecDevice
			/// and index 1 the value for ReadRecDevice.
			/// </summary>
			WriteRec,
			ReadRect,
		}

		/// <summary>
		/// デバイス種別、デバイス番号を格納した配列を作成します。
		/// </summary>
		/// <param name="type">デバイス種別</param>
		/// <param name="deviceNumber">デバイス番号</param>
		/// <returns>デバイス種別、デバイス番号を表すインスタンスの入った配列。</returns>
		public static object[] CreateDeviceProperty(tagDeviceTypeEnum type, int deviceNumber)
		{
			// Example: CreateDeviceProperty(DEVICETYPE_STRING, 20) returns { DEVICETYPE_STRING, 20
			// }, with the type boxed as the enum and the number boxed as int. That is the shape
			// the DevieProperty setter casts back from.
			object[] property = new object[2];
			property[(int) tagDeviceProperty.DeviceNumber] = deviceNumber;
			property[(int) tagDeviceProperty.DeviveType] = type;
			return property;
		}

		/// <summary>
		/// デバイス種別、デバイス番号を設定します。
		/// </summary>
		/// <value>デバイス種別、デバイス番号を表すインスタンスの入った配列。</value>
		public object[] DevieProperty
		{
			set
			{
				// Each element must already hold the boxed type its cast expects. A null array, an
				// array shorter than two elements or a wrong element type throws before anything
				// is stored.
				tagDeviceTypeEnum type =
					(tagDeviceTypeEnum) value[(int) tagDeviceProperty.DeviveType];
				int deviceNumber = (int) value[(int) tagDeviceProperty.DeviceNumber];

				// The type is written first. If it is out of range it is not stored, and since no
				// case below matches an out-of-range value, the number is not written either.
				this.DeviceType = type;
				// The type decides which limit applies to the number: numeric types go through
				// DeviceNumber up to MAXIMUMDEVICEMAX, and strings go through StringNumber up to
				// MAXDEVICESTRINGNUMBER. Both paths end under the same "DeviceNumber" key.
				switch (type)
				{
					case
						tagDeviceTypeEnum.DEVICETYPE_BIT:
					case
						tagDeviceTypeEnum.DEVICETYPE_16BIT_SIGNED:
					case
						tagDeviceTypeEnum.DEVICETYPE_16BIT_UNSIGNED:
					case
						tagDeviceTypeEnum.DEVICETYPE_16BIT_HEX:
					case
						tagDeviceTypeEnum.DEVICETYPE_16BIT_BCD:
					case
						tagDeviceTypeEnum.DEVICETYPE_32BIT_SINED:
					case
						tagDeviceTypeEnum.DEVICETYPE_32BIT_UNSINED:
					case
						tagDeviceTypeEnum.DEVICETYPE_32BIT_HEX:
					case
						tagDeviceTypeEnum.DEVICETYPE_32BIT_BCD:
					case
						tagDeviceTypeEnum.DEVICETYPE_FLOAT:
					case
						tagDeviceTypeEnum.DEVICETYPE_DOUBLE:
						this.DeviceNumber = deviceNumber;
						break;

					case
						tagDeviceTypeEnum.DEVICETYPE_STRING:
						this.StringNumber = deviceNumber;
						break;
				}
			}
		}

		/// <summary>
		/// デバイス文字列長を設定、取得します。
		/// ErrorCheckEnabled が trueの時は、リミット値チェックを行います。
		/// </summary>
		/// <value>デバイス文字列長。</value>
		/// <returns>設定されているデバイス文字列長。</returns>
		public int StringNumber
		{
			get
			{
				// Shares its key and its default of 1 with DeviceNumber. Only the setter's upper
				// limit differs.
				return this.GetSystemInt32("DeviceNumber", 1);
			}
			set
			{
				if (this.ErrorCheckEnabled == false)
				{
					// With checking off, the value is stored unchecked under the shared key.
					this.AddParameter("DeviceNumber", value);
				}
				else
				{
					if (value == 0)
					{
						// As in DeviceNumber, 0 becomes 1 when checks are on.
						this.AddParameter("DeviceNumber", 1);
					}
					else
					{
						// The upper limit is MAXDEVICESTRINGNUMBER instead of MAXIMUMDEVICEMAX. A
						// number that passes here may fail when written through DeviceNumber, and
						// the reverse.
						if (((
							value >=
							1) &
							(value <=
							OCXRangeData.MAXDEVICESTRINGNUMBER)) == true)
						{
							this.AddParameter("DeviceNumber", value);
						}
						else
						{
							VeldaLorErrMgr.ErrThrow(
								"VeldaLor.StringNumberRangeError",
								VeldaLorErrMgr.VeldaLorNG,
								1,
								OCXRangeData.MAXDEVICESTRINGNUMBER);
						}
					}
				}
			}
		}

		/// <summary>
		/// データ収集方向を設定、取得します。
		/// </summary>
		/// <value>データ収集方向を表すインスタンス(tagPaveDirectionEnum)。</value>
		/// <returns>データ収集方向を表すインスタンス(tagPaveDirectionEnum)。</returns>
		public tagPaveDirectionEnum PaveDirection
		{
			get
			{
				// A missing key reads as PAVEDIRECTION_VERTICAL, the lower end of the accepted
				// range.
				return (tagPaveDirectionEnum) this.GetSystemInt32(
					"PaveDirection",
					(int) tagPaveDirectionEnum.PAVEDIRECTION_VERTICAL);
			}
			set
			{
				// Accepted range is PAVEDIRECTION_VERTICAL to PAVEDIRECTION_HORIZONTAL inclusive. This
				// relies on the enum members between them being contiguous.
				if (((
					(int) value >=
					(int)
					tagPaveDirectionEnum.PAVEDIRECTION_VERTICAL) &
					((int) value <=
					(int)
					tagPaveDirectionEnum.PAVEDIRECTION_HORIZONTAL)) == true)
				{
					this.AddParameter("PaveDirection", (int) value);
				}
				else
				{
					VeldaLorErrMgr.ErrThrow(
						"VeldaLor.PaveDirectionRangeError",
						VeldaLorErrMgr.VeldaLorNG);
				}
			}
		}

		/// <summary>
		/// グループ記号配置オプションを設定、取得します。
		/// </summary>
		/// <value>グループ記号配置オプションを表すインスタンス(tagGroupSymbolLayoutEnum)。</value>
		/// <returns>グループ記号配置オプションを表すインスタンス(tagGroupSymbolLayoutEnum)。</returns>
		public tagGroupSymbolLayoutEnum GRSymLayout
		{
			get
			{
				// A missing key reads as GROUPSYMBOLLAYOUT_INLINE. The setter accepts INLINE
				// through BUILDUP inclusive by integer value, whatever ErrorCheckEnabled says.
				return (tagGroupSymbolLayoutEnum) this.GetSystemInt32(
					"GRSymLayout",
					(int)
					tagGroupSymbolLayoutEnum.GROUPSYMBOLLAYOUT_INLINE);
			}
			set
			{
				if (((
					(int) value >=
					(int)
					tagGroupSymbolLayoutEnum.GROUPSYMBOLLAYOUT_INLINE) &
					((int) value <=
					(int)
					tagGroupSymbolLayoutEnum.GROUPSYMBOLLAYOUT_BUILDUP)) == true)
				{
					this.AddParameter("GRSymLayout", (int) value);
				}
				else
				{
					VeldaLorErrMgr.ErrThrow(
						"VeldaLor.GRSymLayoutRangeError",
						VeldaLorErrMgr.VeldaLorNG);
				}
			}
		}

		/// <summary>
		/// デバイス配置オプションを設定、取得します。
		/// </summary>
		/// <value>配置オプションを設定します。</value>
		/// <returns>デバイス配置オプションを表すブール値。</returns>
		public bool AddDeviceAddress
		{
			get
			{
				// A missing key reads as false.
				return this.GetSystemBoolean("AddDeviceAddress");
			}
			set
			{
				this.AddParameter("AddDeviceAddress", value);
			}
		}

		/// <summary>
		/// 生波形収集レコード数を設定、取得します。
		/// </summary>
		/// <value>生波形収集レコード数。</value>
		/// <returns>設定された生波形収集レコード数。</returns>
		public int RawSpace
		{
			get
			{
				// The default is the minimum count the setter accepts, so an unset value falls
				// inside the checked range.
				return this.GetSystemInt32(
					"RawSpace",
					OCXRangeData.MINIMUMRAWSPACECOUNT);
			}
			set
			{
				// Always range-checked, independent of ErrorCheckEnabled. Both bounds are
				// inclusive and are passed to ErrThrow for the message.
				if (((
					value >=
					OCXRangeData.MINIMUMRAWSPACECOUNT) &
					(value <=
					OCXRangeData.MAXIMUMRAWSPACECOUNT)) == true)
				{
					this.AddParameter("RawSpace", value);
				}
				else
				{
					VeldaLorErrMgr.ErrThrow(
						"VeldaLor.RawSpaceRangeError",
						VeldaLorErrMgr.VeldaLorNG,
						OCXRangeData.MINIMUMRAWSPACECOUNT,
						OCXRangeData.MAXIMUMRAWSPACECOUNT);
				}
			}
		}

		/// <summary>
		/// データ収集周期を設定、取得します。
		/// </summary>
		/// <value>データ収集周期。</value>
		/// <returns>設定されているデータ収集周期。</returns>
		public int ColumnSpace
		{
			get
			{
				// The default is MINIMUMCOLUMNSPACECOUNT, the lowest value the setter accepts.
				return this.GetSystemInt32(
					"ColumnSpace",
					OCXRangeData.MINIMUMCOLUMNSPACECOUNT);
			}
			set
			{
				// Inclusive bounds from OCXRangeData, checked on every write.
				if (((
					value >=
					OCXRangeData.MINIMUMCOLUMNSPACECOUNT) &
					(value <=
					OCXRangeData.MAXIMUMCOLUMNSPACECOUNT)) == true)
				{
					this.AddParameter("ColumnSpace", value);
				}
				else
				{
					VeldaLorErrMgr.ErrThrow(
						"VeldaLor.ColumnSpaceRangeError",
						VeldaLorErrMgr.VeldaLorNG,
						OCXRangeData.MINIMUMCOLUMNSPACECOUNT,
						OCXRangeData.MAXIMUMCOLUMNSPACECOUNT);
				}
			}
		}

		/// <summary>
		/// データ収集レコード数を設定、取得します。
		/// </summary>
		/// <value>データ収集レコード数。</value>
		/// <returns>設定されているデータ収集レコード数。</returns>
		public int PaveLength
		{
			get
			{
				// The default is MINIMUMRECORDCOUNT, the lowest value the setter accepts.
				return this.GetSystemInt32(
					"PaveLength",
					OCXRangeData.MINIMUMRECORDCOUNT);
			}
			set
			{
				// Inclusive bounds from OCXRangeData, checked on every write. A rejected value
				// keeps the earlier entry.
				if (((
					value >=
					OCXRangeData.MINIMUMRECORDCOUNT) &
					(value <=
					OCXRangeData.MAXIMUMRECORDCOUNT)) == true)
				{
					this.AddParameter("PaveLength", value);
				}
				else
				{
					VeldaLorErrMgr.ErrThrow(
						"VeldaLor.PaveLengthRangeError",
						VeldaLorErrMgr.VeldaLorNG,
						OCXRangeData.MINIMUMRECORDCOUNT,
						OCXRangeData.MAXIMUMRECORDCOUNT);
				}
			}
		}

		/// <summary>
		/// データ記録開始時タイムスタンプを挿入するかどうかを設定、取得します。
		/// </summary>
		/// <value>設定値。</value>
		/// <returns>設定されている値。</returns>
		public bool HeaderTimeStamp
		{
			get
			{
				// A missing key reads as false, like the other timestamp and name flags.
				return this.GetSystemBoolean("HeaderTimeStamp");
			}
			set
			{
				this.AddParameter("HeaderTimeStamp", value);
			}
		}

		/// <summary>
		/// データ記録停止時タイムスタンプを挿入するかどうかを設定、取得します。
		/// </summary>
		/// <value>設定値。</value>
		/// <returns>設定されている値。</returns>
		public bool EndTimeStamp
		{
			get
			{
				return this.GetSystemBoolean("EndTimeStamp");
			}
			set
			{
				this.AddParameter("EndTimeStamp", value);
			}
		}

		/// <summary>
		/// 観測対象機種名を記録するかどうかを設定、取得します。
		/// </summary>
		/// <value>設定値。</value>
		/// <returns>設定されている値。</returns>
		public bool AddNodeName
		{
			get
			{
				return this.GetSystemBoolean("AddNodeName");
			}
			set
			{
				this.AddParameter("AddNodeName", value);
			}
		}

		/// <summary>
		/// タイムスタンプの挿入位置を設定、取得します。
		/// </summary>
		/// <value>タイムスタンプの挿入位置を表すインスタンス(tagTimeLocationEnum)。</value>
		/// <returns>タイムスタンプの挿入位置を表すインスタンス(tagTimeLocationEnum)。</returns>
		public tagTimeLocationEnum TimeLocation
		{
			get
			{
				// A missing key reads as TIMELOCATION_GP, the setter's lower bound.
				return (tagTimeLocationEnum) this.GetSystemInt32(
					"TimeLocation",
					(int)
					tagTimeLocationEnum.
					TIMELOCATION_GP);
			}
			set
			{
				// Accepts TIMELOCATION_GP through TIMELOCATION_DEVICE inclusive by integer value.
				if (((
					(int) value >=
					(int)
					tagTimeLocationEnum.TIMELOCATION_GP) &
					((int) value <=
					(int)
					tagTimeLocationEnum.
					TIMELOCATION_DEVICE)) == true)
				{
					this.AddParameter("TimeLocation", (int) value);
				}
				else
				{
					VeldaLorErrMgr.ErrThrow(
						"VeldaLor.TimeLocationRangeError",
						VeldaLorErrMgr.VeldaLorNG);
				}
			}
		}

		/// <summary>
		/// 区域開始・終了タイムスタンプ挿入位置を設定、取得します。
		/// </summary>
		/// <value>区域開始・終了タイムスタンプ挿入位置を表す文字列。</value>
		/// <returns>区域開始・終了タイムスタンプ挿入位置を表す文字列。</returns>
		public string AreaCellRange
		{
			get
			{
				// Stored without any format check. A missing key reads as an empty string.
				return this.GetString("AreaCellRange");
			}
			set
			{
				this.AddParameter("AreaCellRange", value);
			}
		}

		/// <summary>
		/// エイリアスを使用するかどうかを設定、取得します。
		/// </summary>
		/// <value>エイリアス使用有無を表すブール値。</value>
		/// <returns>エイリアス使用有無を表すブール値。</returns>
		public bool AliasUse
		{
			get
			{
				return this.GetSystemBoolean("AliasUse");
			}
			set
			{
				this.AddParameter("AliasUse", value);
			}
		}

		/// <summary>
		/// 参照データファイルパスを設定、取得します。
		/// </summary>
		/// <value>参照データファイルパスを表す文字列。</value>
		/// <returns>参照データファイルパスを表す文字列。</returns>
		public string ReplaceRefBook
		{
			get
			{
				return this.GetString("ReplaceRefBook");
			}
			set
			{
				this.AddParameter("ReplaceRefBook", value);
			}
		}

		/// <summary>
		/// 参照データセルを設定、取得します。
		/// </summary>
		/// <value>参照データセルを表す文字列。</value>
		/// <returns>参照データセルを表す文字列。</returns>
		public string ReplaceRefCell
		{
			get
			{
				return this.GetString("ReplaceRefCell");
			}
			set
			{
				this.AddParameter("ReplaceRefCell", value);
			}
		}

		/// <summary>
		/// セル区分動作方法設定を設定、取得します。
		/// </summary>
		/// <value>セル区分動作方法設定を表すインスタンス(tagCellClsBehaviorEnum)。</value>
		/// <returns>セル区分動作方法設定を表すインスタンス(tagCellClsBehaviorEnum)。</returns>
		public tagCellClsBehaviorEnum CellClsBehavior
		{
			get
			{
				// A missing key reads as CELLCLSBEHAVIOR_CLSANDOVERWRITE, the lower end of the
				// accepted range.
				return (tagCellClsBehaviorEnum) this.GetSystemInt32(
					"CellClsBehavior",
					(int)
					tagCellClsBehaviorEnum.
					CELLCLSBEHAVIOR_CLSANDOVERWRITE);
			}
			set
			{
				// Accepts CLSANDOVERWRITE through LOOP inclusive, checked on every write.
				if (((
					(int) value >=
					(int)
					tagCellClsBehaviorEnum.
					CELLCLSBEHAVIOR_CLSANDOVERWRITE) &
					((int) value <=
					(int)
					tagCellClsBehaviorEnum.
					CELLCLSBEHAVIOR_LOOP)) == true)
				{
					this.AddParameter("CellClsBehavior", (int) value);
				}
				else
				{
					VeldaLorErrMgr.ErrThrow(
						"VeldaLor.CellClsBehaviorRangeError",
						VeldaLorErrMgr.VeldaLorNG);
				}
			}
		}

		/// <summary>
		/// 地晶データ収集開始トリガ条件を設定、取得します。
		/// </summary>
		/// <value>地晶データ収集開始トリガ条件を表す文字列。</value>
		/// <returns>地晶データ収集開始トリガ条件を表す文字列。</returns>
		public string ReadTriggerCond
		{
			get
			{
				// The trigger condition strings and their IsActive flags use separate keys.
				// Nothing here requires a condition to be non-empty when its flag is set.
				return this.GetString("ReadTriggerCond");
			}
			set
			{
				this.AddParameter("ReadTriggerCond", value);
			}
		}

		/// <summary>
		/// 地晶データ収集開始トリガ条件有効化を設定、取得します。
		/// </summary>
		/// <value>有効化を表すブール値。</value>
		/// <returns>有効化を表すブール値。</returns>
		public bool ReadTriggerIsActive
		{
			get
			{
				// A missing key reads as false, independent of whether ReadTriggerCond is set.
				return this.GetSystemBoolean("ReadTriggerIsActive");
			}
			set
			{
				this.AddParameter("ReadTriggerIsActive", value);
			}
		}

		/// <summary>
		/// 地晶データ収集終了トリガ条件を設定、取得します。
		/// </summary>
		/// <value>地晶データ収集終了トリガ条件を表す文字列。</value>
		/// <returns>地晶データ収集終了トリガ条件を表す文字列。</returns>
		public string WriteTriggerCond
		{
			get
			{
				return this.GetString("WriteTriggerCond");
			}
			set
			{
				this.AddParameter("WriteTriggerCond", value);
			}
		}

		/// <summary>
		/// 地晶データ収集終了トリガ条件有効化を設定、取得します。
		/// </summary>
		/// <value>有効化を表すブール値。</value>
		/// <returns>有効化を表すブール値。</returns>
		public bool WriteTriggerIsActive
		{
			get
			{
				// A missing key reads as false, independent of WriteTriggerCond.
				return this.GetSystemBoolean("WriteTriggerIsActive");
			}
			set
			{
				this.AddParameter("WriteTriggerIsActive", value);
			}
		}

		/// <summary>
		/// セル区分トリガ条件を設定、取得します。
		/// </summary>
		/// <value>セル区分トリガ条件を表す文字列。</value>
		/// <returns>セル区分トリガ条件を表す文字列。</returns>
		public string CellClsTriggerCond
		{
			get
			{
				return this.GetString("CellClsTriggerCond");
			}
			set
			{
				this.AddParameter("CellClsTriggerCond", value);
			}
		}

		/// <summary>
		/// セル区分トリガ条件を設定、取得します。
		/// </summary>
		/// <value>セル区分トリガ条件を有効化するブール値。</value>
		/// <returns>セル区分トリガ条件を表す有効化するブール値。</returns>
		public bool CellClsTriggerIsActive
		{
			get
			{
				// A missing key reads as false, independent of CellClsTriggerCond and CellClsUse.
				return this.GetSystemBoolean("CellClsTriggerIsActive");
			}
			set
			{
				this.AddParameter("CellClsTriggerIsActive", value);
			}
		}

		/// <summary>
		/// セル区分制御を行うかどうかを設定、取得します。
		/// </summary>
		/// <value>セル区分制御を行うかどうかを表すブール値。</value>
		/// <returns>セル区分制御を行うかどうかを表すブール値。</returns>
		public bool CellClsUse
		{
			get
			{
				return this.GetSystemBoolean("CellClsUse");
			}
			set
			{
				this.AddParameter("CellClsUse", value);
			}
		}

		/// <summary>
		/// 記録対象デバイス配列の要素数です。
		/// </summary>
		const int recCount = 2;

		/// <summary>
		/// 地晶デバイス記録指示を設定、取得します。
		/// </summary>
		/// <value>地晶デバイス記録指示を表すインスタンス(tagRecordIndicationEnum)。</value>
		/// <returns>地晶デバイス記録指示を表すインスタンス(tagRecordIndicationEnum)。</returns>
		public tagRecordIndicationEnum WriteRecIndication
		{
			get
			{
				// A missing key reads as RECORDINDICATION_BYDEVICE, the setter's lower bound.
				return (tagRecordIndicationEnum) this.GetSystemInt32(
					"WriteRecIndication",
					(int)
					tagRecordIndicationEnum.
					RECORDINDICATION_BYDEVICE);
			}
			set
			{
				// Accepts BYDEVICE through BYCELL inclusive, checked on every write.
				if (((
					(int) value >=
					(int)
					tagRecordIndicationEnum.
					RECORDINDICATION_BYDEVICE) &
					((int) value <=
					(int)
					tagRecordIndicationEnum.
					RECORDINDICATION_BYCELL)) == true)
				{
					this.AddParameter("WriteRecIndication", (int) value);
				}
				else
				{
					VeldaLorErrMgr.ErrThrow(
						"VeldaLor.WriteRecIndicationRangeError",
						VeldaLorErrMgr.VeldaLorNG);
				}
			}
		}

		/// <summary>
		/// 地晶データ記録ノード名を設定、取得します。
		/// </summary>
		/// <value>地晶データ記録ノード名を表す文字列。</value>
		/// <returns>地晶データ記録ノード名を表す文字列。</returns>
		public string WriteRecNode
		{
			get
			{
				return this.GetString("WriteRecNode");
			}
			set
			{
				this.AddParameter("WriteRecNode", value);
			}
		}

		/// <summary>
		/// 地晶データ記録IODevice名を設定、取得します。
		/// </summary>
		/// <value>地晶データ記録IODevice名を表す文字列。</value>
		/// <returns>地晶データ記録IODevice名を表す文字列。</returns>
		public string WriteRecIODevice
		{
			get
			{
				return this.GetString("WriteRecIODevice");
			}
			set
			{
				this.AddParameter("WriteRecIODevice", value);
			}
		}

		/// <summary>
		/// 地晶データ記録デバイス名を設定、取得します。
		/// </summary>
		/// <value>地晶データ記録デバイス名を表す文字列。</value>
		/// <returns>地晶データ記録デバイス名を表す文字列。</returns>
		public string WriteRecDevice
		{
			get
			{
				return this.GetString("WriteRecDevice");
			}
			set
			{
				this.AddParameter("WriteRecDevice", value);
			}
		}

		/// <summary>
		/// 地晶データ記録デバイス種別を設定、取得します。
		/// </summary>
		/// <value>地晶データ記録デバイス種別を表すインスタンス(tagDeviceTypeEnum)。</value>
		/// <returns>地晶データ記録デバイス種別を表すインスタンス(tagDeviceTypeEnum)。</returns>
		public tagDeviceTypeEnum WriteRecDataType
		{
			get
			{
				// Uses the same DEVICETYPE_BIT to DEVICETYPE_STRING range as DeviceType, but under
				// its own key, so DevieProperty does not affect it.
				return (tagDeviceTypeEnum) this.GetSystemInt32(
					"WriteRecDataType",
					(int)
					tagDeviceTypeEnum.DEVICETYPE_BIT);
			}
			set
			{
				if (((
					(int) value >=
					(int)
					tagDeviceTypeEnum.DEVICETYPE_BIT) &
					((int) value <=
					(int)
					tagDeviceTypeEnum.DEVICETYPE_STRING)) == true)
				{
					this.AddParameter("WriteRecDataType", (int) value);
				}
				else
				{
					VeldaLorErrMgr.ErrThrow(
						"VeldaLor.WriteRecDataTypeRangeError",
						VeldaLorErrMgr.VeldaLorNG);
				}
			}
		}

		/// <summary>
		/// 地晶データ記録配置セル位置を設定、取得します。
		/// </summary>
		/// <value>地晶データ記録配置セル位置を表す文字列。</value>
		/// <returns>地晶データ記録配置セル位置を表す文字列。</returns>
		public string WriteRecCellRange
		{
			get
			{
				return this.GetString("WriteRecCellRange");
			}
			set
			{
				this.AddParameter("WriteRecCellRange", value);
			}
		}

		/// <summary>
		/// 地晶データ記録デバイス文字列長を設定、取得します。
		/// ErrorCheckEnabled が true の場合リミット値チェックを行います。
		/// </summary>
		/// <value>地晶データ記録デバイス文字列長。</value>
		/// <returns>地晶データ記録デバイス文字列長。</returns>
		public int WriteRecStringNumber
		{
			get
			{
				// Has its own key, unlike StringNumber, which shares "DeviceNumber". A missing key
				// reads as 1.
				return this.GetSystemInt32("WriteRecStringNumber", 1);
			}
			set
			{
				if (this.ErrorCheckEnabled == false)
				{
					this.AddParameter("WriteRecStringNumber", value);
				}
				else
				{
					if (value == 0)
					{
						// With checks on, 0 is stored as 1, the same rule as the other
						// string-length setters.
						this.AddParameter("WriteRecStringNumber", 1);
					}
					else
					{
						// The upper limit is MAXDEVICESTRINGNUMBER, the same as StringNumber.
						if (((
							value >=
							1) &
							(value <=
							OCXRangeData.MAXDEVICESTRINGNUMBER)) == true)
						{
							this.AddParameter("WriteRecStringNumber", value);
						}
						else
						{
							VeldaLorErrMgr.ErrThrow(
								"VeldaLor.WriteRecStringNumberRangeError",
								VeldaLorErrMgr.VeldaLorNG,
								1,
								OCXRangeData.MAXDEVICESTRINGNUMBER);
						}
					}
				}
			}
		}

		/// <summary>
		/// 地晶データ収集方式を設定、取得します。
		/// </summary>
		/// <value>地晶データ収集方式を表すブール値。</value>
		/// <returns>地晶データ収集方式を表すブール値。</returns>
		[Obsolete("このメンバは使用されなくなりました。")]
		public bool ReadRecIndicationUse
		{
			get
			{
				// Marked Obsolete, so callers get a compiler warning, but the value is still read
				// from and written to the table.
				return this.GetSystemBoolean("ReadRecIndicationUse");
			}
			set
			{
				this.AddParameter("ReadRecIndicationUse", value);
			}
		}

		/// <summary>
		/// 地晶データ収集指示デバイスとして地晶データ記録指示を設定、取得します。
		/// </summary>
		/// <value>地晶データ収集指示デバイスとして地晶データ記録指示を表すブール値。</value>
		/// <returns>地晶データ収集指示デバイスとして地晶データ記録指示を表すブール値。</returns>
		[Obsolete("このメンバは使用されなくなりました。")]
		public bool ReadRecAsSameWrite
		{
			get
			{
				// Obsolete as well, and still stored under its own key.
				return this.GetSystemBoolean("ReadRecAsSameWrite");
			}
			set
			{
				this.AddParameter("ReadRecAsSameWrite", value);
			}
		}

		/// <summary>
		/// 地晶データ収集指示を設定、取得します。
		/// </summary>
		/// <value>地晶データ収集指示を表すインスタンス(tagRecordIndicationEnum)。</value>
		/// <returns>地晶データ収集指示を表すインスタンス(tagRecordIndicationEnum)。</returns>
		public tagRecordIndicationEnum ReadRecIndication
		{
			get
			{
				// A missing key reads as RECORDINDICATION_BYDEVICE. It is independent of
				// WriteRecIndication, which uses the same enum and range.
				return (tagRecordIndicationEnum) this.GetSystemInt32(
					"ReadRecIndication",
					(int)
					tagRecordIndicationEnum.
					RECORDINDICATION_BYDEVICE);
			}
			set
			{
				if (((
					(int) value >=
					(int)
					tagRecordIndicationEnum.
					RECORDINDICATION_BYDEVICE) &
					((int) value <=
					(int)
					tagRecordIndicationEnum.
					RECORDINDICATION_BYCELL)) == true)
				{
					this.AddParameter("ReadRecIndication", (int) value);
				}
				else
				{
					VeldaLorErrMgr.ErrThrow(
						"VeldaLor.ReadRecIndicationRangeError",
						VeldaLorErrMgr.VeldaLorNG);
				}
			}
		}

		/// <summary>
		/// 地晶データ収集指示ノード名を設定、取得します。
		/// </summary>
		/// <value>地晶データ収集指示ノード名を表す文字列。</value>
		/// <returns>地晶データ収集指示ノード名を表す文字列。</returns>
		public string ReadRecNode
		{
			get
			{
				return this.GetString("ReadRecNode");
			}
			set
			{
				this.AddParameter("ReadRecNode", value);
			}
		}

		/// <summary>
		/// 地晶データ収集指示IODevice名を設定、取得します。
		/// </summary>
		/// <value>地晶データ収集指示IODevice名を表す文字列。</value>
		/// <returns>地晶データ収集指示IODevice名を表す文字列。</returns>
		public string ReadRecIODevice
		{
			get
			{
				return this.GetString("ReadRecIODevice");
			}
			set
			{
				this.AddParameter("ReadRecIODevice", value);
			}
		}

		/// <summary>
		/// 地晶データ収集指示デバイス名を設定、取得します。
		/// </summary>
		/// <value>地晶データ収集指示デバイス名を表す文字列。</value>
		/// <returns>地晶データ収集指示デバイス名を表す文字列。</returns>
		public string ReadRecDevice
		{
			get
			{
				return this.GetString("ReadRecDevice");
			}
			set
			{
				this.AddParameter("ReadRecDevice", value);
			}
		}

		/// <summary>
		/// 地晶データ収集指示デバイス種別を設定、取得します。
		/// </summary>
		/// <value>地晶データ収集指示デバイス種別を表すインスタンス(tagDeviceTypeEnum)。</value>
		/// <returns>地晶データ収集指示デバイス種別を表すインスタンス(tagDeviceTypeEnum)。</returns>
		public tagDeviceTypeEnum ReadRecDataType
		{
			get
			{
				// Same default and range as WriteRecDataType, under a separate key.
				return (tagDeviceTypeEnum) this.GetSystemInt32(
					"ReadRecDataType",
					(int)
					tagDeviceTypeEnum.DEVICETYPE_BIT);
			}
			set
			{
				if (((
					(int) value >=
					(int)
					tagDeviceTypeEnum.DEVICETYPE_BIT) &
					((int) value <=
					(int)
					tagDeviceTypeEnum.DEVICETYPE_STRING)) == true)
				{
					this.AddParameter("ReadRecDataType", (int) value);
				}
				else
				{
					VeldaLorErrMgr.ErrThrow(
						"VeldaLor.ReadRecDataTypeRangeError",
						VeldaLorErrMgr.VeldaLorNG);
				}
			}
		}

		/// <summary>
		/// 地晶データ収集指示配置セル位置を設定、取得します。
		/// </summary>
		/// <value>地晶データ収集指示配置セル位置を表す文字列。</value>
		/// <returns>地晶データ収集指示配置セル位置を表す文字列。</returns>
		public string ReadRecCellRange
		{
			get
			{
				return this.GetString("ReadRecCellRange");
			}
			set
			{
				this.AddParameter("ReadRecCellRange", value);
			}
		}

		/// <summary>
		/// 地晶データ収集指示デバイス文字列長を設定、取得します。
		/// ErrorCheckEnabled が true の時は、リミット値チェックを行います。
		/// </summary>
		/// <value>地晶データ収集指示デバイス文字列長を表す数値。</value>
		/// <returns>地晶データ収集指示デバイス文字列長を表す数値。</returns>
		public int ReadRecStringNumber
		{
			get
			{
				// Its own key with a default of 1. The setter below follows the same 0-to-1 rule
				// and MAXDEVICESTRINGNUMBER limit as WriteRecStringNumber.
				return this.GetSystemInt32("ReadRecStringNumber", 1);
			}
			set
			{
				if (this.ErrorCheckEnabled == false)
				{
					this.AddParameter("ReadRecStringNumber", value);
				}
				else
				{
					if (value == 0)
					{
						this.AddParameter("ReadRecStringNumber", 1);
					}
					else
					{
						if (((
							value >=
							1) &
							(value <=
							OCXRangeData.MAXDEVICESTRINGNUMBER)) == true)
						{
							this.AddParameter("ReadRecStringNumber", value);
						}
						else
						{
							VeldaLorErrMgr.ErrThrow(
								"VeldaLor.ReadRecStringNumberRangeError",
								VeldaLorErrMgr.VeldaLorNG,
								1,
								OCXRangeData.MAXDEVICESTRINGNUMBER);
						}
					}
				}
			}
		}

		/// <summary>
		/// 記録対象デバイスを設定します。
		/// </summary>
		/// <value>記録対象デバイスを表す文字列の配列(WriteRec, ReadRec の順で)。</value>
		public string[] RecDevices
		{
			set
			{
				//要素数不正
				if (value.Length != recCount)
				{
					// Anything other than exactly recCount names is rejected before any entry
					// changes. A null array instead throws NullReferenceException when Length is
					// read.
					throw new ArgumentException();
				}
				

				// Names are taken by tagRecDevices position: index 0 for the write side and index
				// 1 for the read side.
				string getRec = value[(int) tagRecDevices.WriteRec];
				string getReadRec = value[(int) tagRecDevices.ReadRect];

				
				// With checking off, both names are stored as given, including empty strings.
				if (this.ErrorCheckEnabled == false)
				{
					this.WriteRecDevice = getRec;
					this.ReadRecDevice = getReadRec;
				}
				else
				{
					// With checks on, only the case where both names are empty is rejected.
					// Example: { "", "" } goes to ErrThrow, while { "", "X" } stores both names,
					// so one side may stay empty.
					if (getRec == string.Empty && getReadRec == string.Empty)
					{
						VeldaLorErrMgr.ErrThrow(
							"VeldaLor.InvalidRecordDeviceName",
							VeldaLorErrMgr.VeldaLorNG);
					}
					else
					{
						// The writes go through the WriteRecDevice and ReadRecDevice properties,
						// whose setters replace both keys through AddParameter.
						this.WriteRecDevice = getRec;
						this.ReadRecDevice = getReadRec;
					}
				}
			}
		}

		/// <summary>
		/// ロー値保管するデータ種別を設定、取得します。
		/// </summary>
		/// <value>ロー値保管するデータ種別を表すインスタンス(tagGPLogDataTypeEnum)。</value>
		/// <returns>ロー値保管するデータ種別を表すインスタンス(tagGPLogDataTypeEnum)。</returns>
		public tagGPLogDataTypeEnum GPLogDataType
		{
			get
			{
				// A missing key reads as GPLOGDATATYPE_ALARMBLOCK1, the lower bound of the check
				// below.
				return (tagGPLogDataTypeEnum) this.GetSystemInt32(
					"GPLogDataType",
					(int)
					tagGPLogDataTypeEnum.
					GPLOGDATATYPE_ALARMBLOCK1);
			}
			set
			{
				// Accepted range is GPLOGDATATYPE_ALARMBLOCK1 to GPLOGDATATYPE_COMPATIBLESAMLING inclusive.
				if (((
					(int) value >=
					(int)
					tagGPLogDataTypeEnum.GPLOGDATATYPE_ALARMBLOCK1) &
					((int) value <=
					(int)
					tagGPLogDataTypeEnum.
					GPLOGDATATYPE_COMPATIBLESAMLING)) == true)
				{
					this.AddParameter("GPLogDataType", (int) value);
				}
				else
				{
					VeldaLorErrMgr.ErrThrow(
						"VeldaLor.GPLogDataTypeRangeError",
						VeldaLorErrMgr.VeldaLorNG);
				}
			}
		}

		/// <summary>
		/// ＪＰＥＧ画面No.を設定、取得します。
		/// </summary>
		/// <value>ＪＰＥＧ画面No.を表す数値。</value>
		/// <returns>ＪＰＥＧ画面No.を表す数値。</returns>
		public byte JpegNumber
		{
			get
			{
				// A missing key reads as byte 1. The explicit cast keeps the default argument a
				// byte.
				return this.GetSystemByte(
					"JpegNumber",
					(byte) 1);
			}
			set
			{
				if (this.ErrorCheckEnabled == false)
				{
					// With checking off, any byte is stored, including 0.
					this.AddParameter("JpegNumber", value);
				}
				else
				{
					// Unlike SamplingNumber, 0 is not turned into 1 here. With checks on, 0 fails
					// the lower bound of 1 and goes to ErrThrow.
					if (((
						value >=
						1) &
						(value <=
						OCXRangeData.MAXJPEGSCREEN)) == true)
					{
						this.AddParameter("JpegNumber", value);
					}
					else
					{
						VeldaLorErrMgr.ErrThrow(
							"VeldaLor.JpegNumberRangeError",
							VeldaLorErrMgr.VeldaLorNG,
							1,
							OCXRangeData.MAXJPEGSCREEN);
					}
				}
			}
		}

		/// <summary>
		/// アイテム名使用有無を設定、取得します。
		/// </summary>
		/// <value>アイテム名使用有無を表すブール値。</value>
		/// <returns>アイテム名使用有無を表すブール値。</returns>
		public bool ItemNameUse
		{
			get
			{
				// A missing key reads as false.
				return this.GetSystemBoolean("ItemNameUse");
			}
			set
			{
				this.AddParameter("ItemNameUse", value);
			}
		}

		/// <summary>
		/// 共通アラーム区分種別を設定、取得します。
		/// </summary>
		/// <value>共通アラーム区分種別を表すインスタンス(tagAlarmTypeEnum)。</value>
		/// <returns>共通アラーム区分種別を表すインスタンス(tagAlarmTypeEnum)。</returns>
		public tagAlarmTypeEnum AlarmType
		{
			get
			{
				// A missing key reads as ALARMTYPE_ACTIVE. The setter accepts ACTIVE through LOG
				// inclusive, whatever ErrorCheckEnabled says.
				return (tagAlarmTypeEnum) this.GetSystemInt32(
					"AlarmType",
					(int) tagAlarmTypeEnum.ALARMTYPE_ACTIVE);
			}
			set
			{
				if (((
					(int) value >=
					(int)
					tagAlarmTypeEnum.ALARMTYPE_ACTIVE) &
					((int) value <=
					(int)
					tagAlarmTypeEnum.ALARMTYPE_LOG)) == true)
				{
					this.AddParameter("AlarmType", (int) value);
				}
				else
				{
					VeldaLorErrMgr.ErrThrow(
						"VeldaLor.AlarmTypeRangeError",
						VeldaLorErrMgr.VeldaLorNG);
				}
			}
		}

		/// <summary>
		/// 機種の種類を設定、取得します。
		/// </summary>
		/// <value>機種の種類を表すインスタンス(NodeTypeNumber)。</value>
		/// <returns>機種の種類を表すインスタンス(NodeTypeNumber)。</returns>
		public NodeTypeNumber NodeType
		{
			get
			{
				return (NodeTypeNumber) this.GetSystemInt32(
					"NodeType",
					(int) NodeTypeNumber.EX);
			}
			set
			{
				// The lower bound is NODETYPE_FP, but an unset value reads as EX, the
				// upper bound.
				if (((
					(int) value >=
					(int)
					NodeTypeNumber.NODETYPE_FP) &
					((int) value <=
					(int)
					NodeTypeNumber.EX)) == true)
				{
					this.AddParameter("NodeType", (int) value);
				}
				else
				{
					VeldaLorErrMgr.ErrThrow(
						"VeldaLor.NodeTypeRangeError",
						VeldaLorErrMgr.VeldaLorNG);
				}
			}
		}

		/// <summary>
		/// ファイル番号指定方法を設定、取得します。
		/// </summary>
		/// <value>ファイル番号指定方法を表すインスタンス(tagFileNumberAppointEnum)。</value>
		/// <returns>ファイル番号指定方法を表すインスタンス(tagFileNumberAppointEnum)。</returns>
		public tagFileNumberAppointEnum FileNumberAppoint
		{
			get
			{
				// A missing key reads as FILENUMBERAPPOINT_SRAM, the lower bound of the accepted
				// range.
				return (tagFileNumberAppointEnum) this.GetSystemInt32(
					"FileNumberAppoint",
					(int)
					tagFileNumberAppointEnum.
					FILENUMBERAPPOINT_SRAM);
			}
			set
			{
				// Accepts SRAM through CONST inclusive, checked on every write.
				if (((
					(int) value >=
					(int)
					tagFileNumberAppointEnum.
					FILENUMBERAPPOINT_SRAM) &
					((int) value <=
					(int)
					tagFileNumberAppointEnum.
					FILENUMBERAPPOINT_CONST)) == true)
				{
					this.AddParameter("FileNumberAppoint", (int) value);
				}
				else
				{
					VeldaLorErrMgr.ErrThrow(
						"VeldaLor.FileNumberAppointRangeError",
						VeldaLorErrMgr.VeldaLorNG);
				}
			}
		}

		/// <summary>
		/// ファイル番号を設定、取得します。
		/// </summary>
		/// <value>ファイル番号を表す数値。</value>
		/// <returns>ファイル番号を表す数値。</returns>
		public int FileNumber
		{
			get
			{
				// A missing key reads as 1, although the checked setter also accepts 0.
				return this.GetSystemInt32("FileNumber", 1);
			}
			set
			{
				if (this.ErrorCheckEnabled == false)
				{
					this.AddParameter("FileNumber", value);
				}
				else
				{
					// Accepts 0 through 65535 inclusive, the range of an unsigned 16-bit value.
					// Unlike the device numbers, 0 is kept as 0 rather than replaced by 1.
					if (((value >= 0) & (value <= 65535)) == true)
					{
						this.AddParameter("FileNumber", value);
					}
					else
					{
						// The lower bound is passed as int and the upper as ushort for the
						// message.
						VeldaLorErrMgr.ErrThrow(
							"VeldaLor.FileNumberRangeError",
							VeldaLorErrMgr.VeldaLorNG,
							0,
							(ushort) 65535);
					}
				}
			}
		}

		/// <summary>
		/// ファイル番号指示ノード名を設定、取得します。
		/// </summary>
		/// <value>ファイル番号指示ノード名を表す文字列。</value>
		/// <returns>ファイル番号指示ノード名を表す文字列。</returns>
		public string FileNumberNode
		{
			get
			{
				return this.GetString("FileNumberNode");
			}
			set
			{
				this.AddParameter("FileNumberNode", value);
			}
		}

		/// <summary>
		/// ファイル番号指示IODevice名を設定、取得します。
		/// </summary>
		/// <value>ファイル番号指示IODevice名を表す文字列。</value>
		/// <returns>ファイル番号指示IODevice名を表す文字列。</returns>
		public string FileNumberIODevice
		{
			get
			{
				return this.GetString("FileNumberIODevice");
			}
			set
			{
				this.AddParameter("FileNumberIODevice", value);
			}
		}

		/// <summary>
		/// ファイル番号指示デバイス名を設定、取得します。
		/// ErrorCheckEnabled が true の時は、空白文字列の場合エラーになります。
		/// </summary>
		/// <value>ファイル番号指示デバイス名を表す文字列。</value>
		/// <returns>ファイル番号指示デバイス名を表す文字列。</returns>
		public string FileNumberDevice
		{
			get
			{
				return this.GetString("FileNumberDevice");
			}
			set
			{
				if (this.ErrorCheckEnabled == false)
				{
					this.AddParameter("FileNumberDevice", value);
				}
				else
				{
					// As with DeviceName, only string.Empty is rejected. A null name is stored.
					if (value != string.Empty)
					{
						this.AddParameter("FileNumberDevice", value);
					}
					else
					{
						VeldaLorErrMgr.ErrThrow(
							"VeldaLor.InvalidFileNumberDeviceName",
							VeldaLorErrMgr.VeldaLorNG);
					}
				}
			}
		}

		/// <summary>
		/// サンプリンググループ番号指定方法を設定、取得します。
		/// </summary>
		/// <value>サンプリンググループ番号指定方法を表すインスタンス(tagFileNumberAppointEnum)。</value>
		/// <returns>サンプリンググループ番号指定方法を表すインスタンス(tagFileNumberAppointEnum)。</returns>
		public tagFileNumberAppointEnum SamplingNumberAppoint
		{
			get
			{
				// Uses tagFileNumberAppointEnum and the same SRAM-to-CONST range as
				// FileNumberAppoint, but its own key.
				return (tagFileNumberAppointEnum) this.GetSystemInt32(
					"SamplingNumberAppoint",
					(int)
					tagFileNumberAppointEnum.
					FILENUMBERAPPOINT_SRAM);
			}
			set
			{
				if (((
					(int) value >=
					(int)
					tagFileNumberAppointEnum.
					FILENUMBERAPPOINT_SRAM) &
					((int) value <=
					(int)
					tagFileNumberAppointEnum.
					FILENUMBERAPPOINT_CONST)) == true)
				{
					this.AddParameter(
						"SamplingNumberAppoint",
						(int) value);
				}
				else
				{
					VeldaLorErrMgr.ErrThrow(
						"VeldaLor.SamplingNumberAppointRangeError",
						VeldaLorErrMgr.VeldaLorNG);
				}
			}
		}

		/// <summary>
		/// サンプリンググループ番号を設定、取得します。
		/// </summary>
		/// <value>サンプリンググループ番号を表す数値。</value>
		/// <returns>サンプリンググループ番号を表す数値。</returns>
		public byte SamplingNumber
		{
			get
			{
				// A missing key reads as byte 1.
				return this.GetSystemByte(
					"SamplingNumber",
					(byte) 1);
			}
			set
			{
				if (this.ErrorCheckEnabled == false)
				{
					this.AddParameter("SamplingNumber", value);
				}
				else
				{
					// With checks on, 0 is stored as (byte) 1. The cast keeps the stored type a
					// byte so that GetSystemByte can unbox it.
					if (value == 0)
					{
						this.AddParameter(
							"SamplingNumber",
							(byte) 1);
					}
					else
					{
						// Accepts 1 through SAMPLING_GROUPENUM_MAX inclusive. Larger bytes go to
						// ErrThrow and keep the earlier entry.
						if (((
							value >=
							1) &
							(value <=
							OCXRangeData.
							SAMPLING_GROUPENUM_MAX)) ==
							true)
						{
							this.AddParameter("SamplingNumber", value);
						}
						else
						{
							VeldaLorErrMgr.ErrThrow(
								"VeldaLor.SamplingNumberRangeError",
								VeldaLorErrMgr.VeldaLorNG,
								1,
								OCXRangeData.SAMPLING_GROUPENUM_MAX);
						}
					}
				}
			}
		}

		/// <summary>
		/// サンプリンググループ番号指示ノード名を設定、取得します。
		/// </summary>
		/// <value>サンプリンググループ番号指示ノード名を表す文字列。</value>
		/// <returns>サンプリンググループ番号指示ノード名を表す文字列。</returns>
		public string SamplingNumberNode
		{
			get
			{
				return this.GetString("SamplingNumberNode");
			}
			set
			{
				this.AddParameter("SamplingNumberNode", value);
			}
		}

		/// <summary>
		/// サンプリンググループ番号指示IODevice名を設定、取得します。
		/// </summary>
		/// <value>サンプリンググループ番号指示IODevice名を表す文字列。</value>
		/// <returns>サンプリンググループ番号指示IODevice名を表す文字列。</returns>
		public string SamplingNumberIODevice
		{
			get
			{
				return this.GetString("SamplingNumberIODevice");
			}
			set
			{
				this.AddParameter("SamplingNumberIODevice", value);
			}
		}

		/// <summary>
		/// サンプリンググループ番号指示デバイス名を設定、取得します。
		/// ErrorCheckEnabled が trueの時は、値チェックを行います。
		/// </summary>
		/// <value>サンプリンググループ番号指示デバイス名を表す文字列。</value>
		/// <returns>サンプリンググループ番号指示デバイス名を表す文字列。</returns>
		public string SamplingNumberDevice
		{
			get
			{
				return this.GetString("SamplingNumberDevice");
			}
			set
			{
				if (this.ErrorCheckEnabled == false)
				{
					this.AddParameter("SamplingNumberDevice", value);
				}
				else
				{
					// Same rule as FileNumberDevice: with checks on, an empty name is rejected and
					// null passes.
					if (value != string.Empty)
					{
						this.AddParameter("SamplingNumberDevice", value);
					}
					else
					{
						VeldaLorErrMgr.ErrThrow(
							"VeldaLor.InvalidSamplingGroupeNumberDeviceName",
							VeldaLorErrMgr.VeldaLorNG);
					}
				}
			}
		}

		/// <summary>
		/// 集計時の結合するかどうかを設定、取得します。
		/// </summary>
		/// <value>集計時の結合するかどうかを表すブール値。</value>
		/// <returns>集計時の結合するかどうかを表すブール値。</returns>
		public bool MergeWhenUpLoad
		{
			get
			{
				// A missing key reads as false.
				return this.GetSystemBoolean("MergeWhenUpLoad");
			}
			set
			{
				this.AddParameter("MergeWhenUpLoad", value);
			}
		}

		/// <summary>
		/// グラフ表示の種類を設定、取得します。
		/// </summary>
		/// <value>グラフ表示の種類を表すインスタンス(tagSPFuncKindEnum)。</value>
		/// <returns>グラフ表示の種類を表すインスタンス(tagSPFuncKindEnum)。</returns>
		public tagSPFuncKindEnum SPFuncKind
		{
			get
			{
				// A missing key reads as SPFUNCKIND_TIME, the lower bound of the accepted range.
				return (tagSPFuncKindEnum) this.GetSystemInt32(
					"SPFuncKind",
					(int) tagSPFuncKindEnum.SPFUNCKIND_TIME);
			}
			set
			{
				// Accepts SPFUNCKIND_TIME through SPFUNCKIND_TRIGGERNODE inclusive, checked on
				// every write.
				if (((
					(int) value >=
					(int)
					tagSPFuncKindEnum.SPFUNCKIND_TIME) &
					((int) value <=
					(int)
					tagSPFuncKindEnum.SPFUNCKIND_TRIGGERNODE)) == true)
				{
					this.AddParameter("SPFuncKind", (int) value);
				}
				else
				{
					VeldaLorErrMgr.ErrThrow(
						"VeldaLor.SPFuncKindRangeError",
						VeldaLorErrMgr.VeldaLorNG);
				}
			}
		}

		/// <summary>
		/// 保冷ツール使用機種名を設定、取得します。
		/// </summary>
		/// <value>保冷ツール使用機種名を表す文字列。</value>
		/// <returns>保冷ツール使用機種名を表す文字列。</returns>
		public string SPFuncNode
		{
			get
			{
				return this.GetString("SPFuncNode");
			}
			set
			{
				this.AddParameter("SPFuncNode", value);
			}
		}

		/// <summary>
		/// 保冷ツール使用IODevice名を設定、取得します。
		/// </summary>
		/// <value>保冷ツール使用IODevice名を表す文字列。</value>
		/// <returns>保冷ツール使用IODevice名を表す文字列。</returns>
		[Obsolete("このメンバは使用されなくなりました。")]
		public string SPFuncIODevice
		{
			get
			{
				// Obsolete, but still stored and read under its own key.
				return this.GetString("SPFuncIODevice");
			}
			set
			{
				this.AddParameter("SPFuncIODevice", value);
			}
		}

		/// <summary>
		/// 保冷ツール使用保冷デバイス名を設定、取得します。
		/// </summary>
		/// <value>保冷ツール使用保冷デバイス名を表す文字列。</value>
		/// <returns>保冷ツール使用保冷デバイス名を表す文字列。</returns>
		[Obsolete("このメンバは使用されなくなりました。")]
		public string SPFuncHouYeaDevice
		{
			get
			{
				return this.GetString("SPFuncHouYeaDevice");
			}
			set
			{
				this.AddParameter("SPFuncHouYeaDevice", value);
			}
		}

		/// <summary>
		/// 保冷デバイス種別を設定、取得します。
		/// </summary>
		/// <value>保冷デバイス種別を表すインスタンス(tagDeviceTypeEnum)。</value>
		/// <returns>保冷デバイス種別を表すインスタンス(tagDeviceTypeEnum)。</returns>
		[Obsolete("このメンバは使用されなくなりました。")]
		public tagDeviceTypeEnum SPFuncHouYeaDataType
		{
			get
			{
				return (tagDeviceTypeEnum) this.GetSystemInt32(
					"SPFuncHouYeaDataType",
					(int)
					tagDeviceTypeEnum.DEVICETYPE_BIT);
			}
			set
			{
				// The upper bound here is DEVICETYPE_DOUBLE, not DEVICETYPE_STRING as in
				// DeviceType, WriteRecDataType and ReadRecDataType, so members numbered above
				// DOUBLE are rejected.
				if (((
					(int) value >=
					(int)
					tagDeviceTypeEnum.DEVICETYPE_BIT) &
					((int) value <=
					(int)
					tagDeviceTypeEnum.DEVICETYPE_DOUBLE)) == true)
				{
					this.AddParameter("SPFuncHouYeaDataType", (int) value);
				}
				else
				{
					VeldaLorErrMgr.ErrThrow(
						"VeldaLor.SPFuncHouYeaDataTypeRangeError",
						VeldaLorErrMgr.VeldaLorNG);
				}
			}
		}

		/// <summary>
		/// 保冷ツール使用分値デバイス名を設定、取得します。
		/// </summary>
		/// <value>保冷ツール使用分値デバイス名を表す文字列。</value>
		/// <returns>保冷ツール使用分値デバイス名を表す文字列。</returns>
		[Obsolete("このメンバは使用されなくなりました。")]
		public string SPFuncMinMonDevice
		{
			get
			{
				return this.GetString("SPFuncMinMonDevice");
			}
			set
			{
				this.AddParameter("SPFuncMinMonDevice", value);
			}
		}

		/// <summary>
		/// 分値デバイス種別を設定、取得します。
		/// </summary>
		/// <value>分値デバイス種別を表すインスタンス(tagDeviceTypeEnum)。</value>
		/// <returns>分値デバイス種別を表すインスタンス(tagDeviceTypeEnum)。</returns>
		[Obsolete("このメンバは使用されなくなりました。")]
		public tagDeviceTypeEnum SPFuncMinMonDataType
		{
			get
			{
				return (tagDeviceTypeEnum) this.GetSystemInt32(
					"SPFuncMinMonDataType",
					(int)
					tagDeviceTypeEnum.DEVICETYPE_BIT);
			}
			set
			{
				// Same BIT-to-DOUBLE range as SPFuncHouYeaDataType.
				if (((
					(int) value >=
					(int)
					tagDeviceTypeEnum.DEVICETYPE_BIT) &
					((int) value <=
					(int)
					tagDeviceTypeEnum.DEVICETYPE_DOUBLE)) == true)
				{
					this.AddParameter("SPFuncMinMonDataType", (int) value);
				}
				else
				{
					VeldaLorErrMgr.ErrThrow(
						"VeldaLor.SPFuncMinMonDataTypeRangeError",
						VeldaLorErrMgr.VeldaLorNG);
				}
			}
		}

		/// <summary>
		/// 保冷ツール使用分値サンプリングデバイス名を設定、取得します。
		/// </summary>
		/// <value>保冷ツール使用分値サンプリングデバイス名を表す文字列。</value>
		/// <returns>保冷ツール使用分値サンプリングデバイス名を表す文字列。</returns>
		[Obsolete("このメンバは使用されなくなりました。")]
		public string SPFuncSecDayDevice
		{
			get
			{
				return this.GetString("SPFuncSecDayDevice");
			}
			set
			{
				this.AddParameter("SPFuncSecDayDevice", value);
			}
		}

		/// <summary>
		/// 分値サンプリングデバイス種別を設定、取得します。
		/// </summary>
		/// <value>分値サンプリングデバイス種別を表すインスタンス(tagDeviceTypeEnum)。</value>
		/// <returns>分値サンプリングデバイス種別を表すインスタンス(tagDeviceTypeEnum)。</returns>
		[Obsolete("このメンバは使用されなくなりました。")]
		public tagDeviceTypeEnum SPFuncSecDayDataType
		{
			get
			{
				return (tagDeviceTypeEnum) this.GetSystemInt32(
					"SPFuncSecDayDataType",
					(int)
					tagDeviceTypeEnum.DEVICETYPE_BIT);
			}
			set
			{
				// Same BIT-to-DOUBLE range as the other obsolete data-type setters.
				if (((
					(int) value >=
					(int)
					tagDeviceTypeEnum.DEVICETYPE_BIT) &
					((int) value <=
					(int)
					tagDeviceTypeEnum.DEVICETYPE_DOUBLE)) == true)
				{
					this.AddParameter("SPFuncSecDayDataType", (int) value);
				}
				else
				{
					VeldaLorErrMgr.ErrThrow(
						"VeldaLor.SPFuncSecDayDataTypeRangeError",
						VeldaLorErrMgr.VeldaLorNG);
				}
			}
		}

		/// <summary>
		/// グラフデータ軸範囲を設定、取得します。
		/// </summary>
		/// <value>グラフデータ軸範囲を表す文字列。</value>
		/// <returns>グラフデータ軸範囲を表す文字列。</returns>
		public string SPFuncDataAxisRange
		{
			get
			{
				// Stored as free text. A missing key reads as an empty string.
				return this.GetString("SPFuncDataAxisRange");
			}
			set
			{
				this.AddParameter("SPFuncDataAxisRange", value);
			}
		}

		/// <summary>
		/// 保冷ツール矢印描画セル範囲を設定、取得します。
		/// </summary>
		/// <value>保冷ツール矢印描画セル範囲を表す文字列。</value>
		/// <returns>保冷ツール矢印描画セル範囲を表す文字列。</returns>
		[Obsolete("このメンバは使用されなくなりました。")]
		public string SPFuncArrowCellRange
		{
			get
			{
				return this.GetString("SPFuncArrowCellRange");
			}
			set
			{
				this.AddParameter("SPFuncArrowCellRange", value);
			}
		}

		/// <summary>
		/// 先頭データセルを設定、取得します。
		/// </summary>
		/// <value>先頭データセルを表す文字列。</value>
		/// <returns>先頭データセルを表す文字列。</returns>
		public string SPFuncFirstDataCell
		{
			get
			{
				return this.GetString("SPFuncFirstDataCell");
			}
			set
			{
				this.AddParameter("SPFuncFirstDataCell", value);
			}
		}

		/// <summary>
		/// 終了データセルを設定、取得します。
		/// </summary>
		/// <value>終了データセルを表す文字列。</value>
		/// <returns>終了データセルを表す文字列。</returns>
		public string SPFuncEndDataCell
		{
			get
			{
				return this.GetString("SPFuncEndDataCell");
			}
			set
			{
				this.AddParameter("SPFuncEndDataCell", value);
			}
		}

		/// <summary>
		/// グラフ矢印線幅を設定、取得します。
		/// ErrorCheckEnabled が true の時は、リミット値チェックを行います。
		/// </summary>
		/// <value>グラフ矢印線幅を表す値。</value>
		/// <returns>グラフ矢印線幅を表す値。</returns>
		public float SPFuncArrowWidth
		{
			get
			{
				// The default is ARROWLINEMIN converted to float, so the value reads back as float
				// whether or not the key exists.
				return this.GetSystemFloat(
					"SPFuncArrowWidth",
					(float) OCXRangeData.ARROWLINEMIN);
			}
			set
			{
				if (this.ErrorCheckEnabled == false)
				{
					// With checking off, any float is stored, including NaN or negative widths.
					this.AddParameter("SPFuncArrowWidth", value);
				}
				else
				{
					// Both limits are cast to float before comparing. NaN fails both comparisons,
					// so it goes to ErrThrow when checks are on.
					if (((
						value >=
						(float)
						OCXRangeData.ARROWLINEMIN) &
						(value <=
						(float)
						OCXRangeData.ARROWLINEMAX)) == true)
					{
						this.AddParameter("SPFuncArrowWidth", value);
					}
					else
					{
						// The limits are passed uncast for the message.
						VeldaLorErrMgr.ErrThrow(
							"VeldaLor.SPFuncArrowWidthRangeError",
							VeldaLorErrMgr.VeldaLorNG,
							OCXRangeData.ARROWLINEMIN,
							OCXRangeData.ARROWLINEMAX);
					}
				}
			}
		}

		/// <summary>
		/// グラフ矢印線種類を設定、取得します。
		/// </summary>
		/// <value>グラフ矢印線種類を表すインスタンス(tagSPFuncArrowLineKind)。</value>
		/// <returns>グラフ矢印線種類を表すインスタンス(tagSPFuncArrowLineKind)。</returns>
		public tagSPFuncArrowLineKind SPFuncArrowLineKind
		{
			get
			{
				// A missing key reads as SPFUNCARROWLINEKIND_SOLID, the lower bound of the
				// setter's range.
				return (tagSPFuncArrowLineKind) this.GetSystemInt32(
					"SPFuncArrowLineKind",
					(int)
					tagSPFuncArrowLineKind.
					SPFUNCARROWLINEKIND_SOLID);
			}
			set
			{
				// Accepts SOLID through LONGDASHDOTDOT inclusive, whatever ErrorCheckEnabled says.
				if (((
					(int) value >=
					(int)
					tagSPFuncArrowLineKind.SPFUNCARROWLINEKIND_SOLID) &
					((int) value <=
					(int)
					tagSPFuncArrowLineKind.SPFUNCARROWLINEKIND_LONGDASHDOTDOT)) ==
					true)
				{
					this.AddParameter("SPFuncArrowLineKind", (int) value);
				}
				else
				{
					VeldaLorErrMgr.ErrThrow(
						"VeldaLor.SPFuncArrowLineKindRangeError",
						VeldaLorErrMgr.VeldaLorNG);
				}
			}
		}

		/// <summary>
		/// グラフ矢印線色を設定、取得します。
		/// </summary>
		/// <value>グラフ矢印線色を表す値。</value>
		/// <returns>グラフ矢印線色を表す値。</returns>
		public long SPFuncArrowLineColor
		{
			get
			{
				// A missing key reads as 0L.
				return this.GetSystemInt64("SPFuncArrowLineColor");
			}
			set
			{
				// Accepts 0 through 4294967295, the full range of an unsigned 32-bit number.
				// Negative values and anything larger are rejected whatever ErrorCheckEnabled
				// says. The value stays a long in the table, so GetSystemInt64 can unbox it.
				if (((
					value >=
					0L) &
					(value <=
					4294967295L)) == true)
				{
					this.AddParameter("SPFuncArrowLineColor", value);
				}
				else
				{
					VeldaLorErrMgr.ErrThrow(
						"VeldaLor.SPFuncArrowLineColorRangeError",
						VeldaLorErrMgr.VeldaLorNG);
				}
			}
		}

		/// <summary>
		/// グラフ矢印線種を設定、取得します。
		/// </summary>
		/// <value>グラフ矢印線種を表すインスタンス(tagSPFuncArrowLineStyle)。</value>
		/// <returns>グラフ矢印線種を表すインスタンス(tagSPFuncArrowLineStyle)。</returns>
		public tagSPFuncArrowLineStyle SPFuncArrowLineStyle
		{
			get
			{
				// A missing key reads as SPFUNCARROWLINESTYLE_FRONT, the lower bound of the
				// setter's FRONT-to-DUAL range.
				return (tagSPFuncArrowLineStyle) this.GetSystemInt32(
					"SPFuncArrowLineStyle",
					(int) tagSPFuncArrowLineStyle.SPFUNCARROWLINESTYLE_FRONT);
			}
			set
			{
				if (((
					(int) value >=
					(int)
					tagSPFuncArrowLineStyle.SPFUNCARROWLINESTYLE_FRONT) &
					((int) value <=
					(int)
					tagSPFuncArrowLineStyle.
					SPFUNCARROWLINESTYLE_DUAL)) == true)
				{
					this.AddParameter("SPFuncArrowLineStyle", (int) value);
				}
				else
				{
					VeldaLorErrMgr.ErrThrow(
						"VeldaLor.SPFuncArrowLineStyleRangeError",
						VeldaLorErrMgr.VeldaLorNG);
				}
			}
		}

		/// <summary>
		/// 矢印描画方式を設定、取得します。
		/// </summary>
		/// <value>矢印描画方式を表すインスタンス(tagSPFuncPaveDirection)。</value>
		/// <returns>矢印描画方式を表すインスタンス(tagSPFuncPaveDirection)。</returns>
		public tagSPFuncPaveDirection SPFuncPaveDirection
		{
			get
			{
				// The default is the horizontal member, which is also the setter's lower bound.
				return (tagSPFuncPaveDirection) this.GetSystemInt32(
					"SPFuncPaveDirection",
					(int)
					tagSPFuncPaveDirection.
					SPFUNCPAVEDIRECTIONHORIZONTAL);
			}
			set
			{
				if (((
					(int) value >=
					(int)
					tagSPFuncPaveDirection.
					SPFUNCPAVEDIRECTIONHORIZONTAL) &
					((int) value <=
					(int)
					tagSPFuncPaveDirection.
					SPFUNCPAVEDIRECTIONVERTICAL)) == true)
				{
					this.AddParameter("SPFuncPaveDirection", (int) value);
				}
				else
				{
					VeldaLorErrMgr.ErrThrow(
						"VeldaLor.SPFuncPaveDirectionRangeError",
						VeldaLorErrMgr.VeldaLorNG);
				}
			}
		}

		/// <summary>
		/// グラフ矢印種を設定、取得します。
		/// </summary>
		/// <value>グラフ矢印種を表すブール値。</value>
		/// <returns>グラフ矢印種を表すブール値。</returns>
		public bool SPFuncArrowErace
		{
			get
			{
				// A missing key reads as false.
				return this.GetSystemBoolean("SPFuncArrowErace");
			}
			set
			{
				this.AddParameter("SPFuncArrowErace", value);
			}
		}

		/// <summary>
		/// セルクリア有無を表すブール値を設定、取得します。
		/// </summary>
		/// <value>セルクリア有無を表すブール値。</value>
		/// <returns>セルクリア有無を表すブール値。</returns>
		public bool CellClear
		{
			get
			{
				// A missing key reads as false.
				return this.GetSystemBoolean("CellClear");
			}
			set
			{
				this.AddParameter("CellClear", value);
			}
		}

		/// <summary>
		/// グループ名を設定、取得します。
		/// </summary>
		/// <value>グループ名を表す文字列。</value>
		/// <returns>グループ名を表す文字列。</returns>
		[Obsolete("このメンバは使用されなくなりました。")]
		public string GroupName
		{
			get
			{
				// Obsolete, but still stored under its own key.
				return this.GetString("GroupName");
			}
			set
			{
				this.AddParameter("GroupName", value);
			}
		}

		/// <summary>
		/// 複製を行います。
		/// </summary>
		/// <returns>複製されたインスタンス</returns>
		public object Clone()
		{
			ParameterTable clonePara;
			
			// Hashtable.Clone makes a shallow copy. The new table has its own set of keys, so
			// AddParameter on the clone does not touch this instance, but any mutable object
			// stored as a value, such as an array put in through AddParameter, is shared by both.
			clonePara = new ParameterTable((Hashtable)this.data.Clone());

			return clonePara;
		}
	}
}
