/*
 * Builds a tree of items: AddChild wraps an item in a new node, appends it, and returns it so
 * deeper levels can be added under it.
 */
using System.Collections.Generic;

namespace Sydeza.SmcView.CommonUtils
{
    class TreeNode<T>
    {
        private T Item { get; set; }
        List<TreeNode<T>> Children = new List<TreeNode<T>>();

        public TreeNode(T item)
        {
            this.Item = item;
        }
        public TreeNode<T> AddChild(T item)
        {
            var child = new TreeNode<T>(item);
            Children.Add(child);
            return child;
        }
    }
}
