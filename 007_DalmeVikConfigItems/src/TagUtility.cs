/*
 * Creates tag items by data type and symbol flag, verifies device and symbol tags against the
 * ProEasy API, and reads NPX symbols into item trees. CreateInstance picks a class with GetTagType
 * and invokes a matching constructor by reflection. VerifyDeviceTag and VerifySymbolTag return an
 * error object or null, turning lookup exceptions into error objects. Both use
 * NormalizeDeviceAddress and VerifyDescription, and VerifySymbolTag also calls
 * GetSymbolInformation. GetFullName walks the parent chain; ReadNpxSymbols walks the member tree
 * and recurses into group members.
 */
using System;
using System.Collections;
using DalmeVik.Config;
using DalmeVik.Config.ProEasy;
using DalmeVik.Config.Schemas.TagConfig;


namespace DalmeVik.Config.Items
{
	/// <summary>
	/// タグユーティリティクラス
	/// </summary>
	public class TagUtility
	{
		#region 静的メンバ変数
		/// <summary>
		/// 説明文字数の初期値
		/// </summary>
		private static readonly int DEFAULT_DESCRIPTION_LENGTH = 255;

		/// <summary>
		/// 最大説明文字数
		/// </summary>
		public static readonly int MaxDescriptionLength = GetMaxDescriptionLength();

		/// <summary>
		/// GLCシンボルプリフィックス
		/// </summary>
		public static readonly string GLC_Symbol_Prefix = "~GLC#";
		#endregion

		#region 定義
		/// <summary>
		/// 最大説明文字数の取得
		/// </summary>
		/// <returns>最大説明文字数</returns>
		private static int GetMaxDescriptionLength()
		{
			// Reads DEFAULT_DESCRIPTION_LENGTH during static field initialization. This works only
			// because that field is declared earlier and so is set first in textual order;
			// declared after, it would still be 0 here. Any exception keeps the default of 255,
			// and so does a valid value that is not a ValidNumericValue.
			int retNum = DEFAULT_DESCRIPTION_LENGTH;
			try
			{
				ValidNumericValue maxnum =
					TagValidValues.GetValidClass("Tag").GetValidValue("Description") as ValidNumericValue;
				if (maxnum != null)
				{
					// ChangeType converts the boxed maximum to int; a value that cannot convert
					// throws, and the catch falls back to 255.
					retNum = (int)Convert.ChangeType(maxnum.MaxValue, typeof(int));
				}
			}
			catch { }
			return retNum;
		}
		#endregion

		#region アイテム生成用メソッド
		/// <summary>
		/// タグ型取得
		/// </summary>
		/// <param name="dataType">データ型</param>
		/// <param name="symbol">シンボルフラグ</param>
		/// <returns>型情報</returns>
		private static Type GetTagType(DataType dataType, bool symbol)
		{
			Type retType = null;

			// Every listed scalar type and String maps to the same class pair; only Group maps to
			// the group classes.
			switch (dataType)
			{
				case DataType.Bit:
				case DataType.SignedWord:
				case DataType.UnsignedWord:
				case DataType.HEXWord:
				case DataType.BCDWord:
				case DataType.SignedDWord:
				case DataType.UnsignedDWord:
				case DataType.HEXDWord:
				case DataType.BCDDWord:
				case DataType.Float:
				case DataType.Double:
				case DataType.String:
					retType = (symbol) ? typeof(SymbolTag) : typeof(Tag);
					break;
				case DataType.Group:
					retType = (symbol) ? typeof(SymbolTagGroup) : typeof(TagGroup);
					break;
				default:
					string message = string.Format(
						GetStringResource("NonSupportDataType"), dataType);
					// Thrown for any other value, including an AppKind number cast from symbol
					// info that matches no listed DataType.
					throw new ArgumentException(message);
			}

			return retType;
		}

