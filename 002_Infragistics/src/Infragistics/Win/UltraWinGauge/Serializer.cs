/*
 * Saves an object's property graph to XML and applies such XML back to an object, for preset
 * files. Saving walks TypeDescriptor properties recursively: simple values become attributes,
 * Content-visible properties become "Parent-Child" attributes, inner properties become child
 * elements written after the attributes, collection items become elements named by tag prefix and
 * type name, and images become base64 PNG text. Loading parses the text into an XmlDocument
 * through a reader whose namespace manager already binds the tag prefixes found on the target's
 * assemblies. It then finds the target's element and lets ProcessXmlData convert attributes back
 * into property values and create list items by resolved type. A filter document from
 * ISupportPresetSerialization, together with the PresetType, narrows which properties are written
 * or reset. Each public entry point builds a new Serializer around its target, so target and
 * presetType last for one call only.
 */
#region Using Directives

using System;
using System.Text;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Data;
using System.IO;
using System.Reflection;
using System.Drawing.Imaging;
using System.Xml;
using Infragistics.Win;

#endregion //Using Directives

namespace Infragistics.Win.UltraWinGauge
{
    /// <summary>
    /// Utility class that supports XML serialization for preset loading and saving.
    /// </summary>
    public class Serializer
    {
        /// <summary>
        /// The object being saved or loaded. Tag prefix, root element name, and the
        /// referenced-assembly searches all start from its runtime type.
        /// </summary>
        private object target;

        /// <summary>
        /// Chooses which filter lists GetFilteredProperties applies. It starts at All. The loaders
        /// replace it with the value PresetInfo reports, and SavePreset sets it from its argument.
        /// Both SaveAsXml overloads leave the default.
        /// </summary>
        private PresetType presetType = Infragistics.Win.UltraWinGauge.PresetType.All;

        /// <summary>
        /// Token bytes that are ASCII-decoded and compared, as a string, with the ASCII-decoded
        /// public key token of referenced assemblies. This happens both in GetXmlReader and in the
        /// signature-check methods below.
        /// </summary>
        private static byte[] InfragisticsPublicKeyBytes = new byte[] { 125, 213, 195, 22, 63, 44, 208, 203 };

        #region Constructor

        /// <summary>
        /// Only records the target. Callers that need a preset kind other than All must set
        /// PresetType before writing or reading.
        /// </summary>
        internal Serializer(object target)
        {
            this.target = target;
        }
        #endregion //Constructor

        #region Public Methods

        /// <summary>
        /// Loads a preset from the file at the specified path and applies it to the control.
        /// </summary>
        /// <param name="target">The control to which the preset is applied.</param>
        /// <param name="filePath">Path of the preset file.</param>
        /// <param name="reset">True to reset the properties before applying the preset.</param>
        public static void LoadPreset(object target, string filePath, bool reset)
        {
            PresetInfo presetInfo = null;

            // A null target throws here. The Stream and TextReader overloads return silently
            // instead.
            if (target == null)
                throw new ArgumentException("LE_PresetLoadTargetNull_Msg", "target");

            FileStream fileStream = null;
            // If File.OpenRead throws, fileStream stays null and the finally block does nothing,
            // so the exception propagates. If PresetInfo.LoadFromXml throws, the finally block
            // still applies the layout from the open stream, and then the exception propagates.
            try
            {
                fileStream = File.OpenRead(filePath);
                // The same FileStream object is later handed to GetXmlReader. The layout read
                // therefore starts at whatever stream position this call leaves.
                presetInfo = PresetInfo.LoadFromXml((Stream)fileStream, target);
            }
            finally
            {
                if (fileStream != null)
                {
                    Serializer topLevel = new Serializer(target);
                    // The preset kind stored in the file header drives the property filtering
                    // while applying. When no PresetInfo is returned, the filtering stays at All.
                    if (presetInfo != null)
                        topLevel.presetType = presetInfo.PresetType;

                    // The two-argument ReadLayoutFromXml uses the target's Exclusions document as
                    // the filter. That document is needed both for filtering and for the reset
                    // pass.
                    topLevel.ReadLayoutFromXml(topLevel.GetXmlReader(fileStream), reset);
                    // The stream is opened by this method, so it is also closed here, after the
                    // layout has been applied.
                    fileStream.Close();
                    fileStream = null;
                    topLevel = null;
                }
            }
        }

        /// <summary>
        /// Loads a preset from a Stream and applies it to the control.
        /// </summary>
        /// <param name="target">The control to which the preset is applied.</param>
        /// <param name="xtw">Stream containing the preset.</param>
        /// <param name="reset">True to reset the properties before applying the preset.</param>
        public static void LoadPreset(object target, Stream xtw, bool reset)
        {
            // Null inputs return without applying anything and without throwing.
            if (target == null || xtw == null)
                return;

            // The caller's stream is neither closed nor rewound. Both the PresetInfo read and the
            // layout read consume the same stream object in turn.
            PresetInfo presetInfo = PresetInfo.LoadFromXml(xtw, target);
            Serializer topLevel = new Serializer(target);
            if (presetInfo != null)
                topLevel.presetType = presetInfo.PresetType;

            // GetXmlReader takes its Stream branch here, and the layout is applied with the
            // Exclusions filter.
            topLevel.ReadLayoutFromXml(topLevel.GetXmlReader(xtw), reset);
            topLevel = null;
        }

        /// <summary>
        /// Loads a preset from a TextReader and applies it to the control.
        /// </summary>
        /// <param name="target">The control to which the preset is applied.</param>
        /// <param name="reader">TextReader containing the preset.</param>
        /// <param name="reset">True to reset the properties before applying the preset.</param>
        public static void LoadPreset(object target, TextReader reader, bool reset)
        {
            if (target == null || reader == null)
                return;

            // The reader is drained once into a string because a TextReader cannot be rewound. The
            // header read and the layout read each get their own view of the same text.
            string contents = reader.ReadToEnd();

            Serializer topLevel = new Serializer(target);
            // A new StringReader over the saved text lets PresetInfo parse the header without
            // consuming the string used below.
            PresetInfo presetInfo = PresetInfo.LoadFromXml((TextReader)new StringReader(contents), target);
            if (presetInfo != null)
                topLevel.presetType = presetInfo.PresetType;

            // Passing the string selects GetXmlReader's string branch, which parses the text
            // itself as an element fragment rather than treating it as a path.
            topLevel.ReadLayoutFromXml(topLevel.GetXmlReader(contents), reset);
            topLevel = null;
        }

        #endregion //Public Methods

        #region Private/Internal Methods

        /// <summary>
        /// The filter document comes from targets that implement ISupportPresetSerialization and is
        /// null for any other target. With a null filter every property is written, and loading
        /// skips the reset pass.
        /// </summary>
        private XmlDocument Exclusions
        {
            get
            {
                return (target as ISupportPresetSerialization) != null ?
                    (target as ISupportPresetSerialization).FilterDocument : null;
            }
        }

        private PresetType PresetType
        {
            get
            { return this.presetType; }
            set
            { this.presetType = value; }
        }

