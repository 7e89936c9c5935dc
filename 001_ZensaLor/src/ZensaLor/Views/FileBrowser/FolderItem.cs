/*
 * One node of the file browser's tree, either a folder holding an ordered list of child items or a
 * login carrying a Login. AddChild and RemoveChild keep each child's Parent pointing at the item
 * whose list holds it, and Descendants walks the tree from any item. Only the children, name,
 * sequence and login are written to JSON, so Parent is rebuilt from the children lists once an
 * item is read back.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace ZensaLor.Views.FileBrowser
{
    /// <summary>
    /// An item of the file browser's tree: a folder of items, or a login (an item with a Login, which has no children).
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class FolderItem
    {
        /// <summary>
        /// The JSON key matches the public Children property, so the list reads and writes under
        /// the same name as the property shows it.
        /// </summary>
        [JsonProperty("Children")]
        private readonly List<FolderItem> children = new List<FolderItem>();

        [JsonProperty("Name")]
        private string name;

        /// <summary>Gets or sets the name; a login without one is shown by its description.</summary>
        public string Name
        {
            // An item with no stored name but a Login falls back to the login's SettingName, then
            // to its Description; a folder with no name gives null, which DisplayName turns into
            // an empty string.
            get { return string.IsNullOrEmpty(name) && Login != null ? Login.SettingName ?? Login.Description : name; }
            set { name = value; }
        }

        public string DisplayName
        {
            get { return Name ?? string.Empty; }
        }

        [JsonProperty]
        public int Sequence { get; set; }

        [JsonProperty]
        public ConnectionSettings Login { get; set; }

        public string Description
        {
            get { return Login != null ? Login.Comment : null; }
        }

        public Image Icon
        {
            get
            {
                if (Login == null)
                    return Properties.Resources.Folder_16x16;
                if (Login.LoginType == LoginType.File)
                    return Properties.Resources.Network_Folder;
                return Login.LoginType == LoginType.SFTP ? Properties.Resources.Ftp_Secure_16x16 : Properties.Resources.Ftp_16x16;
            }
        }

        public FolderItem Parent { get; private set; }

        public IEnumerable<FolderItem> Children
        {
            get { return children; }
        }

        public void AddChild(FolderItem item)
        {
            AddChild(null, item, InsertPosition.End);
        }

        public void AddChild(FolderItem item, InsertPosition position)
        {
            AddChild(null, item, position);
        }

        /// <summary>Adds the item before or after <paramref name="reference"/> (without one: last), or first or last.</summary>
        public void AddChild(FolderItem reference, FolderItem item, InsertPosition position)
        {
            // A missing reference gives -1, which sends Before and After to the end; e.g. with
            // children A, B, C and reference B at 1, After inserts at 2, between B and C, Before
            // at 1, and Start always at 0.
            int index = reference == null ? -1 : children.IndexOf(reference);
            if (position == InsertPosition.Start)
                index = 0;
            else if (position == InsertPosition.After && index >= 0)
                index++;
            else if (position != InsertPosition.Before || index < 0)
                index = children.Count;

            children.Insert(index, item);
            // Parent is set here and cleared by RemoveChild, so GetPath in FileBrowserModel can
            // climb from any item to the root.
            item.Parent = this;
        }

        public void RemoveChild(FolderItem item)
        {
            // An item not in this list keeps its Parent unchanged.
            if (children.Remove(item))
                item.Parent = null;
        }

        /// <summary>This item and every item under it.</summary>
        internal IEnumerable<FolderItem> Descendants()
        {
            // Depth first, each item before its children and the children in list order, so the
            // first item yielded is always the one called on.
            yield return this;
            foreach (FolderItem child in children)
            {
                foreach (FolderItem item in child.Descendants())
                    yield return item;
            }
        }

        /// <summary>
        /// Parent has no JsonProperty, so after reading the JSON every child's Parent would stay
        /// null without this; each item restores it for its own direct children.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            foreach (FolderItem child in children)
                child.Parent = this;
        }
    }
}