		/// <summary>
		/// アイテムクラス生成
		/// </summary>
		/// <param name="dataType">データ型</param>
		/// <param name="symbol">シンボルフラグ</param>
		/// <param name="parentItem">親オブジェクト</param>
		/// <param name="name">名前</param>
		/// <returns>アイテムクラス</returns>
		public static DalmeVik.Config.Items.ItemManager 
			CreateInstance(DataType dataType, bool symbol,
						ItemManager parentItem, string name)
		{
			Type classType = GetTagType(dataType, symbol);
			object[] args;
			object[] defaultArgs =
			{
				parentItem,
				name,
				dataType
			};
			args = defaultArgs;

			// Activator.CreateInstance with an argument array binds to a public constructor whose
			// parameters match; for Tag and SymbolTag that is the (ItemManager, string, DataType)
			// constructor.
			return Activator.CreateInstance(classType, args) as ItemManager;
		}

		/// <summary>
		/// アイテムクラス生成
		/// </summary>
		/// <param name="symbolInfo">NPX_SymbolInformationEX構造体</param>
		/// <param name="parentItem">親オブジェクト</param>
		/// <returns>アイテムクラス</returns>
		public static DalmeVik.Config.Items.ItemManager
			CreateInstance(NPX_SymbolInformationEX symbolInfo, ItemManager parentItem)
		{
			// The symbol flag is fixed to true here, so AppKind Group yields SymbolTagGroup and
			// scalar kinds yield SymbolTag, whose public (ItemManager, NPX_SymbolInformationEX)
			// constructor takes these arguments.
			Type classType = GetTagType((DataType)symbolInfo.AppKind, true);
			object[] args;
			object[] defaultArgs =
			{
				parentItem,
				symbolInfo
			};
			args = defaultArgs;

			return Activator.CreateInstance(classType, args) as ItemManager;
		}
		#endregion

		#region テーブル操作
		/// <summary>
		/// テーブルからストリング値取得
		/// </summary>
		/// <param name="resourceName">テーブル名称</param>
		/// <returns>対象のストリング</returns>
		private static string GetStringResource(string resourceName)
		{
			return ConfigResourceManager.GetString(typeof(TagUtility), resourceName);
		}
		#endregion

		#region 検証
		/// <summary>
		/// デバイスタグ設定の検証
		/// </summary>
		/// <param name="item">アイテムマネージャオブジェクト</param>
		/// <returns>設定エラー</returns>
		public static TagConfigurationError VerifyDeviceTag(ItemManager item)
		{
			// Checks run in a fixed order and stop at the first failure: machine, duplicate NPX
			// name at level 1, then, for device-tag items only, address, data count and
			// description.
			Machine machine = item.GetMachine();
			if (machine == null)
			{
				return new MachineNotFoundError(item);
			}

			if (item.TagLevel == TagLevel.Level1 &&
				SymbolSheet.ExistsNPX(machine.GetFullName(), item.Name))
			{
				return new DuplicateNameError(item);
			}

			if (item.ItemType == ItemType.TagWithDevice)
			{
				// 変換できないデバイスはエラーとする
				try
				{
					// Only the exception matters here; the normalized address is discarded.
					NormalizeDeviceAddress(item);
				}
				catch (InvalidSymbolOrDeviceException)
				{
					return new InvalidDeviceAddressError(item);
				}

				ITag tag = GetITag(item);
				
				// DataCount の最小及び最大に対する検証を行います
				DataTypeInfo info = ProServerDataType.GetDataType(tag.DataType);
				// The bounds are inclusive. For example, with MinCount 1 and MaxCount 100, counts
				// of 0 and 101 fail and 1 through 100 pass.
				if (tag.DataCount < info.MinCount || info.MaxCount < tag.DataCount)
				{
					return new DataCountRangeError(item);
				}

				// 説明文字数の検証を行います
				TagConfigurationError error = TagUtility.VerifyDescription(item);
				if (error != null)
				{
					return error;
				}
			}

			return null;
		}

