using System;
using System.Resources;
using System.Reflection;

namespace DalmeVik.Config.Tool
{
	/// <summary>
	/// コンフィグツール内で使用するキーとなる文字列定数、及び
	/// キーよりメッセージや、メニュー文字列の取得を行う文字列リソースクラス。
	/// </summary>
	internal sealed class ConfigResourceManager
	{
		/// <summary>
		/// ResourceManagerオブジェクト。
		/// </summary>
		private static ResourceManager _ResourceManager;
		/// <summary>
		/// ResourceManagerオブジェクトを返すプロパティ。
		/// </summary>
		private static ResourceManager Instance
		{
			get
			{
				// Created on first use. The base name is this namespace plus
				// ".Resources.Resource", so renaming the namespace or moving the resx breaks every
				// lookup.
				if (_ResourceManager == null)
				{
					Assembly assembly = Assembly.GetExecutingAssembly();
					_ResourceManager = new ResourceManager(GetThisAssemblyNameSpase() + ".Resources.Resource", assembly);
				}
				return _ResourceManager;
			}
		}

		/// <summary>
		/// 現在の Type を含むアセンブリの名前空間を取得する。
		/// </summary>
		private static string GetThisAssemblyNameSpase()
		{
			return typeof (ConfigResourceManager).Namespace;
		}

		/// <summary>
		/// resxファイルから、指定されたTypeクラスとpublic定数名に対応
		/// するメッセージを取得する。
		/// </summary>
		/// <param name="type">Typeクラス型</param>
		/// <param name="name">public定数名</param>
		/// <returns></returns>
		public static string GetString(Type type, string name)
		{
			// The key is the type's full name, a dot and the constant name.
			return Instance.GetString(type.FullName + "." + name);
		}

		
		/// <summary>
		/// resxファイルから、指定されたメニュー文字列に対応する、
		/// 文字列を取得する。
		/// </summary>
		/// <param name="menuName"></param>
		/// <returns></returns>
		public static string GetMenuString(string menuName)
		{
			// Menu keys look like "DalmeVik.Config.Tool.Menu." plus menuName.
			return Instance.GetString(GetThisAssemblyNameSpase() + ".Menu." + menuName);
		}


        /// <summary>
        /// resxファイルから、指定されたTypeクラスとpublic定数名に対応
        /// するメッセージを取得する。
        /// </summary>
        /// <param name="type">Typeクラス型</param>
        /// <param name="name">public定数名</param>
        /// <returns></returns>
        public string GetString(Type type, string name,params object[] args)
        {
            string msg = GetString(type, name);
            // A missing key gives null, which is returned as is instead of being formatted.
            if (msg == null)
            {
                return null;
            }

            // Throws FormatException if msg has more placeholders than args.
            return string.Format(msg, args);
        }
	}
}
