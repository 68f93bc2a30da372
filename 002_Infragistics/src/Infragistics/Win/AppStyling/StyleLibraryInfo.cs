/*
 * Holds an editable application-styling library in memory: style sets, named resources, color
 * categories, a default style set, a map from target components to style sets, and Office
 * color-scheme settings, and it reads and writes all of this as a "styleLibrary" XML document.
 * Import parses the stream once into these collections and then repairs or rejects circular
 * BasedOn chains and an unknown default style set. Save writes the same structure back out. Rename
 * and remove operations keep the collections consistent by notifying every style set and updating
 * each resource's color category. StoreValue keeps one shared instance per distinct value, so
 * equal values parsed or set anywhere in the library can share a single object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Shared;
using Infragistics.Win.AppStyling.Runtime;

namespace Infragistics.Win.AppStyling
{
    /// <summary>
    /// Dispose is empty, so disposing a library does not release the collections it holds; callers
    /// such as ImportResources can still call it when they are done with a temporary library.
    /// </summary>
    internal class StyleLibraryInfo : IDisposable
    {
        /// <summary>
        /// Reserved color-category names: GetColorCategoryNameException rejects both, and Import
        /// skips them without error when they appear in a file.
        /// </summary>
        internal const string ColorCategoryNone = "{None}";
        internal const string ColorCategoryDefault = "{Default}";

        /// <summary>
        /// Ordered list of style sets, used for index-based access and for save order; it must stay
        /// in step with styleSetsTable, which indexes the same objects by name.
        /// </summary>
        private List<StyleSetInfo> styleSets;
        private StyleUtilities.StyleHashtable<string, StyleSetInfo> styleSetsTable;
        /// <summary>
        /// Cache used by StoreValue to map each value to the first equal instance stored; it is
        /// created in the default constructor because StoreValue reads it without a null check.
        /// </summary>
        private StyleUtilities.StyleHashtable<object, object> objectValueTable;
        private StyleUtilities.StyleHashtable<string, ResourceInfo> resourceTable;
        /// <summary>
        /// Maps a component role name to the name of the one style set that targets it.
        /// </summary>
        private StyleUtilities.StyleHashtable<string, string> styleSetTargetCompTable;
        private string defaultStyleSet;
        private StyleLibraryMetadata metaData;
        private IGStringCollection colorCategories;
        private Office2007ColorScheme office2007ColorScheme;
        /// <summary>
        /// The blend colors are stored as object so that null can mean "never set", which is
        /// different from a stored Color.Empty; Save writes the attribute only when the field is
        /// non-null.
        /// </summary>
        private object office2007CustomBlendColor;
        private Office2010ColorScheme office2010ColorScheme;
        private object office2010CustomBlendColor;
        private Office2013ColorScheme office2013ColorScheme;
        private object office2013CustomBlendColor;
        private Office2013Theme office2013Theme;

        internal StyleLibraryInfo()
        {
            // Every constructor path runs this one, so objectValueTable is never null afterwards.
            objectValueTable = StyleUtilities.CreateHashtable<object, object>(10);
        }

        internal StyleLibraryInfo(Stream stream, StyleLoadOption loadOption)
            : this(stream, loadOption, StyleLibraryCategories.All)
        {
        }

        /// <summary>
        /// Loads the categories given in the categories flags from an XML stream; the public
        /// constructor passes All, while ImportResources passes Resources only.
        /// </summary>
        private StyleLibraryInfo(Stream stream, StyleLoadOption loadOption, StyleLibraryCategories categories)
            : this()
        {
            // Disposing the BufferedStream at the end of the using block also closes the caller's
            // stream, so the stream cannot be reused after loading.
            using (BufferedStream bufferedStream = new BufferedStream(stream))
            {
                XmlTextReader reader = new XmlTextReader(bufferedStream);
                // With no resolver, DTDs and external entities referenced by the document are not
                // fetched.
                reader.XmlResolver = null;
                Import(reader, loadOption, categories);
            }
        }

        /// <summary>
        /// Created on first use; methods that only read it test the field for null first, so they
        /// do not create an empty collection.
        /// </summary>
        private IGStringCollection ColorCategories
        {
            get
            {
                if (colorCategories == null)
                {
                    colorCategories = new IGStringCollection(3);
                }
                return colorCategories;
            }
        }

        /// <summary>
        /// The lazy collection properties below follow the same pattern: they create their
        /// container on first access, and code that only needs to check for contents reads the
        /// backing field instead.
        /// </summary>
        private List<StyleSetInfo> StyleSets
        {
            get
            {
                if (styleSets == null)
                {
                    styleSets = new List<StyleSetInfo>(3);
                }
                return styleSets;
            }
        }

        private StyleUtilities.StyleHashtable<string, StyleSetInfo> StyleSetsTable
        {
            get
            {
                if (styleSetsTable == null)
                {
                    styleSetsTable = StyleUtilities.CreateHashtable<string, StyleSetInfo>();
                }
                return styleSetsTable;
            }
        }

        private StyleUtilities.StyleHashtable<string, ResourceInfo> Resources
        {
            get
            {
                if (resourceTable == null)
                {
                    resourceTable = StyleUtilities.CreateHashtable<string, ResourceInfo>();
                }
                return resourceTable;
            }
        }

        private StyleUtilities.StyleHashtable<string, string> StyleSetTargetComponents
        {
            get
            {
                if (styleSetTargetCompTable == null)
                {
                    styleSetTargetCompTable = StyleUtilities.CreateHashtable<string, string>();
                }
                return styleSetTargetCompTable;
            }
        }

        /// <summary>
        /// Null and the empty string both clear the default; any other value must name an existing
        /// style set, or InvalidOperationException is thrown and the old value stays.
        /// </summary>
        internal string DefaultStyleSet
        {
            get
            {
                return defaultStyleSet;
            }
            set
            {
                if (value != null)
                {
                    if (value.Length == 0)
                    {
                        value = null;
                    }
                    else if (!HasStyleSet(value))
                    {
                        throw new InvalidOperationException(SR.GetString("InvalidDefaultStyleSet", new object[] { value }));
                    }
                }
                defaultStyleSet = value;
            }
        }

        internal int ColorCategoryCount
        {
            get { return ColorCategories.Count; }
        }

        internal StyleLibraryMetadata MetaData
        {
            get
            {
                if (metaData == null)
                {
                    metaData = new StyleLibraryMetadata();
                }
                return metaData;
            }
        }

        internal Office2007ColorScheme Office2007ColorScheme
        {
            get { return office2007ColorScheme; }
            set { office2007ColorScheme = value; }
        }

        /// <summary>
        /// Once any Color is assigned, including Color.Empty, the boxed value makes the field
        /// non-null, so Save then writes the attribute; the getter returns Color.Empty only while
        /// nothing has been assigned.
        /// </summary>
        internal System.Drawing.Color Office2007CustomBlendColor
        {
            get
            {
                if (office2007CustomBlendColor is System.Drawing.Color)
                {
                    return (System.Drawing.Color)office2007CustomBlendColor;
                }
                return System.Drawing.Color.Empty;
            }
            set { office2007CustomBlendColor = value; }
        }

        internal Office2010ColorScheme Office2010ColorScheme
        {
            get { return office2010ColorScheme; }
            set { office2010ColorScheme = value; }
        }

        internal System.Drawing.Color Office2010CustomBlendColor
        {
            get
            {
                if (office2010CustomBlendColor is System.Drawing.Color)
                {
                    return (System.Drawing.Color)office2010CustomBlendColor;
                }
                return System.Drawing.Color.Empty;
            }
            set { office2010CustomBlendColor = value; }
        }

        internal Office2013ColorScheme Office2013ColorScheme
        {
            get { return office2013ColorScheme; }
            set { office2013ColorScheme = value; }
        }

        internal System.Drawing.Color Office2013CustomBlendColor
        {
            get
            {
                if (office2013CustomBlendColor is System.Drawing.Color)
                {
                    return (System.Drawing.Color)office2013CustomBlendColor;
                }
                return System.Drawing.Color.Empty;
            }
            set { office2013CustomBlendColor = value; }
        }

        internal Office2013Theme Office2013Theme
        {
            get { return office2013Theme; }
            set { office2013Theme = value; }
        }

        internal int StyleSetCount
        {
            get { return StyleSets.Count; }
        }

        internal int ResourceCount
        {
            get { return Resources.Count; }
        }

        /// <summary>
        /// The duplicate check runs before name validation, so a duplicate is reported as a
        /// duplicate even when the name is also reserved; the added name is returned unchanged.
        /// </summary>
        internal string AddColorCategory(string name)
        {
            if (colorCategories != null && colorCategories.Contains(name))
            {
                throw new InvalidOperationException(SR.GetString("DuplicateApplicationStyleObjectName", new object[] { "ColorCategory", name }));
            }
            ValidateColorCategoryName(name, true);
            ColorCategories.Add(name);
            return name;
        }

        /// <summary>
        /// A name already present throws ArgumentException; a null or empty name passes HasStyleSet
        /// as false and then hits the empty-name check. The new set is added to both the list and
        /// the name table so the two stay in step.
        /// </summary>
        internal StyleSetInfo AddStyleSet(string name)
        {
            if (HasStyleSet(name))
            {
                throw new ArgumentException();
            }
            if (name == null || name.Length == 0)
            {
                throw new InvalidOperationException(SR.GetString("EmptyStyleSetNameNotAllowed"));
            }
            StyleSetInfo styleSet = new StyleSetInfo(this, name);
            StyleSets.Add(styleSet);
            StyleSetsTable[name] = styleSet;
            return styleSet;
        }

        /// <summary>
        /// ValidateResourceName throws for empty or duplicate names, so the Add below cannot hit an
        /// existing key.
        /// </summary>
        internal ResourceInfo AddResource(string name)
        {
            ValidateResourceName(name);
            ResourceInfo resource = new ResourceInfo(this);
            Resources.Add(name, resource);
            return resource;
        }

        /// <summary>
        /// A component may belong to at most one style set; if a different style set already claims
        /// it, InvalidOperationException is thrown before anything is changed.
        /// </summary>
        internal void AddTargetComponent(string styleSet, string component)
        {
            string existingStyleSet;
            if (StyleSetTargetComponents.TryGetValue(component, out existingStyleSet) && existingStyleSet != styleSet)
            {
                throw new InvalidOperationException(SR.GetString("ComponentTargetedByAnotherStyleSet", new object[] { component, styleSet }));
            }
            StyleSetTargetComponents.Add(component, styleSet);
        }

        /// <summary>
        /// Any exception while reading the clipboard is treated as "nothing to paste", so this
        /// check never throws.
        /// </summary>
        internal static bool CanPasteResource()
        {
            try
            {
                IDataObject dataObject = Clipboard.GetDataObject();
                DataFormats.Format format = DataFormats.GetFormat("AppStyling Resource");
                return dataObject != null && dataObject.GetDataPresent(format.Name);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Walks the BasedOn chain that starts at newBasedOn and fails if it reaches styleSet,
        /// because that would close a cycle. For example, with A based on B, setting B's BasedOn to
        /// A walks A, then B, finds B itself and returns false; a null or unknown name ends the
        /// walk and returns true.
        /// </summary>
        internal bool CanUseBasedOn(StyleSetInfo styleSet, string newBasedOn)
        {
            StyleSetInfo current;
            for (string name = newBasedOn; TryGetStyleSet(name, out current); name = current.BasedOn)
            {
                if (current == styleSet)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Empties the StoreValue cache; values already handed out are unaffected, but later
        /// StoreValue calls start a fresh set of shared instances.
        /// </summary>
        internal void ClearCachedObjects()
        {
            if (objectValueTable != null)
            {
                objectValueTable.Clear();
            }
        }

        /// <summary>
        /// The null passed to each style set stands for "all resources" being removed, so every set
        /// can drop its references whether or not any resources existed.
        /// </summary>
        internal void ClearResources()
        {
            if (resourceTable != null)
            {
                Resources.Clear();
            }
            for (int i = 0, count = StyleSetCount; i < count; i++)
            {
                GetStyleSet(i).OnResourceRemoved(null);
            }
        }

        /// <summary>
        /// Builds a new library whose style sets and resources are cloned with the new library as
        /// owner, so edits to the clone's content are not seen in this library; enum settings and
        /// boxed blend colors are copied by value.
        /// </summary>
        internal StyleLibraryInfo Clone()
        {
            StyleLibraryInfo clone = new StyleLibraryInfo();
            if (styleSets != null)
            {
                for (int i = 0, count = styleSets.Count; i < count; i++)
                {
                    StyleSetInfo styleSetClone = styleSets[i].Clone(clone);
                    clone.StyleSets.Add(styleSetClone);
                    // Name-table entries are added together with the list entries so that the
                    // clone's list and table match.
                    clone.StyleSetsTable.Add(styleSetClone.Name, styleSetClone);
                }
            }
            if (resourceTable != null)
            {
                IDictionaryEnumerator enumerator = GetResourceEnumerator();
                while (enumerator.MoveNext())
                {
                    string resourceName = (string)enumerator.Key;
                    ResourceInfo resource = (ResourceInfo)enumerator.Value;
                    clone.Resources.Add(resourceName, resource.Clone(clone));
                }
            }
            if (styleSetTargetCompTable != null)
            {
                // The clone receives its own copy of the table, so target-component changes made
                // through either library are not seen by the other.
                foreach (KeyValuePair<string, string> pair in styleSetTargetCompTable)
                {
                    clone.StyleSetTargetComponents.Add(pair.Key, pair.Value);
                }
            }
            if (colorCategories != null)
            {
                clone.colorCategories = (IGStringCollection)colorCategories.Clone();
            }
            clone.office2007ColorScheme = office2007ColorScheme;
            clone.office2007CustomBlendColor = office2007CustomBlendColor;
            clone.office2010ColorScheme = office2010ColorScheme;
            clone.office2010CustomBlendColor = office2010CustomBlendColor;
            clone.office2013ColorScheme = office2013ColorScheme;
            clone.office2013CustomBlendColor = office2013CustomBlendColor;
            clone.office2013Theme = office2013Theme;
            return clone;
        }

        /// <summary>
        /// Copies a resource inside this library; because the name already exists, GetClipboardName
        /// gives the copy a new unique name, which is returned.
        /// </summary>
        internal string CopyResource(string resourceName)
        {
            return CopyResource(this, this, resourceName);
        }

        internal static string CopyResource(StyleLibraryInfo srcLibrary, StyleLibraryInfo destLibrary, string resourceName)
        {
            ResourceInfo resource = srcLibrary.GetResource(resourceName);
            return CopyResource(resource, resourceName, destLibrary);
        }

        /// <summary>
        /// Shared by CopyResource and ImportResources: builds a new ResourceInfo owned by
        /// destLibrary, copies all render and cursor appearance properties into it, and adds it
        /// under a name that is unique in destLibrary.
        /// </summary>
        private static string CopyResource(ResourceInfo resource, string resourceName, StyleLibraryInfo destLibrary)
        {
            if (resource == null)
            {
                throw new InvalidOperationException(SR.GetString("ResourceDoesNotExist", new object[] { resourceName }));
            }
            if (resourceName == null || resourceName.Length == 0)
            {
                throw new ArgumentNullException(SR.GetString("EmptyResourceNameNotAllowed"));
            }
            ResourceInfo copy = new ResourceInfo(destLibrary);
            if (resource != null)
            {
                copy.InitializeFrom((AppearanceInfo)resource, AppearancePropFlags.AllRenderAndCursor);
            }
            // The name is made unique before Add, so the Add cannot hit a duplicate key.
            string newName = GetClipboardName(resourceName, destLibrary.Resources);
            destLibrary.Resources.Add(newName, copy);
            return newName;
        }

        /// <summary>
        /// Returns name unchanged if it is free. Otherwise it tries the DuplicateNameTemplate form
        /// of the name, and if that is also taken it tries the DuplicateNameTemplateMultiple form
        /// with a counter 2, 3, and so on; if the first two numbered names are taken, the counter-4
        /// name is used.
        /// </summary>
        internal static string GetClipboardName(string name, StyleUtilities.StyleHashtable<string, ResourceInfo> nameTable)
        {
            string result;
            if (nameTable.ContainsKey(name))
            {
                result = SR.GetString("DuplicateNameTemplate", new object[] { name });
                if (nameTable.ContainsKey(result))
                {
                    int counter = 2;
                    do
                    {
                        result = SR.GetString("DuplicateNameTemplateMultiple", new object[] { counter++, name });
                    }
                    while (nameTable.ContainsKey(result));
                }
            }
            else
            {
                result = name;
            }
            return result;
        }

        internal string[] GetColorCategoryNames()
        {
            return ColorCategories.ToArray();
        }

        /// <summary>
        /// Null or empty names return null. A resource that is found has EnsureParsed called with
        /// its name before it is returned, so callers should go through this method rather than the
        /// table.
        /// </summary>
        internal ResourceInfo GetResource(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            ResourceInfo resource;
            if (Resources.TryGetValue(name, out resource) && resource != null)
            {
                resource.EnsureParsed(name);
            }
            return resource;
        }

        /// <summary>
        /// Returns a sorted copy of the names, using the default culture-sensitive string order;
        /// changing the array does not change the library.
        /// </summary>
        internal string[] GetResourceNames()
        {
            List<string> names = new List<string>(Resources.Keys);
            names.Sort();
            return names.ToArray();
        }

        internal IDictionaryEnumerator GetResourceEnumerator()
        {
            return (IDictionaryEnumerator)Resources.GetEnumerator();
        }

        /// <summary>
        /// Reverse lookup by reference, taking time in proportion to the number of resources;
        /// returns the empty string rather than null when the resource is not in this library.
        /// </summary>
        internal string GetResourceName(ResourceInfo resource)
        {
            IDictionaryEnumerator enumerator = GetResourceEnumerator();
            while (enumerator.MoveNext())
            {
                if (enumerator.Value == resource)
                {
                    return enumerator.Key as string;
                }
            }
            return string.Empty;
        }

        internal StyleSetInfo GetStyleSet(string name)
        {
            if (name == null)
            {
                return null;
            }
            StyleSetInfo styleSet;
            StyleSetsTable.TryGetValue(name, out styleSet);
            return styleSet;
        }

        /// <summary>
        /// An index outside the list throws ArgumentOutOfRangeException from the List indexer.
        /// </summary>
        internal StyleSetInfo GetStyleSet(int index)
        {
            return StyleSets[index];
        }

        /// <summary>
        /// Returns the name of the style set that targets the component, or null when none does or
        /// the role name is null.
        /// </summary>
        internal string GetTargetStyleSet(string componentRoleName)
        {
            if (componentRoleName == null)
            {
                return null;
            }
            string styleSet;
            StyleSetTargetComponents.TryGetValue(componentRoleName, out styleSet);
            return styleSet;
        }

        /// <summary>
        /// Reads the field first so that asking about a library with no resources does not create
        /// an empty table.
        /// </summary>
        internal bool HasResource(string resourceName)
        {
            if (resourceTable != null)
            {
                return Resources.ContainsKey(resourceName);
            }
            return false;
        }

        internal bool HasStyleSet(string styleSetName)
        {
            if (styleSetName != null)
            {
                return StyleSetsTable.ContainsKey(styleSetName);
            }
            return false;
        }

        /// <summary>
        /// Reads resources from an XML stream into a temporary library and copies them into this
        /// one. Names that clash are renamed, and the returned names are in the same order as the
        /// temporary library's table was enumerated.
        /// </summary>
        internal string[] ImportResources(Stream stream, StyleLoadOption loadOption)
        {
            StyleLibraryInfo library = new StyleLibraryInfo(stream, loadOption, StyleLibraryCategories.Resources);
            int count = library.ResourceCount;
            // The two arrays are filled in step, so names[i] is the name of resources[i].
            string[] names = new string[count];
            ResourceInfo[] resources = new ResourceInfo[count];
            int index = 0;
            foreach (KeyValuePair<string, ResourceInfo> pair in library.Resources)
            {
                names[index] = pair.Key;
                resources[index] = pair.Value;
                index++;
            }
            string[] newNames = ImportResources(resources, names);
            library.Dispose();
            return newNames;
        }

        /// <summary>
        /// The two arrays are parallel, and resourceNames must be at least as long as resources. If
        /// one copy throws, the copies made before it stay in this library.
        /// </summary>
        internal string[] ImportResources(ResourceInfo[] resources, string[] resourceNames)
        {
            string[] newNames = new string[resources.Length];
            for (int i = 0; i < resources.Length; i++)
            {
                newNames[i] = CopyResource(resources[i], resourceNames[i], this);
            }
            return newNames;
        }

        /// <summary>
        /// Adds a resource read from the clipboard and returns it with its unique name in name; on
        /// any failure it returns null and name stays null, since it is set before any work.
        /// </summary>
        internal ResourceInfo PasteResource(out string name)
        {
            name = null;
            if (CanPasteResource())
            {
                try
                {
                    IDataObject dataObject = Clipboard.GetDataObject();
                    DataFormats.Format format = DataFormats.GetFormat("AppStyling Resource");
                    string data = dataObject.GetData(format.Name) as string;
                    if (data != null && data.Length > 0)
                    {
                        TextReader textReader = new StringReader(data);
                        XmlTextReader reader = new XmlTextReader(textReader);
                        reader.XmlResolver = null;
                        StyleParseInfo parseInfo = new StyleParseInfo(StyleLoadOption.NoValidation, this);
                        // Moves to the first element so that ResourceInfo.Create starts on the
                        // resource element and not on the XML declaration or whitespace.
                        while (reader.Read())
                        {
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                break;
                            }
                        }
                        // Parsing uses NoValidation, and the resource's name read from the XML is
                        // picked up from parseInfo.ResourceName below.
                        ResourceInfo resource = ResourceInfo.Create(reader, parseInfo);
                        textReader.Close();
                        // If the pasted name already exists, GetClipboardName gives the resource a
                        // new unique name before it is added.
                        name = GetClipboardName(parseInfo.ResourceName, Resources);
                        Resources.Add(name, resource);
                        return resource;
                    }
                }
                catch (Exception)
                {
                }
            }
            return null;
        }

        /// <summary>
        /// The new name is checked as reserved or empty, and then as a duplicate, before anything
        /// changes. After that the category is renamed in the list, every style set is told, and
        /// each resource that used the old name is switched to the new one.
        /// </summary>
        internal void RenameColorCategory(string oldName, string newName)
        {
            ValidateColorCategoryName(newName, true);
            if (ColorCategories.Contains(newName))
            {
                throw new InvalidOperationException(SR.GetString("DuplicateApplicationStyleObjectName", new object[] { "ColorCategory", newName }));
            }
            ColorCategories.Remove(oldName);
            ColorCategories.Add(newName);
            for (int i = 0, count = StyleSetCount; i < count; i++)
            {
                GetStyleSet(i).OnColorCategoryRenamed(oldName, newName);
            }
            IDictionaryEnumerator enumerator = GetResourceEnumerator();
            while (enumerator.MoveNext())
            {
                ResourceInfo resource = (ResourceInfo)enumerator.Value;
                if (resource.ColorCategory == oldName)
                {
                    resource.ColorCategory = newName;
                }
            }
        }

        /// <summary>
        /// GetResource is used rather than the table so that the resource is parsed under its old
        /// name before it is re-keyed. Each style set is then told so its references follow the new
        /// name.
        /// </summary>
        internal void RenameResource(string oldName, string newName)
        {
            ValidateResourceName(newName);
            ResourceInfo resource = GetResource(oldName);
            if (resource == null)
            {
                throw new ArgumentException();
            }
            Resources.Remove(oldName);
            Resources.Add(newName, resource);
            for (int i = 0, count = StyleSetCount; i < count; i++)
            {
                GetStyleSet(i).OnResourceRenamed(oldName, newName);
            }
        }

        /// <summary>
        /// Resources that used the removed category have their ColorCategory set to null; style
        /// sets handle the removal themselves through OnColorCategoryRemoved.
        /// </summary>
        internal void RemoveColorCategory(string name)
        {
            ColorCategories.Remove(name);
            for (int i = 0, count = StyleSetCount; i < count; i++)
            {
                GetStyleSet(i).OnColorCategoryRemoved(name);
            }
            IDictionaryEnumerator enumerator = GetResourceEnumerator();
            while (enumerator.MoveNext())
            {
                ResourceInfo resource = (ResourceInfo)enumerator.Value;
                if (resource.ColorCategory == name)
                {
                    resource.ColorCategory = null;
                }
            }
        }

        /// <summary>
        /// Style sets are told even when no resource had that name.
        /// </summary>
        internal void RemoveResource(string name)
        {
            Resources.Remove(name);
            for (int i = 0, count = StyleSetCount; i < count; i++)
            {
                GetStyleSet(i).OnResourceRemoved(name);
            }
        }

        /// <summary>
        /// Besides taking the set out of the list and name table, this clears BasedOn on every set
        /// that derived from it, drops the components it targeted, and clears the default when the
        /// removed set was the default.
        /// </summary>
        internal void RemoveStyleSet(int index)
        {
            StyleSetInfo removed = GetStyleSet(index);
            // The fields are used directly here because GetStyleSet above has already forced
            // StyleSets to exist; with no sets at all, GetStyleSet throws first.
            styleSets.RemoveAt(index);
            styleSetsTable.Remove(removed.Name);
            for (int i = 0, count = styleSets.Count; i < count; i++)
            {
                StyleSetInfo styleSet = styleSets[i];
                if (StyleUtilities.AreEqual(styleSet.BasedOn, removed.Name))
                {
                    styleSet.BasedOn = null;
                }
            }
            string[] targetComponents = removed.GetTargetComponents();
            if (targetComponents != null)
            {
                for (int i = 0; i < targetComponents.Length; i++)
                {
                    StyleSetTargetComponents.Remove(targetComponents[i]);
                }
            }
            if (StyleUtilities.AreEqual(removed.Name, defaultStyleSet))
            {
                defaultStyleSet = null;
            }
        }

        /// <summary>
        /// Removing a component that is not targeted does nothing and does not create the table.
        /// </summary>
        internal void RemoveTargetComponent(string component)
        {
            if (styleSetTargetCompTable != null && styleSetTargetCompTable.ContainsKey(component))
            {
                StyleSetTargetComponents.Remove(component);
            }
        }

        /// <summary>
        /// Writes the library as one "styleLibrary" document. Attributes come first, then
        /// annotation, colorCategories, styleSets and resources. The stream is flushed but not
        /// closed, so the caller still owns it.
        /// </summary>
        internal void Save(Stream stream, bool saveEmptyElements, StyleLibraryCategories options, bool updateLastModifiedDate)
        {
            XmlTextWriter writer = new XmlTextWriter(stream, Encoding.UTF8);
            writer.Formatting = Formatting.Indented;
            writer.WriteStartDocument();
            writer.WriteStartElement("styleLibrary");
            StyleSaveInfo saveInfo = new StyleSaveInfo(writer, saveEmptyElements, options, updateLastModifiedDate);
            // All attributes must be written right after the start element and before any child
            // element; an enum left at 0 or a blend color never assigned is left out.
            if (office2007ColorScheme != 0)
            {
                writer.WriteAttributeString("office2007ColorScheme", StyleUtilities.ValueToXmlString(office2007ColorScheme));
            }
            if (office2007CustomBlendColor != null)
            {
                writer.WriteAttributeString("office2007CustomBlendColor", StyleUtilities.ValueToXmlString(office2007CustomBlendColor));
            }
            if (office2010ColorScheme != 0)
            {
                writer.WriteAttributeString("office2010ColorScheme", StyleUtilities.ValueToXmlString(office2010ColorScheme));
            }
            if (office2010CustomBlendColor != null)
            {
                writer.WriteAttributeString("office2010CustomBlendColor", StyleUtilities.ValueToXmlString(office2010CustomBlendColor));
            }
            if (office2013ColorScheme != 0)
            {
                writer.WriteAttributeString("office2013ColorScheme", StyleUtilities.ValueToXmlString(office2013ColorScheme));
            }
            if (office2013CustomBlendColor != null)
            {
                writer.WriteAttributeString("office2013CustomBlendColor", StyleUtilities.ValueToXmlString(office2013CustomBlendColor));
            }
            if (office2013Theme != 0)
            {
                writer.WriteAttributeString("office2013Theme", StyleUtilities.ValueToXmlString(office2013Theme));
            }
            if (StyleLibraryMetadata.ShouldSave(saveInfo))
            {
                writer.WriteStartElement("annotation");
                MetaData.Save(saveInfo);
                writer.WriteEndElement();
            }
            // Color categories are written whatever the options are, because the check only looks
            // at whether any exist.
            if (colorCategories != null && colorCategories.Count > 0)
            {
                writer.WriteStartElement("colorCategories");
                for (int i = 0, count = colorCategories.Count; i < count; i++)
                {
                    writer.WriteStartElement("colorCategory");
                    writer.WriteAttributeString("name", colorCategories[i]);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            if (StyleSetCount > 0 && saveInfo.ShouldSave(StyleLibraryCategories.StyleSets))
            {
                writer.WriteStartElement("styleSets");
                if (DefaultStyleSet != null)
                {
                    writer.WriteAttributeString("defaultStyleSet", DefaultStyleSet);
                }
                foreach (StyleSetInfo styleSet in styleSets)
                {
                    styleSet.Save(saveInfo, styleSet.Name);
                }
                writer.WriteEndElement();
            }
            if (ResourceCount > 0 && saveInfo.ShouldSave(StyleLibraryCategories.Resources))
            {
                writer.WriteStartElement("resources");
                // Resources are written in sorted name order, so saving the same library twice
                // gives the same element order.
                List<string> names = new List<string>(Resources.Keys);
                names.Sort();
                foreach (string name in names)
                {
                    Resources[name].Save(saveInfo, name);
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Flush();
        }

        /// <summary>
        /// Returns the first stored value equal to the given one, recording the value itself when
        /// no equal one is stored. For example, two separately created equal values both come back
        /// as the first instance passed in; null is returned unchanged and not stored.
        /// </summary>
        internal object StoreValue(object value)
        {
            if (value != null)
            {
                if (objectValueTable.ContainsKey(value))
                {
                    value = objectValueTable[value];
                }
                else
                {
                    objectValueTable[value] = value;
                }
            }
            return value;
        }

        /// <summary>
        /// Throws ArgumentNullException for null or empty names and InvalidOperationException when
        /// the name is already used; it changes nothing.
        /// </summary>
        internal void ValidateResourceName(string newName)
        {
            if (newName == null || newName.Length == 0)
            {
                throw new ArgumentNullException(SR.GetString("EmptyResourceNameNotAllowed"));
            }
            if (HasResource(newName))
            {
                throw new InvalidOperationException(SR.GetString("DuplicateResourceName", new object[] { newName }));
            }
        }

        /// <summary>
        /// Returns the exception to throw, or null if the name is allowed; reserved names are
        /// matched exactly, case included.
        /// </summary>
        private static Exception GetColorCategoryNameException(string newName)
        {
            if (newName == null || newName.Length == 0)
            {
                return new ArgumentNullException(SR.GetString("EmptyColorCategoryNameNotAllowed"));
            }
            if (newName == ColorCategoryNone)
            {
                return new ArgumentException(SR.GetString("ColorCategoryNameReserved"));
            }
            if (newName == ColorCategoryDefault)
            {
                return new ArgumentException(SR.GetString("ColorCategoryNameReserved"));
            }
            return null;
        }

        /// <summary>
        /// Returns false instead of throwing when canThrowExceptions is false, which Import uses to
        /// skip bad names quietly when exceptions are not allowed.
        /// </summary>
        internal static bool ValidateColorCategoryName(string newName, bool canThrowExceptions)
        {
            Exception exception = GetColorCategoryNameException(newName);
            if (exception != null && canThrowExceptions)
            {
                throw exception;
            }
            return exception == null;
        }

        /// <summary>
        /// Besides validating, this re-keys the name table, points every set that was based on the
        /// old name to the new name, and moves the default. It reads styleSet.Name as the old name,
        /// so it must run before the set's Name is changed.
        /// </summary>
        internal void ValidateNameChange(StyleSetInfo styleSet, string newName)
        {
            if (newName == null || newName.Length == 0)
            {
                throw new InvalidOperationException(SR.GetString("EmptyStyleSetNameNotAllowed"));
            }
            string oldName = styleSet.Name;
            StyleSetInfo existing;
            // Renaming a set to its own current name is allowed because the existing entry is the
            // same set.
            if (StyleSetsTable.TryGetValue(newName, out existing) && existing != styleSet)
            {
                throw new InvalidOperationException(SR.GetString("DuplicateStyleSetName", new object[] { newName }));
            }
            StyleSetsTable.Remove(oldName);
            StyleSetsTable.Add(newName, styleSet);
            for (int i = 0, count = styleSets.Count; i < count; i++)
            {
                StyleSetInfo current = styleSets[i];
                if (StyleUtilities.AreEqual(current.BasedOn, oldName))
                {
                    current.BasedOn = newName;
                }
            }
            if (StyleUtilities.AreEqual(oldName, defaultStyleSet))
            {
                defaultStyleSet = newName;
            }
        }

        /// <summary>
        /// The error message includes the set's name, its current BasedOn and the rejected new
        /// value.
        /// </summary>
        internal void ValidateBasedOnChange(StyleSetInfo styleSet, string newBasedOn)
        {
            if (!CanUseBasedOn(styleSet, newBasedOn))
            {
                throw new InvalidOperationException(SR.GetString("BasedOnChangeCausesCircularReference", new object[] { styleSet.Name, styleSet.BasedOn, newBasedOn }));
            }
        }

        /// <summary>
        /// Reads the root element, its Office attributes and then all child elements in one forward
        /// pass. It then repairs or rejects circular BasedOn chains and an unknown default, since
        /// both can only be checked once every style set is known.
        /// </summary>
        private void Import(XmlReader reader, StyleLoadOption loadOption, StyleLibraryCategories categories)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    break;
                }
            }
            // Anything other than a root element named "styleLibrary" is rejected before the
            // library is changed.
            if (reader.NodeType != XmlNodeType.Element || reader.LocalName != "styleLibrary")
            {
                throw new InvalidOperationException(SR.GetString("InvalidStyleLibraryStream"));
            }
            StyleParseInfo parseInfo = new StyleParseInfo(loadOption, this, categories);
            // parseInfo has already been built from the original option, so this change only
            // affects the final cache-clearing step. A StyleSets-only load that asked for
            // ValidateAndDiscard therefore keeps its cached values.
            if (loadOption != StyleLoadOption.ValidateAndStore
                && (categories & StyleLibraryCategories.StyleSets) != 0
                && (categories & StyleLibraryCategories.Resources) == 0)
            {
                loadOption = StyleLoadOption.ValidateAndStore;
            }

            if (reader.MoveToFirstAttribute())
            {
                do
                {
                    switch (reader.LocalName)
                    {
                        case "office2007ColorScheme":
                            {
                                // When ParseEnum returns null the field keeps its current value;
                                // the same rule applies to each attribute below.
                                object value = parseInfo.ParseEnum(Office2007ColorScheme.Default, reader.Value);
                                if (value != null)
                                {
                                    office2007ColorScheme = (Office2007ColorScheme)value;
                                }
                                break;
                            }
                        case "office2007CustomBlendColor":
                            {
                                object value = parseInfo.ParseColor(reader.Value);
                                // Named colors are not accepted as blend colors; only a concrete
                                // parsed color is stored, and otherwise the field stays unset.
                                if (value != null && !(value is NamedColor))
                                {
                                    office2007CustomBlendColor = value;
                                }
                                break;
                            }
                        case "office2010ColorScheme":
                            {
                                object value = parseInfo.ParseEnum(Office2010ColorScheme.Default, reader.Value);
                                if (value != null)
                                {
                                    office2010ColorScheme = (Office2010ColorScheme)value;
                                }
                                break;
                            }
                        case "office2010CustomBlendColor":
                            {
                                object value = parseInfo.ParseColor(reader.Value);
                                if (value != null && !(value is NamedColor))
                                {
                                    office2010CustomBlendColor = value;
                                }
                                break;
                            }
                        case "office2013ColorScheme":
                            {
                                object value = parseInfo.ParseEnum(Office2013ColorScheme.Default, reader.Value);
                                if (value != null)
                                {
                                    office2013ColorScheme = (Office2013ColorScheme)value;
                                }
                                break;
                            }
                        case "office2013CustomBlendColor":
                            {
                                object value = parseInfo.ParseColor(reader.Value);
                                if (value != null && !(value is NamedColor))
                                {
                                    office2013CustomBlendColor = value;
                                }
                                break;
                            }
                        case "office2013Theme":
                            {
                                object value = parseInfo.ParseEnum(Office2013Theme.Default, reader.Value);
                                if (value != null)
                                {
                                    office2013Theme = (Office2013Theme)value;
                                }
                                break;
                            }
                    }
                }
                while (reader.MoveToNextAttribute());
            }

            // StyleSetInfo.Create, ResourceInfo.Create and Skip leave the reader already on the
            // next node, so the flag tells the loop not to call Read again and skip that node.
            bool positionedOnNext = false;
            while (positionedOnNext || reader.Read())
            {
                positionedOnNext = false;
                if (reader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                if (reader.LocalName == "styleSet")
                {
                    if ((categories & StyleLibraryCategories.StyleSets) != 0)
                    {
                        StyleSetInfo styleSet = StyleSetInfo.Create(reader, parseInfo);
                        // HasStyleSet returns false for a null name, so an unnamed set reaches the
                        // empty-name check; unnamed or duplicate sets are dropped quietly when
                        // exceptions are not allowed.
                        if (!HasStyleSet(styleSet.Name))
                        {
                            if (styleSet.Name == null || styleSet.Name.Length == 0)
                            {
                                if (parseInfo.CanThrowExceptions)
                                {
                                    throw new InvalidOperationException(SR.GetString("EmptyStyleSetNameNotAllowed"));
                                }
                            }
                            else
                            {
                                StyleSets.Add(styleSet);
                                StyleSetsTable.Add(styleSet.Name, styleSet);
                            }
                        }
                        else if (parseInfo.CanThrowExceptions)
                        {
                            throw new InvalidOperationException(SR.GetString("DuplicateStyleSetName", new object[] { styleSet.Name }));
                        }
                        positionedOnNext = true;
                    }
                    else
                    {
                        // Skipped elements are still moved past with Skip, but positionedOnNext is
                        // not set, so the following Read also moves past the node Skip left the
                        // reader on.
                        reader.Skip();
                    }
                }
                else if (reader.LocalName == "resource")
                {
                    if ((categories & StyleLibraryCategories.Resources) != 0)
                    {
                        ResourceInfo resource = ResourceInfo.Create(reader, parseInfo);
                        if (parseInfo.ResourceName == null || parseInfo.ResourceName.Length == 0)
                        {
                            if (parseInfo.CanThrowExceptions)
                            {
                                throw new InvalidOperationException(SR.GetString("EmptyResourceNameNotAllowed"));
                            }
                        }
                        else if (!Resources.ContainsKey(parseInfo.ResourceName))
                        {
                            Resources.Add(parseInfo.ResourceName, resource);
                        }
                        else if (parseInfo.CanThrowExceptions)
                        {
                            throw new InvalidOperationException(SR.GetString("DuplicateResourceName", new object[] { parseInfo.ResourceName }));
                        }
                        // The name is cleared so that a later resource without a name is not filed
                        // under this one's name.
                        parseInfo.ResourceName = null;
                        positionedOnNext = true;
                    }
                    else
                    {
                        reader.Skip();
                    }
                }
                else if (reader.LocalName == "styleSets")
                {
                    // The default is recorded without checking it here, because the styleSet
                    // children that follow have not been read yet; it is checked after the loop.
                    if ((categories & StyleLibraryCategories.StyleSets) != 0
                        && reader.HasAttributes
                        && reader.MoveToAttribute("defaultStyleSet")
                        && reader.HasValue)
                    {
                        defaultStyleSet = reader.Value;
                    }
                }
                else if (reader.LocalName == "annotation")
                {
                    MetaData.Load(reader, parseInfo);
                }
                else if (reader.LocalName == "colorCategory")
                {
                    // Reserved names are skipped without error even when exceptions are allowed,
                    // because they are filtered out before validation.
                    if (reader.MoveToAttribute("name")
                        && reader.Value != ColorCategoryNone
                        && reader.Value != ColorCategoryDefault)
                    {
                        if (!ColorCategories.Contains(reader.Value))
                        {
                            if (ValidateColorCategoryName(reader.Value, parseInfo.CanThrowExceptions))
                            {
                                AddColorCategory(reader.Value);
                            }
                        }
                        else if (parseInfo.CanThrowExceptions)
                        {
                            throw new InvalidOperationException(SR.GetString("DuplicateApplicationStyleObjectName", new object[] { "ColorCategory", reader.Value }));
                        }
                    }
                    reader.Skip();
                    positionedOnNext = true;
                }
            }

            // For each set, follows its BasedOn chain; reaching the set itself means a cycle. With
            // exceptions allowed that throws, and otherwise the set's BasedOn is cleared to break
            // the cycle. For example, with A based on B and B based on A, A's BasedOn is cleared,
            // which then ends B's chain at A.
            for (int i = 0, count = StyleSetCount; i < count; i++)
            {
                StyleSetInfo styleSet = styleSets[i];
                StyleSetInfo current;
                int steps = 0;
                for (string name = styleSet.BasedOn; TryGetStyleSet(name, out current); name = current.BasedOn)
                {
                    // The step limit stops the walk when the chain loops among other sets without
                    // reaching this one; that loop is found when its own members are checked.
                    if (++steps > count)
                    {
                        break;
                    }
                    if (current == styleSet)
                    {
                        if (parseInfo.CanThrowExceptions)
                        {
                            throw new InvalidOperationException(SR.GetString("StyleSetBasedOnHasCircularReference", new object[] { styleSet.Name }));
                        }
                        styleSet.BasedOn = null;
                        break;
                    }
                }
            }

            // A default that names no loaded set throws when exceptions are allowed, and is
            // otherwise cleared.
            if (defaultStyleSet != null && !HasStyleSet(defaultStyleSet))
            {
                if (parseInfo.CanThrowExceptions)
                {
                    throw new InvalidOperationException(SR.GetString("InvalidDefaultStyleSet", new object[] { defaultStyleSet }));
                }
                defaultStyleSet = null;
            }

            // Clears the values cached during parsing when the caller asked for them to be
            // discarded, so the library does not keep them.
            if (loadOption == StyleLoadOption.ValidateAndDiscard)
            {
                objectValueTable.Clear();
            }
        }

        /// <summary>
        /// Lets the BasedOn walks stop on a null or unknown name, because GetStyleSet returns null
        /// for both.
        /// </summary>
        private bool TryGetStyleSet(string name, out StyleSetInfo styleSet)
        {
            styleSet = GetStyleSet(name);
            return styleSet != null;
        }

        public void Dispose()
        {
        }
    }
}
