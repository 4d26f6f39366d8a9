/*
 * Keeps settings in an XML file and moves them between that file and the fields of a config
 * object. Element names given to the getters and setters are XPath expressions, prefixed with "//"
 * when they lack it, so they match the first such element anywhere in the document. The file-based
 * GetConfigValue and SetValue overloads reload the file on each call, and the key-based SetValue
 * writes it back at once; the overloads taking an XmlDocument work only in memory. saveConfig and
 * loadConfig load the file once, walk the object's public fields marked with
 * VELVANORConfigAttribute, and convert each value through a string form, with saveConfig writing
 * the file once at the end.
 */
using System;
using System.Collections;
using System.Xml;
using System.Drawing;
using System.Reflection;

namespace VELVANOR.BaseConfigManager
{
    /// <summary>
    /// Marks a field for saveConfig and loadConfig; the field is stored in the element that xmlTag
    /// selects.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class VELVANORConfigAttribute : System.Attribute
    {
        /// <summary>
        /// Element path for the field, such as "Settings/Port". It is used as XPath after a "//"
        /// prefix is added, and saveConfig creates any missing elements along it.
        /// </summary>
        public string xmlTag = "";
        public VELVANORConfigAttribute(string xmlTag)
        {
            this.xmlTag = xmlTag;
        }
    }
	/// <summary>
	/// Reads and writes the XML file named in the constructor. No document is cached between calls,
	/// so each public call works from the file as it is on disk at that moment.
	/// </summary>
	public class TalviVia
	{
        public string ConfigFile { get { return configFile; } }
        /// <summary>
        /// Path passed to XmlDocument.Load and to the writer; a relative path resolves against the
        /// process's current directory. saveDoc also compares this exact text to "web.config".
        /// </summary>
        private string configFile = "";
		/// <summary>
		/// Only ensures the file exists; it does not read it. Any failure while creating it is
		/// swallowed, so a bad path shows up later, when the first read or write throws.
		/// </summary>
		public TalviVia(string configFile)
		{
            this.configFile = configFile;         
            try
            {
                if (!System.IO.File.Exists(configFile))
                {
                    // The new file holds only an empty <TalviVia> root. Elements are added under it
                    // on first write.
                    System.IO.FileStream file = System.IO.File.Create(configFile);
                    System.IO.StreamWriter writer = new System.IO.StreamWriter(file);
                    writer.WriteLine("<TalviVia>");
                    writer.WriteLine("</TalviVia>");
                    writer.Close();
                    file.Close();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Parses the file from disk on every call.
        /// </summary>
        private XmlDocument loadXMLConfiguration()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, external resources such as DTDs referenced by the file are not
                // fetched while loading.
                doc.XmlResolver = null;
                doc.Load(ConfigFile);
                return doc;
            }
            catch (Exception ex)
            {
                // A missing or malformed file ends here. The file-based GetConfigValue and
                // SetValue call this outside their try blocks, so the exception reaches their
                // callers, while saveConfig and loadConfig return it instead.
                throw ex;
            }
        }

        /// <summary>
        /// Returns the element's text, or "" when the element is missing or the lookup fails.
        /// </summary>
        public string GetConfigValue(string elemName)
        {
            return GetConfigValue(elemName, "");
        }
        public string GetConfigValue(string elemName, string key)
        {
            // A null result, from a missing element or any caught error, becomes "".
            object val = GetConfigValue(elemName, key, typeof(string));
            if (val != null)
            {
                return val.ToString();
            }
            return "";
        }
        /// <summary>
        /// Returns the element's text, or with a key the value attribute of the child that key
        /// selects, converted to itemType. Supported types are string, int, double, bool and
        /// DateTime; any other type gets the string. On a missing element or a failed parse the
        /// result is null, except for bool, which gives false.
        /// </summary>
        public object GetConfigValue(string elemName, string key, Type itemType)
        {
            XmlDocument doc = loadXMLConfiguration();

            if (doc != null)
            {
                // Example: "Settings/Port" becomes "//Settings/Port"; an XPath already starting
                // with "//" is used as is.
                if (!elemName.StartsWith("//"))
                {
                    elemName = "//" + elemName;
                }

                object temp = null;

                try
                {
                    // SelectSingleNode throws on invalid XPath; the catch turns that into null.
                    XmlNode node = doc.SelectSingleNode(elemName);
                    if (node != null)
                    {
                        if (key != "")
                        {
                            // key is an XPath relative to the element, usually a child name
                            // written by the key form of SetValue. A selection that is not an
                            // element makes the cast throw, and the call returns null.
                            XmlElement elem = (XmlElement)node.SelectSingleNode(key);
                            if (elem != null)
                            {
                                // GetAttribute gives "" when the child has no value attribute.
                                temp = elem.GetAttribute("value");
                            }
                        }
                        else
                        {
                            // InnerText joins the text of all descendants, so an element with
                            // child elements yields their texts run together.
                            temp = node.InnerText;
                        }
                    }
                    // When nothing was found temp is still null, so ToString throws and the catch
                    // returns null; the bool branch instead catches that itself and gives false.
                    if (itemType == typeof(string))
                    {
                        temp = temp.ToString();
                    }
                    else if (itemType == typeof(int))
                    {
                        // Text such as "abc" or an out-of-range number like "99999999999" throws
                        // here and the call returns null.
                        temp = int.Parse(temp.ToString());
                    }
                    else if (itemType == typeof(double))
                    {
                        temp = double.Parse(temp.ToString());
                    }
                    else if (itemType == typeof(bool))
                    {
                        // Any failure here, including a missing element or text such as "yes",
                        // gives false rather than null, so callers can't tell a missing flag from
                        // a false one.
                        try
                        {
                            temp = bool.Parse(temp.ToString());
                        }
                        catch (Exception)
                        {
                            temp = false;
                        }
                    }
                    else if (itemType == typeof(DateTime))
                    {
                        // Parsed with the current culture, so dates written under one culture may
                        // fail or change meaning under another.
                        temp = DateTime.Parse(temp.ToString());
                    }
                    else
                    {
                        temp = temp.ToString();
                    }
                    return temp;
                }
                catch
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Reads from a document already in memory and never touches the file; loadConfig calls it
        /// with the document it loaded once. With innerXML the element's markup is returned, which
        /// keeps Hashtable entries as elements. Returns null if the element is missing or the XPath
        /// is invalid.
        /// </summary>
        public string GetConfigValue(string elemName, XmlDocument doc, bool innerXML)
        {
            if (doc != null)
            {
                if (!elemName.StartsWith("//"))
                {
                    elemName = "//" + elemName;
                }
                object temp = null;
                try
                {
                    XmlNode node = doc.SelectSingleNode(elemName);
                    if (node != null)
                    {
                        if (innerXML)
                        {
                            temp = node.InnerXml;
                        }
                        else
                        {
                            temp = node.InnerText;
                        }
                    }
                    // A missing element leaves temp null, so this throws and the catch returns
                    // null.
                    return temp.ToString();
                }
                catch
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Sets the element's text and writes the file; missing elements along the path are
        /// created.
        /// </summary>
        public bool SetValue(string elemName, string val)
        {
            return SetValue(elemName, "", val, false);
        }
        /// <summary>
        /// Like the two-argument form, but with setInnterXML the value is parsed as markup and
        /// replaces the element's children.
        /// </summary>
        public bool SetValue(string elemName, string val, bool setInnterXML)
        {
            return SetValue(elemName, "", val, setInnterXML);
        }
        /// <summary>
        /// Loads the file, changes one element and writes the whole document back, returning true
        /// on success. With a key, the value goes into the value attribute of the child the key
        /// selects, and setInnerXML is ignored. Errors after loading, including invalid XPath or
        /// markup, give false; a load failure throws.
        /// </summary>
        public bool SetValue(string elemName, string key, string val, bool setInnerXML)
        {
            XmlDocument doc = loadXMLConfiguration();
            if (doc != null)
            {
                if (!elemName.StartsWith("//"))
                {
                    elemName = "//" + elemName;
                }
                try
                {
                    XmlNode node = doc.SelectSingleNode(elemName);
                    if (node == null)
                    {
                        // The new element is named after the last path segment and is appended
                        // under the element its parent path selects. Missing parents are created first.
                        // This throws when the file has no root element, and the catch then
                        // reports false.
                        node = createElementPath(doc, elemName);
                    }
                    // Example: SetValue("Settings", "Port", "8080", false) on a file without that
                    // child appends <Port key="Port" value="8080" /> under the Settings element; a
                    // second call only replaces the value attribute.
                    if (key != "")
                    {
                        XmlElement elem = (XmlElement)node.SelectSingleNode(key);
                        if (elem != null)
                        {
                            elem.SetAttribute("value", val);
                        }
                        else
                        {
                            // key becomes the new element's name, so a key that selected nothing
                            // and is not a valid XML name, such as "a/b", makes CreateElement
                            // throw and the call returns false.
                            XmlElement newElem = doc.CreateElement(key);
                            newElem.SetAttribute("key", key);
                            newElem.SetAttribute("value", val);
                            node.AppendChild(newElem);
                        }
                    }
                    else
                    {
                        if (setInnerXML)
                        {
                            // Invalid markup makes this setter throw, and the method returns false
                            // without saving.
                            node.InnerXml = val;
                        }
                        else
                        {
                            node.InnerText = val;
                        }
                    }
                    // Saving happens only after the change succeeded. For the file name
                    // "web.config", saveDoc writes nothing, but true is still returned.
                    saveDoc(doc, ConfigFile);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// In-memory counterpart used by saveConfig: it changes doc without saving, so many fields
        /// can be written before one saveDoc. Returns false if the XPath or markup is invalid or
        /// the path can't be created.
        /// </summary>
        public bool SetValue(string elemName, string val, XmlDocument doc, bool setInnerXML)
        {
            if (doc != null)
            {
                if (!elemName.StartsWith("//"))
                {
                    elemName = "//" + elemName;
                }
                try
                {
                    XmlNode node = doc.SelectSingleNode(elemName);
                    if (node == null)
                    {
                        node = createElementPath(doc, elemName);
                    }
                    if (setInnerXML)
                    {
                        node.InnerXml = val;
                    }
                    else
                    {
                        node.InnerText = val;
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Builds the element chain for a "//"-prefixed path, recursing from the last segment
        /// towards the root. Trace for "//Settings/Port" with neither present: parentPath is
        /// "//Settings", which is not found, so the recursive call gets "//Settings". There the
        /// last "/" is at index 1 and the prefix "/" trims to "", so Settings is appended to the
        /// root element. Back in the first call, Port is appended to Settings.
        /// </summary>
        private XmlNode createElementPath(XmlDocument doc, string elemName)
        {
            int idx = elemName.LastIndexOf("/");
            // TrimEnd removes the slashes left by the "//" prefix, so a one-segment path yields ""
            // and the new element goes under the document's root.
            string parentPath = elemName.Substring(0, idx).TrimEnd('/');
            XmlNode parent = doc.DocumentElement;
            if (parentPath != "")
            {
                parent = doc.SelectSingleNode(parentPath);
                if (parent == null)
                {
                    parent = createElementPath(doc, parentPath);
                }
            }
            // The last segment is used as the element name as is, so a segment holding a predicate
            // or other XPath syntax is not a valid name and this throws.
            XmlNode node = doc.CreateNode(XmlNodeType.Element, elemName.Substring(idx + 1), "");
            parent.AppendChild(node);
            return node;
        }
        private void saveDoc(XmlDocument doc, string docPath)
        {
            // The comparison is exact and case-sensitive, so only the bare name "web.config" is
            // skipped; a path such as "app/web.config" is written.
            if (ConfigFile == "web.config")
            {
                return;
            }
            // A null encoding makes XmlTextWriter write UTF-8. Write errors are passed on, so
            // SetValue returns false and saveConfig returns the exception.
            XmlTextWriter writer = new XmlTextWriter(docPath, null);
            // Indented output adds whitespace between elements. XmlDocument.Load drops
            // whitespace-only nodes by default, so that whitespace does not come back as text
            // nodes.
            writer.Formatting = Formatting.Indented;
            doc.WriteTo(writer);
            writer.Flush();
            writer.Close();
        }
        /// <summary>
        /// Save config in XML format from object
        /// </summary>
        /// <param name="configClass"></param>
        /// <returns></returns>
        public Exception saveConfig(VELVANORConfig configClass)
        {
            try
            {
                // Returns null on success or the exception that stopped it, such as a load or save
                // failure; it does not throw. Each field's string form comes from
                // getValueFromObject and is placed in the in-memory document, which is written
                // once after all fields. SetValue's false result is not checked, so a field whose
                // tag can't be created is left out silently.
                XmlDocument doc = loadXMLConfiguration();
                // GetFields with no arguments returns the public fields, instance and static, of
                // the object's runtime type; non-public fields are never saved.
                FieldInfo[] fields = configClass.GetType().GetFields();
                foreach (FieldInfo fi in fields)
                {
                    object[] attr = fi.GetCustomAttributes(true);
                    if (attr != null && attr.Length > 0)
                    {
                        for (int y = 0; y < attr.Length; y++)
                        {
                            Attribute at = (Attribute)attr[y];
                            try
                            {
                                if (at is VELVANORConfigAttribute)
                                {

                                    VELVANORConfigAttribute sca = (VELVANORConfigAttribute)at;
                                    // Hashtable values are written as inner XML so their entries
                                    // stay child elements; every other value is written as escaped
                                    // text.
                                    if (fi.FieldType.Name.ToLower().StartsWith("hashtable"))
                                    {
                                        SetValue(sca.xmlTag, this.getValueFromObject(fi.GetValue(configClass), fi.FieldType), doc, true);
                                    }
                                    else
                                    {
                                        SetValue(sca.xmlTag, this.getValueFromObject(fi.GetValue(configClass), fi.FieldType), doc, false);
                                    }
                                    // Only the first VELVANORConfigAttribute on a field is used.
                                    // AllowMultiple is false, so at most one can be present
                                    // anyway.
                                    break;
                                }
                            }
                            catch (Exception) { break; }
                        }
                    }
                }
                // Writing once here means a failure while writing loses every field change, and
                // that exception is returned.
                saveDoc(doc, ConfigFile);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        /// <summary>
        /// Get document value from object. Used in SaveConfig() method
        /// </summary>
        /// <param name="ob"></param>
        /// <param name="sourceType"></param>
        /// <returns></returns>
        public string getValueFromObject(object ob, Type sourceType)
        {
            // Picks the string form by the lower-cased type name prefix: Font as
            // "name;size;bold;italic;underline", Color as its ARGB integer, Hashtable as
            // hashmapentry elements, and anything else by ToString. Any exception, such as a null
            // value or a failed cast, gives "".
            try
            {
                if (sourceType.Name.ToLower().StartsWith("font"))
                {
                    return this.getConfigStringFromFont((Font)ob);
                }
                else if (sourceType.Name.ToLower().StartsWith("color"))
                {
                    // Example: Color.Red gives "-65536", since its ARGB value 0xFFFF0000 read as a
                    // signed int is -65536; getColorFromString reverses this.
                    return ((Color)ob).ToArgb().ToString();
                }
                else if (sourceType.Name.ToLower().StartsWith("hashtable"))
                {
                    return this.getConfigStringFromHashtable((Hashtable)ob);
                }
                else
                {
                    // ToString formats numbers and dates with the current culture, which matches
                    // the parsing in getObjectFromString under the same culture.
                    return ob.ToString();
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Load config to object
        /// </summary>
        /// <param name="configClass"></param>
        /// <returns></returns>
        public Exception loadConfig(VELVANORConfig configClass)
        {
            // Loads the file once and fills each marked public field from the element its tag
            // selects. A field keeps its current value when the element is missing or empty, or
            // when conversion fails, since getObjectFromString then returns null. Returns null on
            // success, or the exception, for example from loading the file.
            try
            {
                XmlDocument doc = loadXMLConfiguration();
                FieldInfo[] fields = configClass.GetType().GetFields();
                foreach (FieldInfo fi in fields)
                {
                    object[] attr = fi.GetCustomAttributes(true);
                    if (attr != null && attr.Length > 0)
                    {
                        for (int y = 0; y < attr.Length; y++)
                        {
                            Attribute at = (Attribute)attr[y];
                            try
                            {
                                if (at is VELVANORConfigAttribute)
                                {
                                    VELVANORConfigAttribute sca = (VELVANORConfigAttribute)at;
                                    object data = null;
                                    if (fi.FieldType.Name.ToLower().StartsWith("hashtable"))
                                    {
                                        // Hashtable fields are read as inner XML so the
                                        // hashmapentry elements reach getHashtableFromConfigString
                                        // intact.
                                        data = this.getObjectFromString(this.GetConfigValue(sca.xmlTag, doc, true), fi.FieldType);
                                    }
                                    else
                                    {
                                        data = this.getObjectFromString(this.GetConfigValue(sca.xmlTag, doc, false), fi.FieldType);
                                    }
                                    if (data != null)
                                    {
                                        // If data's type does not fit the field, as when an
                                        // unmatched type gets the raw string, SetValue throws; the
                                        // inner catch then skips this field and the loop goes on.
                                        fi.SetValue(configClass, data);
                                    }
                                    break;
                                }
                            }
                            catch (Exception) { break; }
                        }
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        /// <summary>
        /// Get object from config-string. Used in loadConfig() method.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="destType"></param>
        /// <returns></returns>
        private object getObjectFromString(string data, Type destType)
        {
            // Turns a stored string back into a value of destType, chosen by lower-cased type name
            // prefix like getValueFromObject; unmatched types get the string itself. A null return
            // means the field is left as it is. Null is returned for null or empty input and for
            // any parse failure.
            try
            {
                if (string.IsNullOrEmpty(data))
                {
                    return null;
                }
                // Types are matched by name prefix, so "Int16", "Int32" and "Int64" all take this
                // branch and are converted to the field's own type. A value outside that type's
                // range fails to parse, and that field is skipped.
                if (destType.Name.ToLower().StartsWith("int"))
                {
                    return Convert.ChangeType(data, destType);
                }
                else if (destType.Name.ToLower().StartsWith("double"))
                {
                    // double.Parse and DateTime.Parse use the current culture, as the ToString
                    // calls on save did.
                    return double.Parse(data);
                }
                else if (destType.Name.ToLower().StartsWith("short"))
                {
                    return short.Parse(data);
                }
                else if (destType.Name.ToLower().StartsWith("bool"))
                {
                    // Type.Name for bool is "Boolean", which this prefix matches. bool.Parse
                    // accepts "True" or "False" in any case, with surrounding whitespace.
                    return bool.Parse(data);
                }
                else if (destType.Name.ToLower().StartsWith("datetime"))
                {
                    return System.DateTime.Parse(data);
                }
                else if (destType.Name.ToLower().StartsWith("font"))
                {
                    return this.getFontFromConfigString(data);
                }
                else if (destType.Name.ToLower().StartsWith("color"))
                {
                    return this.getColorFromString(data);
                }
                else if (destType.Name.ToLower().StartsWith("hashtable"))
                {
                    return this.getHashtableFromConfigString(data);
                }
                else
                {
                    // Strings and any other type fall through to here. For a field that isn't a
                    // string, the assignment in loadConfig then throws and the field is skipped.
                    return data;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// Get Color object from a string
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public Color getColorFromString(string data)
        {
            // Expects the decimal ARGB integer written by getValueFromObject. Text that is not an
            // int, including out-of-range numbers, gives Color.Black instead of failing.
            try
            {
                return Color.FromArgb(int.Parse(data));
            }
            catch (Exception)
            {
                return System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Get font from a specially formated configuration string
        /// </summary>
        /// <param name="configString"></param>
        /// <returns></returns>
        public Font getFontFromConfigString(string configString)
        {
            // Expects "name;size;bold;italic;underline". Example: "Arial;12;True;False;False"
            // gives 12-point bold Arial. Fewer than five parts, or a part that doesn't parse,
            // gives 12-point Arial; parts after the fifth are ignored.
            try
            {
                string[] data = configString.Split(';');
                if (data.Length >= 5)
                {
                    FontStyle fs = FontStyle.Regular;
                    if (System.Boolean.Parse(data[2])) { fs |= FontStyle.Bold; }
                    if (System.Boolean.Parse(data[3])) { fs |= FontStyle.Italic; }
                    if (System.Boolean.Parse(data[4])) { fs |= FontStyle.Underline; }
                    // The size is parsed with the current culture, so whether "10,5" or "10.5" is
                    // read correctly depends on the culture in use; it matches what
                    // getConfigStringFromFont wrote under the same culture.
                    Font fo = new System.Drawing.Font(data[0], System.Single.Parse(data[1]), fs);
                    return fo;
                }
                return new System.Drawing.Font("Arial", 12);
            }
            catch (Exception)
            {
                return new Font("Arial", 12);
            }
        }
        /// <summary>
        /// Get specially formated configuration string from a font object
        /// </summary>
        /// <param name="fontConfig"></param>
        /// <returns></returns>
        public string getConfigStringFromFont(Font fontConfig)
        {
            // bool.ToString yields "True" or "False", which getFontFromConfigString reads back
            // with bool.Parse. A null font throws here, and getValueFromObject turns that into "".
            return fontConfig.Name + ";" + fontConfig.Size.ToString() + ";" + fontConfig.Bold.ToString() + ";" + fontConfig.Italic.ToString() + ";" + fontConfig.Underline.ToString();
        }
        /// <summary>
        /// Get specially formated configuration string from hashtable
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public string getConfigStringFromHashtable(Hashtable ht)
        {
            // Example: a table holding "a" mapped to 1 yields <hashmapentry key="a" value="1" />.
            // Entries come in the table's enumeration order, not insertion order, and keys and
            // values are stored as their ToString text. A null value makes ToString throw, and the
            // whole result is "".
            try
            {
                if (ht == null)
                {
                    return "";
                }

                IDictionaryEnumerator dictEnumerator = ht.GetEnumerator();
                XmlDocument doc = new XmlDocument();
                XmlElement rootElem = doc.CreateElement("base");
                doc.AppendChild(rootElem);
                while (dictEnumerator.MoveNext())
                {
                    XmlElement hashElem = doc.CreateElement("hashmapentry");
                    hashElem.SetAttribute("key", dictEnumerator.Key.ToString());
                    hashElem.SetAttribute("value", dictEnumerator.Value.ToString());
                    rootElem.AppendChild(hashElem);
                }
                // Returning the root's InnerXml drops the base wrapper, so the string is a run of
                // sibling elements that SetValue with setInnerXML places under the field's
                // element.
                return rootElem.InnerXml;
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Get hashtable from specially formatted configuration string
        /// </summary>
        /// <param name="configString"></param>
        /// <returns></returns>
        public Hashtable getHashtableFromConfigString(string configString)
        {
            // Reverses getConfigStringFromHashtable by parsing the string as the children of a
            // temporary base element. Keys and values come back as strings whatever their types
            // were on save. A child that isn't an element makes the cast throw, and that,
            // malformed markup or a repeated key makes the method return null, so loadConfig
            // leaves the field unchanged.
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlElement baseElem = doc.CreateElement("base");
                doc.AppendChild(baseElem);
                baseElem.InnerXml = configString;
                Hashtable ht = new Hashtable();
                XmlNodeList deviceNodeList = baseElem.ChildNodes;
                for (int x = 0; x < deviceNodeList.Count; x++)
                {
                    XmlElement xe = (XmlElement)deviceNodeList[x];
                    // Elements with any other name are skipped.
                    if (xe.Name == "hashmapentry")
                    {
                        ht.Add(xe.GetAttribute("key"), xe.GetAttribute("value"));
                    }
                }
                return ht;
            }
            catch (Exception)
            {
                return null;
            }
        }

	}
}
