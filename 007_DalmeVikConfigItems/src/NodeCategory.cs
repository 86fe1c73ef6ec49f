/*
 * Groups nodes of one NodeType under a display name read from resources by the enum's name.
 * InternalAdd silently drops anything that is not a Node of that type. GetNPXItems reads every
 * node through NPXInformation, keeps the matching ones and returns them without adding them to the
 * category.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml.Schema;

namespace DalmeVik.Config.Items
{
    public class NodeCategory : ItemManager
    {
        private NodeType _CategoryType;

        public NodeCategory(NodeType categoryType)
            : base(NodeCategory.GetCategoryName(categoryType))
        {
            CategoryType = categoryType;
        }

        public override ItemType ItemType
        {
            get { return ItemType.NodeCategory; }
        }

        public NodeType CategoryType
        {
            get { return _CategoryType; }
            private set { _CategoryType = value; }
        }

        public static string GetCategoryName(NodeType nodeType)
        {
            // Enum.GetName returns null for a value the enum does not define, and that null is
            // passed on as the resource name.
            return GetStringResource(Enum.GetName(typeof(NodeType), nodeType));
        }

        private static string GetStringResource(string resourceName)
        {
            return ConfigResourceManager.GetString(typeof(NodeCategory), resourceName);
        }

        internal override void InternalAdd(ItemManager newItem)
        {
            Node node = newItem as Node;
            if (node == null)
            {
                return;
            }

            if (node.NodeType != CategoryType)
            {
                return;
            }

            base.InternalAdd(newItem);
        }

        public override ItemManager[] GetNPXItems(bool readAllChildren)
        {
            NPXInformation npx = new NPXInformation();
            Node[] nodes = npx.GetNodes(false);

            ArrayList items = new ArrayList();
            if (nodes != null)
            {
                foreach (Node node in nodes)
                {
                    // Null entries from GetNodes are skipped.
                    if (node != null && node.NodeType == CategoryType)
                    {
                        items.Add(node);
                    }
                }

                // Children are read only after filtering, so nodes of other types never have their
                // machines read.
                if (readAllChildren)
                {
                    ItemManager[] childs;
                    foreach (Node node in items)
                    {
                        childs = node.GetNPXItems(true);
                        node.AddRange(childs);
                    }
                }
            }

            // With no nodes at all, the result is an empty array, not null.
            return (ItemManager[])items.ToArray(typeof(ItemManager));
        }
    }
}
