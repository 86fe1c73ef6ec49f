/*
 * Tree node for the item-ID view, built on ItemNode. It supplies the child items to show (enabled
 * normal items), its image from GetItemIDViewImageIndex, child nodes through CreateInstance,
 * lookup of a child by name, and the OPC string as its text.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using DalmeVik.Config.Items;

namespace DalmeVik.Config.Tool
{
  public class ItemIDViewNode : ItemNode
  {
    public ItemIDViewNode(ItemManager item)
      : base(item)
    {
    }

    protected override ItemManager[] Items
    {
        get
        {
            ItemManager item = Tag;
            if (item == null)
                return new ItemManager[0];

            ArrayList nodes = new ArrayList();
            // For Root the candidates are its own normal items, so the result skips a level. It
            // holds the enabled normal items of each enabled child of the root.
            if (item.ItemType == ItemType.Root)
            {
                nodes.AddRange(item.NormalItems);
            }
            else
            {
                nodes.Add(item);
            }
            
            
            
            ArrayList items = new ArrayList();
            
            foreach (ItemManager node in nodes)
            {
                // A null or disabled parent is skipped together with all its children, even
                // enabled ones.
                if (node == null || !node.Enable)
                    continue;

                foreach (ItemManager childNode in node.NormalItems)
                {
                  if (childNode == null || !childNode.Enable)
                    continue;

                  items.Add(childNode);
                }
            }
            return (ItemManager[])items.ToArray(typeof(ItemManager));
        }
    }

    protected override bool IsValidItem
    {
        get
        {
            ItemManager item = Tag;
            return item != null && item.Enable;
        }
    }

    protected override ItemNode CreateInstance(ItemManager newItem)
    {
        return new ItemIDViewNode(newItem);
    }

    protected override int GetImageIndex()
    {
      return ImageResource.GetItemIDViewImageIndex(Tag);
    }

    protected override ItemNode[] GetNodes(string name)
    {
        // Searches direct children only, matching the name against each node's key.
        TreeNode[] nodes = this.Nodes.Find(name, false);
        if (nodes == null || nodes.Length == 0)
            return new ItemNode[0];

        foreach (TreeNode node in nodes)
        {
            ItemIDViewNode treenode = node as ItemIDViewNode;
            if (treenode == null)
                continue;

            ItemManager item = treenode.Tag;
            // Find matches by key only. This also requires a case-sensitive name match and
            // Normal, and returns at most the first node that qualifies.
            if (String.Compare(name, item.Name, false) == 0
                && item.VerificationResult == ItemVerificationResult.Normal)
            {
                return new ItemNode[] { treenode };
            }
        }

        return new ItemNode[0];
    }


    public override string ToString()
    {
        ItemManager item = Tag;
        // A node without an item shows empty text.
        if (item == null)
            return string.Empty;
        return item.ToOpcString();
    }

    /// <summary>
    /// The cast selects TreeNode.Remove, so this node is detached directly from its parent's Nodes
    /// collection.
    /// </summary>
    public override void Remove()
    {
        ((TreeNode)this).Remove();
    }
  }
}
