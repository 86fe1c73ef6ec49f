/*
 * Keeps per-user settings under one fixed root key in HKEY_CURRENT_USER and reads the registered
 * owner and organization from HKEY_LOCAL_MACHINE. The public typed getters and setters all pass
 * through two private helpers, GetRegValue and SetRegValue, which join the root Key with the
 * caller's subkey. Every member is static, so callers never need an instance. Reads fall back to a
 * caller-supplied default, while write failures reach the caller.
 */
using System;
using Microsoft.Win32;
using APSTLw;

namespace CALLEVO.Utility
{
	/// <summary>
	/// レジストリ（情報の保存先）キーの取得／情報保存を行うクラス
	/// </summary>
	public class RegEntryManager
	{
		private static Lw lw = new Lw(nameof(RegEntryManager));

		#region キー定義

		//------------------------------------------------------------
		// 情報保存エリアのルートキー
		//------------------------------------------------------------
		public static string Key
		{
			get
			{
				// The trailing backslash lets callers pass a bare subkey name: Key + "Settings"
				// opens the "Settings" child, and an empty subkey opens the root itself.
				return "software" + "\\" + "Peltetro" + "\\" + "Pro-Studio EX" + "\\";
			}
		}

		#endregion

		#region インスタンス作成制御

		public RegEntryManager()
		{
		}

		#endregion

		#region 保存先からデータ取得

		//------------------------------------------------------------
		//------------------------------------------------------------
		// Get API
		//------------------------------------------------------------
		//------------------------------------------------------------

		// string型
		public static string GetString(string subkey, string name)
		{
			return GetString(subkey, name, "");
		}

		// string型
		public static string GetString(string subkey, string name, string defaultvalue)
		{
			// The catch also absorbs registry access exceptions from GetRegValue, so this method
			// never throws and returns defaultvalue instead.
			try
			{
				// GetRegValue()は引数にobject型を設定する為、利便性を考えcastして返す
				return (string)(GetRegValue(subkey, name, defaultvalue));
			}
			catch
			{

			}

			return defaultvalue;
		}
		
		// int型
		public static int GetInteger(string subkey, string name)
		{
			return GetInteger(subkey, name, 0);
		}

		// int型
		public static int GetInteger(string subkey, string name, int defaultvalue)
		{
			// The unbox only succeeds when the stored value is an int (a DWORD). A value written
			// by the string SetValue, such as "5", throws InvalidCastException and yields
			// defaultvalue, so a value must be read back with the getter that matches its setter.
			try
			{
				// GetRegValue()は引数にobject型を設定する為、利便性を考えcastして返す
				return (int)(GetRegValue(subkey, name, defaultvalue));
			}
			catch
			{

			}

			return defaultvalue;
		}

		#endregion

		#region 保存先にデータ更新

		//------------------------------------------------------------
		//------------------------------------------------------------
		// Set API
		//------------------------------------------------------------
		//------------------------------------------------------------

		// string型
		public static void SetValue(string subkey, string name, string Value)
		{
			// Writing with a string stores a registry string, so
			// SetValue("Settings","Width","800") makes GetInteger return its default, not 800.
			SetRegValue(subkey, name, Value);
		}

		// int型
		public static void SetValue(string subkey, string name, int Value)
		{
			// An int is stored as a DWORD. After SetValue("Settings","Width",800),
			// GetInteger("Settings","Width") returns 800 and GetString returns "" because the cast
			// fails.
			SetRegValue(subkey, name, Value);
		}

		#endregion

		#region 保存先Key作成

		//============================================================
		// 登録されている組織名の取得
		//============================================================
		public static string GetCompanyName()
		{
			RegistryKey curMachine;
			// The key is opened read-only from the machine hive, outside Key. A null result is
			// handled by the ?. on the next line.
			curMachine = Registry.LocalMachine.OpenSubKey("software\\Microsoft\\Windows NT\\CurrentVersion", false);
			// A key or value that is absent (as on a system that keeps no registration) gives "".
			return Convert.ToString(curMachine?.GetValue("RegisteredOrganization"));
		}

		//============================================================
		// 登録されている使用者名の取得
		//============================================================
		public static string GetUserName()
		{
			RegistryKey curMachine;
			curMachine = Registry.LocalMachine.OpenSubKey("software\\Microsoft\\Windows NT\\CurrentVersion", false);
			// Same as GetCompanyName: a missing key or value gives "".
			return Convert.ToString(curMachine?.GetValue("RegisteredOwner"));
		}

		#endregion

		#region privateメソッド

		//------------------------------------------------------------
		//------------------------------------------------------------
		// Get API
		//------------------------------------------------------------
		//------------------------------------------------------------

		//============================================================
		// 保存先からデータを読み込む
		//============================================================
		private static object GetRegValue(string subkey, string name, object defaultvalue)
		{
			// An empty name skips the lookup and returns the default, so the key's unnamed default
			// value cannot be read through this class.
			if (name != "")
			{
				RegistryKey curUser;
				curUser = Registry.CurrentUser.OpenSubKey(Key + subkey);
				if (curUser != null)
				{
					// A missing value is treated the same as a missing key and returns
					// defaultvalue. The returned object keeps its stored type for the typed
					// getters to cast.
					return (curUser.GetValue(name) == null) ? defaultvalue : curUser.GetValue(name);
				}
			}
			return defaultvalue;
		}
		
		//------------------------------------------------------------
		//------------------------------------------------------------
		// Set API
		//------------------------------------------------------------
		//------------------------------------------------------------

		//============================================================
		// 保存先にデータを書き込む
		//============================================================
		private static void SetRegValue(string subkey, string name, object Value)
		{
			// An empty name writes nothing and raises no error.
			if (name != "")
			{
				RegistryKey curUser;
				curUser = Registry.CurrentUser.OpenSubKey(Key + subkey, true);
				if (curUser == null)
				{
					// CreateSubKey also creates any missing parent keys, so the first write under
					// a new subkey succeeds. There is no catch here, so an access failure
					// propagates to the SetValue caller.
					curUser = Registry.CurrentUser.CreateSubKey(Key + subkey);
				}
				curUser.SetValue(name, Value);
				curUser.Close();
			}
		}

		#endregion
	}
}
