/*
 * Looks up localized strings from a resource set embedded in this assembly, named from this
 * class's namespace plus ".Resources.Resource". Each key is a type's full name, a dot, and an
 * entry name. The ResourceManager is created on first use of the instance property and then kept
 * in a static field. The formatting overload fills in placeholders only when an entry exists.
 */
using System.Reflection;
using System.Resources;

namespace DalmeVik.Config.Items
{
    /// <summary>
    /// 资源管理
    /// </summary>
    sealed class ConfigResourceManager
    {
        private static ResourceManager _ResourceManager;

        /// <summary>
        /// 资源管理实例
        /// </summary>
        static ResourceManager Instance
        {
            get
            {
                if (_ResourceManager == null)
                {
                    Assembly callingAssembly = Assembly.GetExecutingAssembly();
                    string nameSpace = typeof(ConfigResourceManager).Namespace;
                    // The base name here is "DalmeVik.Config.Items.Resources.Resource".
                    _ResourceManager = new ResourceManager(nameSpace + ".Resources.Resource", callingAssembly);
                }
                return _ResourceManager;
            }
        }

        /// <summary>
        ///  获得指定类型和名称对应字符串
        /// </summary>
        public static string GetString(System.Type type, string name)
        {
            // A type N.Foo and the name "Title" give the key "N.Foo.Title".
            return Instance.GetString(type.FullName + "." + name);
        }

        /// <summary>
        /// 获得指定类型和名称对应的指定参数字符串
        /// </summary>
        public string GetString(System.Type type, string name, params object[] args)
        {
            string text = GetString(type, name);
            // A missing entry returns null before string.Format is called, because string.Format
            // would throw on a null format string.
            if (text == null)
            {
                return null;
            }
            return string.Format(text, args);
        }
    }
}
