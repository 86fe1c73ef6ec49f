using System;
using System.IO;
using System.Linq;
using System.Reflection;
using DalmeVik.Config.Items;
using Xunit;

// The tests share the library's tables and files, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DalmeVikConfigItems.Tests
{
    /// <summary>
    /// The test assembly stands as the program that uses the library: started once (so that it is the entry
    /// assembly, beside which OpcConfig keeps OpcConfiguration.xml), its folder holds the library's Database and
    /// Schemas folders and the stand-in's network project. Also the shared steps of the tests.
    /// </summary>
    public abstract class TestProgram : IDisposable
    {
        private static bool _Started;

        protected readonly string TempDirectory = Path.Combine(Path.GetTempPath(), "DalmeVikTests-" + Guid.NewGuid());

        protected TestProgram()
        {
            if (!_Started)
            {
                _Started = true;
                AppDomain.CurrentDomain.ExecuteAssembly(typeof(TestProgram).Assembly.Location);
                // A program's base directory ends with a separator, and the library adds file names to it; the
                // test runner's domain leaves the separator out (the property is Mono's).
                AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy",
                    BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
                if (!setup.ApplicationBase.EndsWith("/"))
                {
                    setup.ApplicationBase += "/";
                }
            }
            Directory.CreateDirectory(TempDirectory);
        }

        public static int Main()
        {
            return 0;
        }

        public virtual void Dispose()
        {
            Directory.Delete(TempDirectory, true);
        }

        protected string TempFile(string name)
        {
            return Path.Combine(TempDirectory, name);
        }

        /// <summary>
        /// Clears a singleton of the library, as a new start of the program would.
        /// </summary>
        protected static void Restart(Type type, string field)
        {
            type.GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        protected static T Item<T>(ItemManager parent, string name) where T : ItemManager
        {
            return (T)parent.Items.Single(i => i.Name == name);
        }

        protected static Machine MachineOf(TagConfig config, string nodeName)
        {
            return config.RootItem.GetContainedAllItems().OfType<Machine>().Single(m => m.Node.Name == nodeName);
        }

        /// <summary>
        /// A device tag added as the tag dialog adds it.
        /// </summary>
        protected static Tag AddTag(ItemManager parent, DataType dataType, string name, string address, ushort count)
        {
            Tag tag = (Tag)TagUtility.CreateInstance(dataType, false, parent, name);
            tag.DeviceAddress = address;
            tag.DataCount = count;
            parent.Add(tag);
            return tag;
        }

        /// <summary>
        /// The project's symbols of a sheet imported into it, as the import dialog does.
        /// </summary>
        protected static ImportErrorInfo[] Import(ItemManager target, params string[] names)
        {
            return target.GetNPXItems(false).Where(i => names.Length == 0 || names.Contains(i.Name))
                .SelectMany(i => target.Import(i)).ToArray();
        }
    }
}