		/// <summary>
		/// シンボルタグ設定の検証
		/// </summary>
		/// <param name="item">アイテムマネージャオブジェクト</param>
		/// <returns>設定エラー</returns>
		public static TagConfigurationError VerifySymbolTag(ItemManager item)
		{
			TagConfigurationError error = null;
			// This call is outside the try, so an item that is not an ISymbol throws
			// DalmeVikException instead of producing an error object.
			ISymbol symbol = GetISymbol(item);
			bool skipVerify = false;

			// シンボル情報の取得
			try
			{
				// The lookup runs first, so a missing node, machine or symbol surfaces as an
				// exception that the catch blocks below map to an error.
				NPX_SymbolInformationEX symbolInfo = GetSymbolInformation(item);

				// シンボル名の検証
				if (symbol.SymbolName != item.Name)
				{
					// Returned at once, so a name mismatch skips the description check.
					return new NameNotEqualError(item);
				}

				// データ型の検証
				ITag tag = GetITag(item);
				if (symbolInfo.AppKind != (ushort)tag.DataType)
				{
					error = new DataTypeNotEqualError(item);
				}

				// デバイスアドレス・データ点数の検証
				else if (item.ItemType == ItemType.TagGroupWithSymbol)
				{
					// 構造体/ユニオンの時は配列ではいけない。
					if (symbolInfo.DataCount > 1)
					{
						error = new NPXGroupArrayError(item);
					}
				}
				else if (item.ItemType == ItemType.TagWithSymbol)
				{
					// Set before NormalizeDeviceAddress, so an InvalidSymbolOrDeviceException
					// thrown by that call is reported as an invalid device address rather than a
					// missing symbol.
					skipVerify = true;

					// デバイスアドレスの検証
					string deviceAddress = NormalizeDeviceAddress(item);
					if (symbolInfo.DeviceAddress != deviceAddress)
					{
						error = new DeviceAddressNotEqualError(item);
					}

					// データ点数の検証
					if (symbolInfo.DataCount != tag.DataCount)
					{
						// Checked after the address, so when both differ the data-count error
						// replaces the address error.
						error = new DataCountNotEqualError(item);
					}
				}

				// The description is checked only when no earlier check failed. This includes
				// group items and items that are neither groups nor tags with symbols.
				if (error == null)
				{
					error = TagUtility.VerifyDescription(item);
				}
			}
			catch (NodeNotFoundException)
			{
				error = new NodeNotFoundError(item);
			}
			catch (MachineNotFoundException)
			{
				error = new MachineNotFoundError(item);
			}
			catch (InvalidSymbolOrDeviceException)
			{
				// 配列の場合、要素数はQuickEasyで確認できるが
				// 各要素のデバイスアドレスはプロパティに美うかい為
				// コンパイラで確認されるまで、存在の有無がわからない。
				if (skipVerify)
				{
					error = new InvalidDeviceAddressError(item);
				}
				else if (item.ItemType == ItemType.SymbolSheet)
                {
					// Without skipVerify, the exception came from the symbol lookup, and the item
					// type decides between a missing sheet and a missing symbol.
					error = new SymbolSheetNotFoundError(item);
                }
				else
				{
					error = new SymbolNotFoundError(item);
				}
			}

			return error;
		}

		/// <summary>
		/// 説明設定の検証
		/// </summary>
		/// <param name="item">アイテムマネージャオブジェクト</param>
		/// <returns>設定エラー</returns>
		public static TagConfigurationError VerifyDescription(ItemManager item)
		{
			ITag tag = GetITag(item);

			if (tag == null)
			{
				return null;
			}

			// 説明文字数の最大を超えている場合
			if (tag.Description.Length > MaxDescriptionLength)
			{
				// With the default limit of 255, a 256-character description fails and a
				// 255-character one passes; the error carries the localized parameter name, the
				// text, and the bounds 0 and the limit.
				return new InvalidLengthError(item,
					Tag.GetLocalName("Description"), 
					tag.Description, 0,
					MaxDescriptionLength);
			}

			return null;
		}

