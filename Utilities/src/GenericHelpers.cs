using System;
using System.Collections.Generic;
using System.Linq;

namespace Utilities
{
    public class TreeItem<T>
    {
        public T Item { get; set; }
        public IEnumerable<TreeItem<T>> Children { get; set; }
    }

    public static class GenericHelpers
    {
        /// <summary>
        /// Builds the tree below rootId: the children of a node are the items whose parent id is
        /// the node's id. An item that names itself as its parent is not its own child.
        /// </summary>
        public static IEnumerable<TreeItem<T>> GenerateTree<T, K>(this IEnumerable<T> collection, Func<T, K> idSelector, Func<T, K> parentIdSelector, K rootId = default(K))
        {
            var comparer = EqualityComparer<K>.Default;
            var lista = collection as IList<T> ?? collection.ToList();
            return lista
                .Where(c => comparer.Equals(parentIdSelector(c), rootId) && !comparer.Equals(idSelector(c), rootId))
                .Select(c => new TreeItem<T> { Item = c, Children = lista.GenerateTree(idSelector, parentIdSelector, idSelector(c)) })
                .ToList();
        }
    }
}