        /// <summary>
        /// Builds the text stored in the XML comment ahead of the root element. Empty or null name
        /// and description drop their attribute. For example, name "Blue", no description and type
        /// All gives `&lt;PresetInfo PresetName="Blue"  PresetType="All" /&gt;` with two spaces.
        /// Values are inserted without escaping. An undefined enum value gives PresetType=""
        /// because Enum.GetName returns null.
        /// </summary>
        private string GetPresetHeader(string name, string desc, PresetType presetType)
        {
            string header = "<PresetInfo {0} {1} {2} />";
            string strName = (name != null && name.Length > 0) ? string.Format("PresetName=\"{0}\"", name) : string.Empty;
            string strDesc = (desc != null && desc.Length > 0) ? string.Format("PresetDescription=\"{0}\"", desc) : string.Empty;

            return string.Format(header, strName, strDesc, string.Format("PresetType=\"{0}\"", Enum.GetName(typeof(PresetType),
                presetType)));
        }

        /// <summary>
        /// Maps a prefix and a type name from an element like "p:Name" to a Type, for creating list
        /// items during load. The lookup happens only when the target is an IComponent; otherwise
        /// the result is null.
        /// </summary>
        private Type GetTypeFromPrefix(string prefix, string objectName)
        {
            Type objectType = null;
            IComponent component = target as IComponent;

            if (component != null)
            {
                TagPrefixAttribute WebPrefixAtt = GetTagPrefixAttribute(target.GetType().Assembly);

                Type currentType = target.GetType();
                // Walks the target's type and its base types. On each type's assembly, every
                // TagPrefixAttribute whose prefix matches tries namespace + "." + objectName. A
                // later match overwrites an earlier result, even with null.
                while (currentType != null && currentType != typeof(object))
                {
                    object[] attributes = currentType.Assembly.GetCustomAttributes(typeof(TagPrefixAttribute), true);
                    foreach (TagPrefixAttribute tagPrefix in attributes)
                    {
                        if (tagPrefix.TagPrefix == prefix)
                            objectType = currentType.Assembly.GetType(tagPrefix.NamespaceName + "." + objectName);
                    }

                    currentType = currentType.BaseType;
                }

                // If we haven't found it in the assembly for the target, then do the lookup
                // through all of the necessary assemblies.
                //
                if (objectType == null)
                {
                    // Second search: only references that pass the signature check are considered,
                    // and each is matched by full name against the assemblies already loaded in
                    // the AppDomain.
                    AssemblyName[] references = target.GetType().Assembly.GetReferencedAssemblies();
                    Assembly[] loadedAssemblies = System.AppDomain.CurrentDomain.GetAssemblies();

                    // now search the referenced assemblies
                    foreach (AssemblyName refAssembly in references)
                    {
                        // we only need to check those that we may have created during a save 
                        // which means we need to check the ones that we signed
                        if (this.IsSignedByInfragistics(refAssembly))
                        {
                            foreach (Assembly curAssembly in loadedAssemblies)
                            {
                                // A referenced assembly that has not been loaded yet never
                                // matches. Only the first TagPrefixAttribute of a loaded assembly
                                // is compared with the prefix.
                                if (curAssembly.FullName == refAssembly.FullName)
                                {
                                    WebPrefixAtt = GetTagPrefixAttribute(curAssembly);
                                    if (WebPrefixAtt != null && WebPrefixAtt.TagPrefix == prefix)
                                    {
                                        objectType = curAssembly.GetType(WebPrefixAtt.NamespaceName + "." + objectName);
                                        // The first type found ends the inner loop, and the check
                                        // below ends the outer loop, so the earliest matching
                                        // reference wins.
                                        break;
                                    }
                                }
                            }

                            if (objectType != null)
                                break;
                        }
                    }
                }
            }

            return objectType;
        }

        /// <summary>
        /// Returns the first TagPrefixAttribute declared on the assembly, or null when the assembly
        /// is null or declares none.
        /// </summary>
        private static TagPrefixAttribute GetTagPrefixAttribute(Assembly assembly)
        {
            if (assembly != null)
            {
                object[] attributes = assembly.GetCustomAttributes(typeof(TagPrefixAttribute), true) as Attribute[];

                if (attributes != null && attributes.Length > 0)
                    return attributes[0] as TagPrefixAttribute;
            }

            return null;
        }

