// Stands in for Emby Server's SDK: the library that holds the items the host gives it.
using System;
using System.Collections.Generic;
using System.Linq;
using MediaBrowser.Controller.Entities;

namespace MediaBrowser.Controller.Library
{
    /// <summary>
    /// Answers queries of library items.
    /// </summary>
    public interface ILibraryManager
    {
        /// <summary>
        /// Gets the items that a query asks for.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <returns>The items.</returns>
        BaseItem[] GetItemList(InternalItemsQuery query);
    }

    /// <summary>
    /// Watches the library's folders.
    /// </summary>
    public interface ILibraryMonitor
    {
    }

    /// <summary>
    /// An <see cref="ILibraryManager"/> over the items the host adds.
    /// </summary>
    public class LibraryManager : ILibraryManager
    {
        private readonly List<BaseItem> _items = new List<BaseItem>();

        /// <summary>
        /// Adds an item to the library.
        /// </summary>
        /// <param name="item">The item.</param>
        public void AddItem(BaseItem item)
        {
            _items.Add(item);
        }

        /// <inheritdoc />
        public BaseItem[] GetItemList(InternalItemsQuery query)
        {
            return _items.Where(i => query.IncludeItemTypes == null || query.IncludeItemTypes.Contains(i.GetType().Name, StringComparer.OrdinalIgnoreCase)).ToArray();
        }
    }
}