		/// <summary>
		/// シンボル情報の取得
		/// </summary>
		/// <param name="item">アイテムマネージャオブジェクト</param>
		/// <returns>シンボル情報</returns>
		private static NPX_SymbolInformationEX GetSymbolInformation(ItemManager item)
		{
			// ファイルリード時にマシン名の存在は検証済み
			Machine machine = item.GetMachine();
			ISymbol symbol = GetISymbol(item);
			// Looks up by the machine's full name and the symbol's full name, which GetFullName
			// builds from the parent chain.
			return GetSymbolInformation(machine.GetFullName(), symbol.FullSymbolName);
		}

		/// <summary>
		/// シンボル情報の取得
		/// </summary>
		/// <remarks>
		/// QuickEasyから直接使われる可能性が有るため
		/// public にしている
		/// </remarks>
		/// <param name="nodeMachineName">マシン名称</param>
		/// <param name="symbolName">シンボル名称</param>
		/// <returns>シンボル情報</returns>
		public static NPX_SymbolInformationEX GetSymbolInformation(string nodeMachineName, string symbolName)
		{
			NPX_SymbolInformationEX[] infos = 
				ProEasyAPI.GetSymbolInformationEX(nodeMachineName, symbolName, 1);
			// Requests a single entry and returns the first element of the result.
			return infos[0];
		}

		/// <summary>
		/// デバイスアドレス正規化
		/// </summary>
		/// <param name="item">アイテムマネージャオブジェクト</param>
		/// <returns>変換後のデバイスアドレス</returns>
		private static string NormalizeDeviceAddress(ItemManager item)
		{
			// ファイルリード時にマシン名の存在は検証済み
			Machine machine = item.GetMachine();

			ITag tag = GetITag(item);
			// The test holds only when the last occurrence of the prefix is at index 0; for
			// example "~GLC#X" is returned unchanged. An address without the prefix gives -1 and
			// goes on to conversion.
			if (tag.DeviceAddress.LastIndexOf(GLC_Symbol_Prefix) == 0)
			{
				// GLCシンボルならデバイスアドレスは正規化しない
				return tag.DeviceAddress;
			}

			// The machine's full name and the data type number are passed with the address;
			// callers here catch InvalidSymbolOrDeviceException around this call.
			return ProEasyAPI.ChgSymbolToDevName(machine.GetFullName(),
					tag.DeviceAddress, 0, (ushort)tag.DataType);
		}

		/// <summary>
		/// ITagに対してキャストする
		/// </summary>
		/// <param name="item">変換元</param>
		/// <returns>変換後</returns>
		private static ITag GetITag(ItemManager item)
		{
			ITag retTag = item as ITag;
			if (retTag == null)
			{
				string message = GetStringResource("ITagIsNothing");
				// The localized message is wrapped in a plain Exception inside DalmeVikException,
				// so callers see the DalmeVik exception type.
				throw new DalmeVikException(new Exception(message));
			}
			return retTag;
		}

		/// <summary>
		/// ISymbolに対してキャストする
		/// </summary>
		/// <param name="item">変換元</param>
		/// <returns>変換後</returns>
		private static ISymbol GetISymbol(ItemManager item)
		{
			ISymbol retSymbol = item as ISymbol;
			if (retSymbol == null)
			{
				string message = GetStringResource("ISymbolIsNothing");
				throw new DalmeVikException(new Exception(message));
			}
			return retSymbol;
		}