        /// <summary>
        /// Collects the prefix of every TagPrefixAttribute on the assembly, in attribute order. It
        /// returns null rather than an empty array when there are none.
        /// </summary>
        private static string[] GetAllAssemblyPrefixes(Assembly assembly)
        {
            string[] retValue = null;
            
            if (assembly != null)
            {
                object[] attributes = assembly.GetCustomAttributes(typeof(TagPrefixAttribute), true) as Attribute[];
                TagPrefixAttribute tpAtt = null;

                if (attributes != null && attributes.Length > 0)
                {
                    retValue = new string[attributes.Length];
                    for (int i = 0; i < attributes.Length; i++ )
                    {
                        tpAtt = attributes[i] as TagPrefixAttribute;
                        retValue[i] = tpAtt.TagPrefix;
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// Picks the tag prefix used in element names for a type; an empty string means unprefixed.
        /// With a single attribute, that attribute is used whatever its namespace. With several,
        /// the first one whose NamespaceName equals the type's namespace is used; when none
        /// matches, the loop leaves the last one in place. For example, attributes for namespaces X
        /// and Y and a type in namespace Z give the prefix declared for Y.
        /// </summary>
        private string GetTagPrefixForType(Type objectType)
        {
            string tagPrefix = "";
            Assembly current = Assembly.GetAssembly(objectType);
            if (current != null)
            {
                object[] attributes = current.GetCustomAttributes(typeof(TagPrefixAttribute), true) as Attribute[];

                TagPrefixAttribute attribute = null;
                if (attributes != null && attributes.Length > 0)
                {
                    // if there is only 1 attribute it must be the right one
                    if (attributes.Length > 1)
                    {
                        foreach (Attribute att in attributes)
                        {
                            attribute = att as TagPrefixAttribute;

                            if (attribute != null && attribute.NamespaceName == objectType.Namespace)
                                break;
                        }
                    }
                    else
                        attribute = attributes[0] as TagPrefixAttribute;

                    if (attribute != null)
                        tagPrefix = attribute.TagPrefix;
                }
            }

            return tagPrefix;
        }

        /// <summary>
        /// Prefix of the target's own type. It is used for the root element name when saving, for
        /// the first root lookup when loading, and as the assumed prefix of unprefixed list-item
        /// elements.
        /// </summary>
        private string TagPrefix
        {
            get
            {
                if (target == null)
                    return string.Empty;

                return this.GetTagPrefixForType(target.GetType());
            }
        }

        /// <summary>
        /// Namespace of the target's runtime type, or an empty string when there is no target.
        /// </summary>
        private string TargetNamespace
        {
            get
            {
                if (this.Target == null)
                    return string.Empty;

                return this.Target.GetType().Namespace;
            }
        }

        private string GetTargetNamespaceForType(Type objectType)
        {
            return objectType.Namespace;
        }

        private object Target
        {
            get
            { return target; }
            set
            { target = value; }
        }

        /// <summary>
        /// Saves the specified control to the provided TextWriter as XML.
        /// </summary>
        /// <param name="target">The component that will be saved as XML.</param>
        /// <param name="writer">TextWriter to hold the saved XML.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static void SaveAsXml(object target, TextWriter writer)
        {
            // Null arguments return without writing.
            if (target == null || writer == null)
                return;

            Serializer topLevel = new Serializer(target);

            // The caller's TextWriter is wrapped but not closed, so the caller keeps ownership of
            // it.
            XmlTextWriter xmlWriter = new XmlTextWriter(writer);
            xmlWriter.Formatting = Formatting.Indented;
            // Writes with an empty comment and no filter, so all properties are candidates. The
            // last argument is true, but WriteProperties already requires ShouldSerializeValue on
            // each top-level property. The flag therefore only lets Content child properties
            // through when their own ShouldSerializeValue is false.
            topLevel.WriteLayoutToXml(xmlWriter, string.Empty, null, true);
        }

        /// <summary>
        /// Saves the specified control to the provided PresetInfo as XML.
        /// </summary>
        /// <param name="target">The component that will be saved as XML.</param>
        /// <param name="presetInfo">PresetInfo object used to specify the target for the serialization.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static void SaveAsXml(object target, PresetInfo presetInfo)
        {
            // Without a PresetInfo carrying a file, nothing is written and no error is raised.
            if (presetInfo == null || presetInfo.FileInfo == null || target == null)
                return;

            System.Xml.XmlTextWriter xmlWriter = null;
            // Any failure creating the file, such as a bad path or denied access, is swallowed,
            // and the method returns below without writing.
            try
            {
                xmlWriter = new System.Xml.XmlTextWriter(presetInfo.FileInfo.FullName, System.Text.Encoding.UTF8);
            }
            catch (Exception)
            {
            }

            if (xmlWriter == null)
                return;

            xmlWriter.Formatting = Formatting.Indented;

            Serializer topLevel = new Serializer(target);
            // The header records presetInfo.PresetType, but this instance's presetType is left at
            // All. Filtering while writing therefore follows the All rules of
            // GetFilteredProperties.
            topLevel.WriteLayoutToXml(xmlWriter, topLevel.GetPresetHeader(presetInfo.Name, presetInfo.Description, presetInfo.PresetType));
            // Closing the writer flushes the output and releases the file handle it opened.
            xmlWriter.Close();
        }

        /// <summary>
        /// Saves the specified control's appearance to a TextWriter.
        /// </summary>
        /// <param name="target">The control whose properties are to be saved.</param>
        /// <param name="textWriter">TextWriter to which the control's layout will be saved.</param>
        /// <param name="name">Name of the layout being saved.</param>
        /// <param name="desc">Layout description.</param>
        /// <param name="presetType">Type of properties to save.</param>
        public static void SavePreset(object target, TextWriter textWriter, string name, string desc, PresetType presetType)
        {
            // Unlike SaveAsXml, missing arguments throw here instead of being ignored.
            if (target == null)
                throw new ArgumentException("LE_PresetLoadTargetNull_Msg", "target");

            if (textWriter == null)
                throw new ArgumentException("LE_PresetLoadStreamNull_Msg", "textWriter");

            XmlTextWriter xmlWriter = new XmlTextWriter(textWriter);
            xmlWriter.Formatting = Formatting.Indented;

            Serializer topLevel = new Serializer(target);
            // Set before writing so GetFilteredProperties chooses properties by this kind. The
            // header carries the same value, so a later load filters the same way.
            topLevel.PresetType = presetType;
            // The caller's TextWriter is left open, and the wrapping XmlTextWriter is neither
            // flushed nor closed here.
            topLevel.WriteLayoutToXml(xmlWriter, topLevel.GetPresetHeader(name, desc, presetType));
            topLevel = null;
        }

        /// <summary>
        /// Saves the specified control's appearance to a Stream.
        /// </summary>
        /// <param name="target">The control whose properties are to be saved.</param>
        /// <param name="fileStream">Stream to which the control's layout will be saved.</param>
        /// <param name="name">Name of the layout being saved.</param>
        /// <param name="desc">Layout description.</param>
        /// <param name="presetType">Type of properties to save.</param>
        public static void SavePreset(object target, Stream fileStream, string name, string desc, PresetType presetType)
        {
            if (target == null)
                throw new ArgumentException("LE_PresetLoadTargetNull_Msg", "target");

            if (fileStream == null)
                throw new ArgumentException("LE_PresetLoadStreamNull_Msg", "fileStream");

            Serializer topLevel = new Serializer(target);
            // UTF-8 is stated explicitly because a raw Stream carries no encoding of its own.
            XmlTextWriter xmlWriter = new XmlTextWriter(fileStream, System.Text.Encoding.UTF8);
            xmlWriter.Formatting = Formatting.Indented;

            topLevel.PresetType = presetType;
            topLevel.WriteLayoutToXml(xmlWriter, topLevel.GetPresetHeader(name, desc, presetType));
            // Flush pushes the buffered XML into the caller's stream. The stream is not closed, so
            // the caller can keep using or rewind it.
            xmlWriter.Flush();
            topLevel = null;
            xmlWriter = null;
        }

        /// <summary>
        /// Saves the specified control's appearance to a file at the specified path.
        /// </summary>
        /// <param name="target">The control whose properties are to be saved.</param>
        /// <param name="fileName">path and name of the file to which the layout is to be saved.</param>
        /// <param name="name">Name of the layout being saved.</param>
        /// <param name="desc">Layout description.</param>
        /// <param name="presetType">Type of properties to save.</param>
        public static void SavePreset(object target, string fileName, string name, string desc, PresetType presetType)
        {
            if (target == null)
                throw new ArgumentException("LE_PresetLoadTargetNull_Msg", "target");

            XmlTextWriter xmlWriter = null;
            // If the XmlTextWriter constructor throws, for example on an invalid path, xmlWriter
            // stays null. The finally block then writes nothing and the exception propagates.
            try
            {
                xmlWriter = new XmlTextWriter(fileName, System.Text.Encoding.UTF8);
                xmlWriter.Formatting = Formatting.Indented;
            }
            finally
            {
                if (xmlWriter != null)
                {
                    Serializer topLevel = new Serializer(target);
                    topLevel.PresetType = presetType;
                    topLevel.WriteLayoutToXml(xmlWriter, topLevel.GetPresetHeader(name, desc, presetType));
                    xmlWriter.Flush();
                    // The file was opened by this method, so it is closed here after flushing.
                    xmlWriter.Close();
                    topLevel = null;
                }
            }
        }

        /// <summary>
        /// Serialize the current layout of the control to the XmlTextWriter.
        /// </summary>
        /// <param name="xmlWriter">The XmlTextWriter.</param>
        /// <param name="commentNode">Header to be added to the XmlTextWriter.</param>
        private void WriteLayoutToXml(XmlTextWriter xmlWriter, string commentNode)
        {
            // Entry used by the preset savers: the filter comes from the target's Exclusions.
            this.WriteLayoutToXml(xmlWriter, commentNode, this.Exclusions);
        }

        private void WriteLayoutToXml(XmlTextWriter xmlWriter, string commentNode, XmlDocument filterDoc)
        {
            // Writes with serializeAllValues off, so Content child properties must also pass their
            // own ShouldSerializeValue.
            this.WriteLayoutToXml(xmlWriter, commentNode, filterDoc, false);
        }

        /// <summary>
        /// Serialize the current layout of the control to the XmlTextWriter.
        /// </summary>
        /// <param name="xmlWriter">The XmlTextWriter.</param>
        /// <param name="commentNode">Header to be added to the XmlTextWriter.</param>
        /// <param name="filterDoc">The Xml document containing the Serialization exclusions.</param>
        private void WriteLayoutToXml(XmlTextWriter xmlWriter, string commentNode, XmlDocument filterDoc, bool serializeAllValues)
        {
            string tagPrefix = this.TagPrefix;

            // With a prefix such as "p", the root element becomes "p:TypeName". ReadLayoutFromXml
            // searches for the same combined name.
            if (tagPrefix != null && tagPrefix.Length > 0)
                tagPrefix = tagPrefix + ":";

            // A null writer ends the call here, after the prefix lookup and before anything is
            // written.
            if (xmlWriter == null)
                return;

            xmlWriter.WriteStartDocument();
            // The header is placed in an XML comment, so it never becomes an attribute or element
            // of the layout tree read by ProcessXmlData.
            xmlWriter.WriteComment(commentNode);
            xmlWriter.WriteStartElement(tagPrefix + target.GetType().Name);

            // The filter tree is walked from its document element alongside the object tree. A
            // null filter means no narrowing at any depth.
            XmlNode rootNode = (filterDoc == null) ? null : filterDoc.DocumentElement;
            this.WriteProperties(xmlWriter, target, rootNode, serializeAllValues);

            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
        }

        /// <summary>
        /// Writes an inner property as a child element named after the property. Its value's
        /// properties go inside, narrowed by the filter node found for that property.
        /// </summary>
        private void WriteInnerProperty(XmlTextWriter xmlWriter, PropertyDescriptor prop, object component, XmlNode filterNode, bool serializeAllValues)
        { 
            xmlWriter.WriteStartElement(prop.Name);
            this.WriteProperties(xmlWriter, prop.GetValue(component), filterNode, serializeAllValues);
            xmlWriter.WriteEndElement();
        }

        private void WriteProperties(XmlTextWriter xmlWriter, object component, XmlNode filterNode, bool serializeAllValues)
        {
            // A null value writes nothing, so the element of a null inner property is left empty,
            // and empty elements are skipped when loading.
            if (component == null)
                return;

            // these will be written out after the other properties are written out.
            Queue innerProperties = new Queue();

            // Collections become one element per item, named by the item's own prefix and short
            // type name. Every item receives the same filter node, while loading picks each item's
            // filter by position.
            ICollection coll = component as ICollection;
            if (coll != null)
            {
                // Need to construct a temp collection to iterate collection items. 
                // This was done to avoid exceptions that were being thrown while 
                // modifying the collection, since accessing the collections could
                // have the effect of populating items in the collection.

                object[] curObjects = new object[coll.Count];
                coll.CopyTo(curObjects, 0);

                foreach (object obj in curObjects)
                {
                    // A null item writes no element. Because loading matches items by position,
                    // later items then map to lower indices.
                    if (obj != null)
                    {
                        string tagPrefix = this.GetTagPrefixForType(obj.GetType());

                        if (tagPrefix != null && tagPrefix.Length > 0)
                            tagPrefix = tagPrefix + ":";

                        xmlWriter.WriteStartElement(tagPrefix + obj.GetType().Name);
                        this.WriteProperties(xmlWriter, obj, filterNode, serializeAllValues);
                        xmlWriter.WriteEndElement();
                    }
                }
            }
            else if (component is System.Drawing.Image)
            {
                // Images are written as base64 PNG text inside the current element. ProcessXmlData
                // decodes this only for properties declared exactly as Image.
                Image image = ((Image)component);
                using (MemoryStream ms = new MemoryStream())
                {
					image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
					byte[] bits = ms.ToArray();

					xmlWriter.WriteBase64(bits, 0, bits.Length);
				}
            }
            else
            {
                // The properties considered are those left after the Exclusions, appearance and
                // behavior lists are applied for the current PresetType.
                PropertyDescriptorCollection newCollection = this.GetFilteredProperties(component, filterNode);

                if (newCollection != null)
                {
                    foreach (PropertyDescriptor prop in newCollection)
                    {
                        if (prop != null)
                        {
                            bool isInnerProperty = false;

                            // A PersistenceMode of InnerProperty makes the property a child
                            // element. Any other property is written as an attribute.
                            PersistenceModeAttribute persistenceAtt = prop.Attributes[typeof(PersistenceModeAttribute)] as PersistenceModeAttribute;
                            if (persistenceAtt != null)
                            {
                                isInnerProperty = persistenceAtt.Mode == PersistenceMode.InnerProperty;
                            }

                            // Hidden properties, and those reporting no need to serialize, are
                            // skipped entirely. This makes the later ShouldSerializeValue checks
                            // in this branch always true.
                            if (prop.SerializationVisibility != DesignerSerializationVisibility.Hidden
                                && prop.ShouldSerializeValue(component))
                            {
                                if (isInnerProperty)
                                {
                                    XmlNode filterChildNode = null;
                                    if (filterNode != null)
                                        filterChildNode = filterNode.SelectSingleNode("descendant::" + prop.Name);

                                    // Inner properties are queued because XML attributes must all
                                    // be written before the first child element of the same
                                    // element starts.
                                    innerProperties.Enqueue(new object[] { prop, component, filterChildNode });
                                }
                                else
                                {
                                    // Support the case of an object's properties being inlined.
                                    // Instead of this object's value being represented by a
                                    // shortcut syntax, its properties are written inline
                                    // (marked as Content).
                                    //
                                    if (prop.SerializationVisibility == DesignerSerializationVisibility.Content)
                                    {
                                        if (!prop.ShouldSerializeValue(component) && !serializeAllValues)
                                            continue;

                                        // Each visible child property becomes an attribute named
                                        // "Parent-Child", for example "Font-Size". ProcessXmlData
                                        // splits such names on '-' to set the child on the
                                        // parent's value.
                                        foreach (PropertyDescriptor childProperty in prop.GetChildProperties(prop.GetValue(component)))
                                        {
                                            if (childProperty.SerializationVisibility == DesignerSerializationVisibility.Visible)
                                            {
                                                if (childProperty.ShouldSerializeValue(prop.GetValue(component)) || serializeAllValues)
                                                {
                                                    // Child properties whose converter cannot produce a
                                                    // string are dropped without notice.
                                                    if (childProperty.Converter.CanConvertTo(typeof(string)))
                                                    {
                                                        try
                                                        {
                                                            // A null parent value, or a converter that
                                                            // dereferences null, raises NullReferenceException.
                                                            // Swallowing it drops just this attribute.
                                                            xmlWriter.WriteAttributeString(prop.Name + "-" + childProperty.Name, childProperty.Converter.ConvertToInvariantString(childProperty.GetValue(prop.GetValue(component))));
                                                        }
                                                        catch (NullReferenceException)
                                                        {
                                                            // If the value is null, don't save it.
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (prop.ShouldSerializeValue(component) || serializeAllValues)
                                        {
                                            if (prop.Converter.CanConvertTo(typeof(string)))
                                            {
                                                // The invariant-culture string matches
                                                // ConvertFromInvariantString on load, so a saved
                                                // value reads back the same under any current
                                                // culture.
                                                xmlWriter.WriteAttributeString(prop.Name, prop.Converter.ConvertToInvariantString(prop.GetValue(component)));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Queued inner properties are written in the order they were found, each as a nested
            // element after all attributes.
            if (innerProperties != null && innerProperties.Count > 0)
            {
                while (innerProperties.Count > 0)
                {
                    object[] args = innerProperties.Dequeue() as object[];
                    this.WriteInnerProperty(xmlWriter, args[0] as PropertyDescriptor, args[1], args[2] as XmlNode, serializeAllValues);
                }
            }
        }

        /// <summary>
        /// Returns the properties that take part in saving or resetting, narrowed by three
        /// space-separated name lists in the filter node's attributes: Exclusions,
        /// BehaviorProperties and AppearanceProperties. A list starting with "*" counts as no
        /// explicit list. With no filter node, every property is returned unchanged.
        /// </summary>
        private PropertyDescriptorCollection GetFilteredProperties(object component, XmlNode filterNode)
        {
            if (component == null)
                return null;

            string[] designExclusions = null;
            string[] behaviorPropertiesExclusions = null;
            string[] appearancePropertiesExclusions = null;

            PropertyDescriptorCollection propDescCollection = TypeDescriptor.GetProperties(component);
            ArrayList propertyMap = new ArrayList(propDescCollection);
            ArrayList appearanceProperties = null;
            ArrayList behaviorProperties = null;

            if (filterNode != null)
            {
                if (filterNode.Attributes != null && filterNode.Attributes.Count > 0)
                {
                    XmlAttribute filterAttr = filterNode.Attributes["Exclusions"];

                    if (filterAttr != null)
                        designExclusions = filterAttr.Value.Split(new char[] { ' ' });

                    filterAttr = filterNode.Attributes["BehaviorProperties"];

                    if (filterAttr != null)
                        behaviorPropertiesExclusions = filterAttr.Value.Split(new char[] { ' ' });

                    filterAttr = filterNode.Attributes["AppearanceProperties"];

                    if (filterAttr != null)
                        appearancePropertiesExclusions = filterAttr.Value.Split(new char[] { ' ' });
                }

                // Only names that exist on the component enter the appearance list. Unknown names
                // are dropped. Lookups by name in the collection's indexer are case-sensitive.
                if (appearancePropertiesExclusions != null && appearancePropertiesExclusions.Length > 0 && appearancePropertiesExclusions[0] != "*")
                {
                    appearanceProperties = new ArrayList();

                    for (int i = 0; i < appearancePropertiesExclusions.Length; i++)
                    {
                        PropertyDescriptor prop = propDescCollection[appearancePropertiesExclusions[i]];
                        if (prop != null)
                            appearanceProperties.Add(prop);
                    }
                }

                if (behaviorPropertiesExclusions != null && behaviorPropertiesExclusions.Length > 0 && behaviorPropertiesExclusions[0] != "*")
                {
                    behaviorProperties = new ArrayList();

                    for (int i = 0; i < behaviorPropertiesExclusions.Length; i++)
                    {
                        PropertyDescriptor prop = propDescCollection[behaviorPropertiesExclusions[i]];
                        behaviorProperties.Add(prop);
                    }
                }

                PresetType presetType = PresetType;

                switch (presetType)
                {
                    // All: with an appearance list, the result is that list plus behavior
                    // properties not already in it. For example, "Color Size" and "Size Enabled"
                    // give Color, Size, Enabled. Without an appearance list, every property is
                    // kept and the behavior list is ignored.
                    case Infragistics.Win.UltraWinGauge.PresetType.All:
                        {
                            if (appearanceProperties != null)
                            {
                                propertyMap = appearanceProperties;

                                if (behaviorProperties != null)
                                {
                                    foreach (PropertyDescriptor p in behaviorProperties)
                                    {
                                        if (!propertyMap.Contains(p))
                                            propertyMap.Add(p);
                                    }
                                }
                            }
                        }
                        break;
                    case Infragistics.Win.UltraWinGauge.PresetType.Appearance:
                        // The appearance list, when one is given, replaces the full list.
                        if (appearanceProperties != null)
                            propertyMap = appearanceProperties;
                        break;
                    // BehaviorAndDesign: an appearance list replaces the full list. When the
                    // appearance attribute is missing or just "*", the behavior properties are
                    // removed from the full list instead.
                    case Infragistics.Win.UltraWinGauge.PresetType.BehaviorAndDesign:
                        {
                            if (appearanceProperties != null)
                                propertyMap = appearanceProperties;

                            if (appearancePropertiesExclusions == null || appearancePropertiesExclusions.Length <= 1 && appearancePropertiesExclusions[0] == "*")
                            {
                                if (behaviorProperties != null && behaviorProperties.Count > 0)
                                {
                                    for (int i = 0; i < behaviorProperties.Count; i++)
                                    {
                                        propertyMap.Remove(behaviorProperties[i]);
                                    }
                                }
                            }
                        }
                        break;
                    // BehaviorAndDesignOnly: the behavior list, when given, is the whole result.
                    case Infragistics.Win.UltraWinGauge.PresetType.BehaviorAndDesignOnly:
                        {
                            if (behaviorProperties != null)
                                propertyMap = behaviorProperties;
                        }
                        break;
                }

                // Exclusions are applied last, to whichever list was chosen. An excluded name is
                // dropped even if the appearance or behavior list names it. Names that are absent
                // have no effect.
                if (designExclusions != null && designExclusions.Length > 0)
                {
                    for (int i = 0; i < designExclusions.Length; i++)
                    {
                        propertyMap.Remove(propDescCollection[designExclusions[i]]);
                    }
                }

                // The returned order follows the chosen list, for example the order of the
                // appearance names rather than TypeDescriptor's order. That order decides
                // attribute order when saving.
                return new PropertyDescriptorCollection(propertyMap.ToArray(typeof(PropertyDescriptor)) as PropertyDescriptor[]);
            }
            else
                return propDescCollection;
        }

        /// <summary>
        /// Loads the controls layout from the provided XML.  This method will apply only control properties - all constituent 
        /// objects will be reset to default.
		/// </summary>
        /// <param name="target">The component to be updated with layout provided in the XML</param>
        /// <param name="stream">A stream containing the layout XML</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
		public static void LoadFromXml(object target, Stream stream, bool reset)
		{
			// Null inputs return silently.
			if (target == null || stream == null)
				return;

			Serializer topLevel = new Serializer(target);

			// The reader binds the prefixes from the target's assemblies, so prefixed element
			// names parse without xmlns declarations.
			XmlTextReader xmlReader = topLevel.GetXmlReader(stream);
            if (xmlReader != null)
            {
                // A null filter is passed, so even with reset true no properties are reset, and
                // every attribute is applied. presetType stays at All.
                topLevel.ReadLayoutFromXml(xmlReader, reset, null);
            }
        }

		/// <summary>
		/// Loads the controls layout from the provided XML.  This method will apply only control properties - all constituent 
		/// objects will be reset to default.
		/// </summary>
		/// <param name="target">The component to be updated with layout provided in the XML</param>
        /// <param name="XmlFragment">A string containing the layout XML</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
		public static void LoadFromXml(object target, string XmlFragment, bool reset)
		{
			// Null or empty text returns without touching the target.
			if (target == null || XmlFragment == null || XmlFragment.Length == 0)
				return;

			Serializer topLevel = new Serializer(target);

			// For a string, GetXmlReader returns null when constructing the reader raises
			// XmlException, and then nothing is applied.
			XmlTextReader xmlReader = topLevel.GetXmlReader(XmlFragment);
            if (xmlReader != null)
            {
                topLevel.ReadLayoutFromXml(xmlReader, reset, null);
                topLevel = null;
            }
        }
        #endregion //Private/Internal Methods
        /// <summary>
        /// Parses any input accepted by GetXmlReader into an XmlDocument, returning null when the
        /// content is not well-formed XML.
        /// </summary>
        internal XmlDocument GetDocumentFromStream(object stream)
        {
            XmlTextReader xmlReader = GetXmlReader(stream);
            return GetXmlDocument(xmlReader);
        }
        /// <summary>
        /// Builds a fragment reader whose namespace manager already binds the tag prefixes that
        /// saved files use. Prefixed names can then be parsed although the saved XML declares no
        /// namespaces. Strings, FileStreams, TextReaders and other Streams are accepted. Any other
        /// input gives null.
        /// </summary>
        private XmlTextReader GetXmlReader(object stream)
        {
            XmlTextReader xmlReader = null;

            NameTable table = new NameTable();
            XmlNamespaceManager mgr = new XmlNamespaceManager(table);
            // The stored token is ASCII-decoded once, so each reference's token can be compared as
            // a string below.
            string publicKeySig = System.Text.Encoding.ASCII.GetString(Serializer.InfragisticsPublicKeyBytes);

            // We may have the namespaces for types we need to be able to resolve
            // handled between assemblies so try to go up the chain.
            //
            Type objectType = this.Target.GetType();
            // Prefixes declared on the assemblies of the target's type and each base type are
            // registered first. Types spread over several assemblies can then still be parsed.
            while (objectType != null && objectType != typeof(object))
            {
                // Read from any TagPrefixAttributes which the assembly may have.
                string[] allPrefixes = Serializer.GetAllAssemblyPrefixes(objectType.Assembly);

                if (allPrefixes != null)
                {
                    foreach (string prefix in allPrefixes)
                        mgr.AddNamespace(prefix, "");
                }

                objectType = objectType.BaseType;
            }

			AssemblyName[] references = target.GetType().Assembly.GetReferencedAssemblies();
			Assembly[] loadedAssemblies = System.AppDomain.CurrentDomain.GetAssemblies();

			foreach (AssemblyName refAssembly in references)
			{
				try
				{
					// A reference without a token yields an empty signature and is not skipped.
					// Only references that carry a different token are passed over.
					byte[] sigKey = refAssembly.GetPublicKeyToken();

					string sig = string.Empty;

					if (sigKey != null && sigKey.Length > 0)
						sig = System.Text.Encoding.ASCII.GetString(sigKey);

					if (sig != null && sig.Length > 0 && publicKeySig != null && publicKeySig.Length > 0 && !publicKeySig.Equals(sig))
						continue;

					// As in GetTypeFromPrefix, only references already loaded in the AppDomain are
					// inspected, and they are matched by full name.
					foreach (Assembly curAssembly in loadedAssemblies)
					{
						if (curAssembly.FullName == refAssembly.FullName)
						{
							// The first exported type's prefix is bound to "urn:" plus its
							// namespace. If that assembly declares no prefix, the empty prefix
							// sets the default namespace for the parse.
							Type[] exportedTypes = curAssembly.GetExportedTypes();
							if (exportedTypes != null && exportedTypes.Length > 0)
								mgr.AddNamespace(this.GetTagPrefixForType(exportedTypes[0]), "urn:" + this.GetTargetNamespaceForType(exportedTypes[0]));

							string[] prefixes = GetAllAssemblyPrefixes(curAssembly);

							if (prefixes != null && prefixes.Length > 0)
							{
								for (int i = 0; i < prefixes.Length; i++)
								{
									// Prefixes still without a binding receive a fixed URN, so
									// elements using them parse without a namespace error.
									string ns = mgr.LookupNamespace(prefixes[i]);

									if (ns == null || ns.Length == 0)
										mgr.AddNamespace(prefixes[i], "urn:infragistics.com");

								}
							}
						}
					}
				}
				catch (Exception)
				{ }
			}

            // The parser context carries the namespace manager, so the prefix bindings apply to
            // the fragment being parsed.
            XmlParserContext context = new XmlParserContext(null, mgr, null, XmlSpace.None);

            if (stream is string)
            {
                try
                {
                    // With a string and XmlNodeType.Element, the reader parses the string as XML
                    // fragment text, not as a file path.
                    xmlReader = new XmlTextReader((string)stream, XmlNodeType.Element, context);
                }
                catch (XmlException)
                {
                }

                return xmlReader;
            }

			// FileStream is tested before Stream because it is a subclass; both end up reading the
			// stream directly.
			if (stream is FileStream)
			{
				xmlReader = new XmlTextReader((FileStream)stream, XmlNodeType.Element, context);
			}
			else if (stream is TextReader)
			{
				// A TextReader is drained into a string and parsed as fragment text.
				string textContents = ((TextReader)stream).ReadToEnd();
				xmlReader = new XmlTextReader(textContents, XmlNodeType.Element, context);
			}
			else if (stream is Stream)
			{
				xmlReader = new XmlTextReader(stream as Stream, XmlNodeType.Element, context);
			}

            return xmlReader;
        }
        /// <summary>
        /// Loads the reader into a document with external resolution turned off. Malformed input,
        /// reported as XmlException or InvalidOperationException, gives null instead of an error.
        /// </summary>
        private XmlDocument GetXmlDocument(XmlTextReader xmlReader)
        {
            XmlDocument xmlDoc = new XmlDocument();

            if (xmlReader != null)
                xmlReader.XmlResolver = null;

            // Load the document but only if it is an XML document.
            try
            {
                xmlDoc.Load(xmlReader);
            }
            catch (XmlException)
            {
                return null;
            }
            catch (InvalidOperationException)
            {
                return null;
            }

            return xmlDoc;
        }
        /// <summary>
        /// Reads with the target's Exclusions as the filter, which also enables the reset pass when
        /// reset is true.
        /// </summary>
        private void ReadLayoutFromXml(XmlTextReader xmlReader, bool reset)
        {
            this.ReadLayoutFromXml(xmlReader, reset, this.Exclusions);
        }
		
        /// <summary>
        /// True only when the assembly has a non-empty public key token whose ASCII string equals
        /// the stored one. A missing name, a missing token or a failure while reading the token
        /// gives false.
        /// </summary>
        private bool IsSignedByInfragistics(AssemblyName assembly)
        {
            if (assembly == null)
                return false;

            byte[] sigKey = null;

            try
            {
                sigKey = assembly.GetPublicKeyToken();
            }
            catch (Exception)
            {
            }

            string sig = string.Empty;

            if (sigKey != null && sigKey.Length > 0)
                sig = System.Text.Encoding.ASCII.GetString(sigKey);

            if (sig != null && sig.Length > 0)
                return sig.Equals(System.Text.Encoding.ASCII.GetString(Serializer.InfragisticsPublicKeyBytes));

            return false;
        }

        /// <summary>
        /// Checks an loaded assembly through its AssemblyName; a null assembly gives false.
        /// </summary>
        private bool IsSignedByInfragistics(Assembly assembly)
        {
            if (assembly != null)
                return this.IsSignedByInfragistics(assembly.GetName());

            return false;
        }

        /// <summary>
        /// Depth-first, pre-order search for the first node whose qualified name equals
        /// componentName, ignoring case. For example, "p:Gauge" matches an element written as
        /// "P:GAUGE". The prefix is compared as written.
        /// </summary>
        private XmlNode FindControlNode(XmlNode node, string componentName)
        {
            if (node == null)
                return null;

            XmlNode toReturn = null;

            if (String.Compare(node.Name, componentName, true) == 0)
            {
                return node;
            }
            else
            {
                if (node.HasChildNodes)
                {
                    foreach (XmlNode child in node.ChildNodes)
                    {
                        toReturn = this.FindControlNode(child, componentName);
                        if (toReturn != null)
                            return toReturn;
                    }
                }
                else
                {
                    return null;
                }
            }

            return toReturn;
        }

        /// <summary>
        /// Checks to see if the property being serialized can be reset, also when it is read only but has a Reset method on the object
        /// </summary>
        /// <param name="prop"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        private bool CanResetValue(PropertyDescriptor prop, object target)
        {
            if (prop == null)
                return false;

            // The descriptor's own answer is checked first.
            if (prop.CanResetValue(target))
                return true;

            if (prop.IsReadOnly)
            {
                // For a read-only property, a public parameterless method named "Reset" plus the
                // property name also counts. For a property Scale, that is ResetScale().
                MethodInfo resetMethod = prop.ComponentType.GetMethod("Reset" + prop.Name, System.Type.EmptyTypes);
                return resetMethod != null;
            }

            return false;
        }

        private void ReadLayoutFromXml(XmlTextReader xmlReader, bool reset, XmlDocument filterDoc)
        {
            string tagPrefix = this.TagPrefix;
            if (tagPrefix != null && tagPrefix.Length > 0)
                tagPrefix = tagPrefix + ":";

            // Unparseable XML leaves the target untouched.
            XmlDocument xmlDoc = this.GetXmlDocument(xmlReader);

            if (xmlDoc == null)
                return;

            // The target's root element is looked up first by the target's own prefix and short
            // type name, as WriteLayoutToXml writes it.
            XmlNode controlNode = this.FindControlNode(xmlDoc.DocumentElement, tagPrefix + target.GetType().Name);

            // It may have been saved on a control that was not in this assembly.
            // So track down the assemblies and look for the prefix and type.
            //
            if (controlNode == null)
            {
                Type currentType = target.GetType();
                while (currentType != null && currentType != typeof(object))
                {
                    // Fallback: base types whose namespace starts with the fixed prefix and whose
                    // assembly passes the signature check are tried in turn, each with its own
                    // prefix and name. This finds layouts saved from a base class in another
                    // assembly.
                    if (currentType.Namespace.StartsWith("Infragistics.")
                         && this.IsSignedByInfragistics(currentType.Assembly))
                    {
                        controlNode = this.FindControlNode(xmlDoc.DocumentElement, 
                            this.GetTagPrefixForType(currentType) + ":" + currentType.Name);

                        if (controlNode != null)
                            break;
                    }

                    currentType = currentType.BaseType;
                }
            }

            XmlNode rootNode = filterDoc == null ? null : filterDoc.DocumentElement;
            // If no element was found, ProcessXmlData returns at once and nothing is applied. Name
            // matching in the top-level call is case-sensitive.
            this.ProcessXmlData(target, controlNode, target, false, reset, rootNode);
        }

        /// <summary>
        /// Applies one XML element to one object and recurses into child elements. Arrays take
        /// Index/Value children, lists are matched item by item by position, and any other object
        /// takes attributes as property values and child elements as nested properties.
        /// </summary>
        private void ProcessXmlData(object control, XmlNode node, object currentObj, bool ignoreCase, bool reset, XmlNode filterNode)
        {
            // A missing object or element ends this branch. Unresolvable list items and properties
            // with a null value are skipped this way.
            if (control == null || node == null || currentObj == null)
                return;

            PropertyDescriptorCollection propCollection = null;
            {
                // Reset properties

                if (reset)
                {
                    if (filterNode != null)
                    {
                        propCollection = this.GetFilteredProperties(currentObj, filterNode);
                        if (propCollection != null)
                            foreach (PropertyDescriptor propDesc in propCollection)
                            {
                                try
                                {
                                    if (this.CanResetValue(propDesc, currentObj))
                                        propDesc.ResetValue(currentObj);
                                }
                                catch (Exception)
                                { }
                            }
                    }
                }
            }

            object value = null;

            // Iterate Array contents of the current collection object (could be array, IList or ICollection
            if (currentObj is Array)
            {
                Array array = (Array)currentObj;
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    if (childNode != null && childNode.Attributes != null && childNode.Attributes["Index"] != null &&
                        childNode.Attributes["Value"] != null)
                    {
                        // Each array child needs Index and Value attributes, otherwise it is
                        // ignored. A non-numeric Index, or one outside the array's bounds, throws
                        // and stops the load.
                        int index = Convert.ToInt32(childNode.Attributes["Index"].Value);
                        value = childNode.Attributes["Value"].Value;

                        // The value is converted with the element type's converter when that
                        // converter accepts strings. Otherwise the raw string is stored, which
                        // only fits arrays whose elements can hold a string.
                        TypeConverter converter = TypeDescriptor.GetConverter(array.GetType().GetElementType());

                        if (converter != null)
                        {
                            if (converter.CanConvertFrom(typeof(string)))
                                value = converter.ConvertFromInvariantString((string)value);
                        }

                        array.SetValue(value, index);
                    }
                }
            }
            // Iterate IList items
            else if (currentObj is IList && currentObj is ICollection)
            {
                // Use the Count of the collection to determine whether 
                // an item with the specified index has been added.
                //
                int itemIndex = 0;

                foreach (XmlNode childNode in node.ChildNodes)
                {
                    if (childNode == null)
                        continue;

                    object newObj = null;

                    // Only create a new item if we don't have enough items added to the list
                    // to get the one at the specified index.
                    //
                    if (((ICollection)currentObj).Count < itemIndex + 1)
                    {
                        string childName = childNode.Name;
                        string[] tagSplit;
                        // "p:Name" is split into prefix and type name. An unprefixed child is
                        // assumed to use the target's own prefix.
                        if (childName != null && childName.IndexOf(':') > -1)
                            tagSplit = childName.Split(':');
                        else
                            tagSplit = new string[] { this.TagPrefix, childNode.LocalName };

                        // If no type resolves, or it has no public parameterless constructor,
                        // newObj stays null. The recursive call then ignores this child, but
                        // itemIndex still advances.
                        Type objectType = this.GetTypeFromPrefix(tagSplit[0], tagSplit[1]);
                        if (objectType != null)
                        {
                            // Support classes that don't need parameters in their constructors.
                            //
                            ConstructorInfo cInfo = objectType.GetConstructor(Type.EmptyTypes);
                            if (cInfo != null)
                                newObj = cInfo.Invoke(new object[0]);

                            if (newObj != null)
                            {
                                // Need to check to make sure that newObj is of the correct type.
                                // 
                                MethodInfo objectAdd = currentObj.GetType().GetMethod("Add", new Type[] { objectType });
                                if (objectAdd != null)
                                    objectAdd.Invoke(currentObj, new object[] { newObj });
                                else
                                    ((IList)currentObj).Add(newObj);
                            }
                        }
                    }
                    else
                    {
                        // Existing items are updated in place rather than replaced.
                        newObj = ((IList)currentObj)[itemIndex];
                    }

                    // Use the correct filter node for the item in this list.
                    //
                    this.ProcessXmlData(control, childNode, newObj, false, reset, 
                        (filterNode != null && filterNode.ChildNodes != null && filterNode.ChildNodes.Count > itemIndex) ? filterNode.ChildNodes[itemIndex] : null);
                    itemIndex++;

                }
            }
            // Iterate IList object
            else
            {
                // Each attribute names a property on currentObj, or a "Parent-Child" pair. The
                // string value is converted back with the property's converter before being set.
                foreach (XmlAttribute propertyAttribute in node.Attributes)
                {
                    object parentObject = currentObj;
                    PropertyDescriptor prop = null;
                    // Some properties are exposed via Provideproperty, so nessecary prop name would be: PropName-IndividualPropName
                    // Like:    TextHAlignAsString-HorizontalAlignment
                    // This resolves to PropDesc[currentObj][TextHAlignAsString][HorizontalAlignment]
                    //
                    if (propertyAttribute.Name.IndexOf('-') > -1)
                    {
                        // Exactly two parts are required, so "A-B-C" is ignored. For "Font-Size",
                        // Font is found on currentObj, and Size is then found and set on Font's
                        // current value.
                        string[] parentSep = propertyAttribute.Name.Split('-');
                        if (parentSep != null && parentSep.Length == 2)
                        {
                            prop = TypeDescriptor.GetProperties(currentObj).Find(parentSep[0], ignoreCase);
                            if (prop != null)
                            {
                                parentObject = prop.GetValue(currentObj);
                                prop = TypeDescriptor.GetProperties(parentObject).Find(parentSep[1], ignoreCase);
                            }
                        }
                    }
                    else
                    {
                        prop = TypeDescriptor.GetProperties(parentObject).Find(propertyAttribute.Name, ignoreCase);
                    }

                    if (prop != null)
                    {
                        // Read-only properties are never assigned from attributes.
                        if (prop.IsReadOnly)
                            continue;

                        value = propertyAttribute.Value;

                        // Properties of type object are also attempted, using whatever their
                        // converter returns for the string.
                        if (prop.Converter.CanConvertFrom(typeof(string)) || prop.PropertyType == typeof(object))
                        {
                            try
                            {
                                value = prop.Converter.ConvertFromInvariantString((string)value);
                            }
                            catch
                            {
                                // When conversion throws for an int property, ParseInt keeps only
                                // the digits, so "12px" becomes 12. For any other type the
                                // exception is rethrown and stops the whole load.
                                if (prop.PropertyType == typeof(int))
                                {
                                    value = this.ParseInt((string)value);
                                }
                                else
                                {
                                    throw;
                                }
                            }
                            try
                            {
                                // A value the setter rejects is ignored, so one bad attribute does
                                // not stop the rest of the element.
                                prop.SetValue(parentObject, value);
                            }
                            catch { }
                        }
                    }
                }

                // Child elements are handled after all attributes. Empty children without
                // attributes are skipped, so an empty inner-property element leaves that property
                // as it is.
                if (node.HasChildNodes || node.Attributes.Count != 0)
                {
                    foreach (XmlNode newNode in node.ChildNodes)
                    {
                        if (newNode.HasChildNodes || newNode.Attributes.Count != 0)
                        {
                            // The element name must equal the property name, without a prefix.
                            // Case sensitivity follows ignoreCase.
                            PropertyDescriptor newProp = TypeDescriptor.GetProperties(currentObj).Find(newNode.Name, ignoreCase);

                            XmlNode newFilterNode = null;
                            if (filterNode != null && filterNode.ChildNodes != null && newProp != null)
                                newFilterNode = filterNode.SelectSingleNode("descendant::" + newProp.Name);

                            // For a property that was reset but has no filter node of its own,
                            // add a filter node that includes all of its appearance properties.
                            if (newFilterNode == null && newProp != null && reset && filterNode != null)
                            {
                                if (propCollection != null && propCollection[newProp.Name] != null)
                                {
                                    // The element is appended to the filter's owner document, so
                                    // the filter tree is changed in place. Its
                                    // AppearanceProperties of "*" counts as no explicit list, so
                                    // under PresetType.All the nested reset pass covers every
                                    // property of that value.
                                    XmlAttribute appearanceAttr = filterNode.OwnerDocument.CreateAttribute("AppearanceProperties");

                                    XmlElement circularNode = filterNode.OwnerDocument.CreateElement(newProp.Name);
                                    filterNode.AppendChild(circularNode);
                                    newFilterNode = circularNode;
                                    circularNode.Attributes.Append(appearanceAttr);
                                    appearanceAttr.Value = "*";
                                }
                            }

                            if (newProp != null)
                            {
                                // Special case images and bitmaps.
                                if (newProp.PropertyType == typeof(System.Drawing.Image))
                                {
                                    // The text is decoded from base64 and copied into a new
                                    // Bitmap, so the result does not depend on the MemoryStream
                                    // that is disposed here. Only properties declared exactly as
                                    // Image take this path.
                                    using (MemoryStream ms = new MemoryStream(System.Convert.FromBase64String(newNode.InnerText)))
                                    {
                                        newProp.SetValue(currentObj, new Bitmap(System.Drawing.Bitmap.FromStream(ms)));
                                    }
                                }
                                else
                                {
                                    // Other properties recurse into their current value, so nested
                                    // objects are updated in place rather than replaced.
                                    this.ProcessXmlData(control, newNode, newProp.GetValue(currentObj), ignoreCase, reset, newFilterNode);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds an int from only the decimal digit characters of the string. "-5" gives 5 because
        /// the sign is dropped, and "1,234" gives 1234. A null or empty input gives 0. A non-empty
        /// string with no digits leaves int.Parse an empty string, which throws, and too many
        /// digits overflow.
        /// </summary>
        private int ParseInt(string s)
        {
            if (s == null || s.Length == 0)
                return 0;

            char[] chars = s.ToCharArray();
            StringBuilder sb = new StringBuilder();
            foreach (char c in chars)
            {
                if (char.IsDigit(c))
                {
                    sb.Append(c);
                }
            }
            return int.Parse(sb.ToString());
        }
    }
}
