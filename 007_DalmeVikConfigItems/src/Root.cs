/*
 * Top item of the tree, built from the tag configuration and a name; ToOpcString returns a fixed
 * text regardless of that name.
 */
using System.Xml.Schema;

using DalmeVik.Config.Schemas.TagConfig;

namespace DalmeVik.Config.Items
{
    public class Root : ItemManager
    {
        public Root(TagConfig tagConfig, string name)
            : base(tagConfig, name)
        {
        }

        public override ItemType ItemType
        {
            get { return ItemType.Root; }
        }

        public override string ToOpcString()
        {
            return "Peltetro DalmeVik";
        }
    }
}