		/// <summary>
		/// フル名称を取得する
		/// </summary>
		/// <param name="item">アイテムマネージャオブジェクト</param>
		/// <returns>ISymbolのフル名称</returns>
		public static string GetFullName(ItemManager item)
		{
			ISymbol symbol = GetISymbol(item);
			if (symbol == null)
			{
				return string.Empty;
			}

			// A parent that is not an ISymbol marks the root of the symbol path, so the item's own
			// symbol name is returned alone.
			ISymbol parentSymbol = item.ParentItem as ISymbol;
			// ルートオブジェクトだったら
			if (parentSymbol == null)
			{
				return symbol.SymbolName;
			}

			string parentSymbolName = parentSymbol.FullSymbolName;
			// 親が空だったら
			if (string.IsNullOrEmpty(parentSymbolName))
			{
				return symbol.SymbolName;
			}

			// Builds the path recursively, since a SymbolTag parent's FullSymbolName calls back
			// into this method; for example, parent "Unit1" and own name "Temp" give "Unit1", then
			// the separator, then "Temp".
			return parentSymbolName + ItemManager.ITEM_SEPARATOR +
				symbol.SymbolName;
		}

		/// <summary>
		/// ProEasyシンボル呼び出し処理
		/// </summary>
		/// <param name="targetItem">アイテムマネージャオブジェクト</param>
		/// <param name="readAllChildren">子要素をすべて取得するか</param>
		/// <returns>シンボル情報の配列</returns>
		public static ItemManager[] 
			ReadNpxSymbols(ItemManager targetItem, bool readAllChildren)
		{
			ISymbol symbol = targetItem as ISymbol;
			if (symbol == null)
			{
				// ここに来る可能性の対象はTagOrGroupのみなのでありえないが
				return new ItemManager[0];
			}

			// マシンがない＝この下にLevel1のツリーがない(FactoryDefaultができるバグ)
			Machine machine = targetItem.GetMachine();
			// No machine means there is no symbol source, so an empty array is returned instead of
			// an exception.
			if (machine == null)
			{
				return new ItemManager[0];
			}
			string nodeMachineName = machine.GetFullName();

			NPX_SymbolInformationEX[] symbolInfos = new NPX_SymbolInformationEX[0];

			// GetSymbolCount adds one to the member count, so count is positive unless the API
			// reports a negative count; count entries are then requested.
			int count = GetSymbolCount(nodeMachineName, symbol.FullSymbolName);
			if (count > 0)
			{
				symbolInfos = ProEasyAPI.GetSymbolInformationEX(
					nodeMachineName, symbol.FullSymbolName, count);
			}

			// 要素数は０始まりだが、符番は１始まり
			ArrayList itemList = new ArrayList();
			// Index 0 is skipped and one item is created for each later entry; for example, 3
			// members give a count of 4, four entries, and items from indexes 1 to 3.
			for (int i = 1; i < symbolInfos.Length; i++)
			{
				ItemManager itemManager = CreateInstance(symbolInfos[i], targetItem);

				// アイテムマネージャがSymbolTagGroup型で且つ引き下げ要求があったら
				SymbolTagGroup stg = itemManager as SymbolTagGroup;
				if(readAllChildren && stg != null)
				{
					// ユニット配下のシンボルを引き下げします。
					ItemManager[] tagArray = ReadNpxSymbols(stg, true);
					stg.AddRange(tagArray);
				}
				itemList.Add(itemManager);
			}

			// ArrayList.ToArray with a Type returns an array whose element type is ItemManager,
			// which makes the cast valid.
			return (ItemManager[])(itemList.ToArray(typeof(ItemManager)));
		}

		/// <summary>
		/// シンボル数取得
		/// </summary>
		/// <param name="nodeMachineName">マシン名</param>
		/// <param name="SymbolName">シンボル名</param>
		/// <returns>該当する要素数</returns>
		public static int GetSymbolCount(string nodeMachineName, string SymbolName)
		{
			// GetSymbolCount は引いた数+１返します
			return (ProEasyAPI.GetCountOfSymbolMember(nodeMachineName, SymbolName) + 1);
		}
		#endregion
	}

}
