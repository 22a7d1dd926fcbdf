/*
 * Keeps the add-in's user settings in one XML file under roaming AppData, cached as an XmlDocument
 * with a Settings root holding applicationSettings and userSettings elements. The first read of
 * _rootDocument loads the file; when the file is missing or has no Settings root, it builds a
 * blank document, seeds it from the user-scoped Properties.Settings entries through Initialize and
 * saves it. GetValue and both SetValue overloads find setting elements by their name attribute
 * under userSettings, escaping values on write and unescaping on read. Writes change only the
 * cache until Save; ClearUserSettings drops the cache and deletes the file.
 */
using System;
using System.IO;
using System.Xml;
namespace MinoZo
{
    internal static partial class MinoZoSettingsProvider
    {
        /// <summary>
        /// Each setting is a setting element with name and type attributes and the value as its
        /// text, placed under the userSettings child of this root.
        /// </summary>
        private const string _rootNodeName = "Settings";
        private const string _userSettingsNodeName = "userSettings";
        private const string _applicationSettingsNodeName = "applicationSettings";
        private const string _className = "MinoZoSettingsProvider";
        
        /// <summary>
        /// Reading _rootDocument here forces the lazy load, or the build and save of a fresh file,
        /// so after this call the document is in memory.
        /// </summary>
        internal static bool InitializeUserSettings()
        {
            bool isSuccess = true;
            try
            {
                if (_rootDocument == null
                    ) 
                    isSuccess = false;
                return isSuccess;
            }
            catch (Exception)
            {
                // Rethrows unchanged, so an exception that escapes the _rootDocument getter
                // reaches the caller.
                throw;
            }
        }

        /// <summary>
        /// Writes the field directly, not _rootDocument, so after ClearUserSettings and before any
        /// read the field is null and this throws NullReferenceException.
        /// </summary>
        internal static void Save()
        {
            _xmlDocument.Save(_filePath);
        }

        /// <summary>
        /// Clearing first is what makes the following InitializeUserSettings rebuild the file from
        /// Properties.Settings instead of returning the cached document.
        /// </summary>
        internal static bool ResetUserSettings()
        {
            bool isSuccess = true;
            ClearUserSettings();
            // The rebuilt values come from the current Properties.Settings values, falling back to
            // defaults only where those are empty.
            isSuccess = InitializeUserSettings();

            return isSuccess;
        }

        /// <summary>
        /// Drops the cached document and deletes the file, whether or not a document was loaded
        /// yet. Failures are logged and not thrown, so a caller cannot tell whether the delete
        /// worked.
        /// </summary>
        internal static void ClearUserSettings()
        {
            try
            {
                // With the field null, the next access to _rootDocument reloads from disk; if the
                // delete below succeeds, it builds and saves a fresh file.
                _xmlDocument = null;

                if (File.Exists(_filePath))
                {
                    File.Delete(_filePath);
                }
            }
            catch(Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Called from the _rootDocument getter once a blank document is cached; it copies the
        /// user-scoped Properties.Settings entries into userSettings.
        /// </summary>
        private static void Initialize()
        {
            try
            {
                var properties = MinoZo.Properties.Settings.Default.Properties;
                foreach (System.Configuration.SettingsProperty property in properties)
                {
                    foreach (System.Collections.DictionaryEntry attr in property.Attributes)
                    {
                        try
                        {
                            // Application-scoped entries carry no UserScopedSettingAttribute, so
                            // they are not copied here.
                            if (attr.Value is System.Configuration.UserScopedSettingAttribute)
                            {
                                string propName = property.Name;


                                // PropertyValues gives the value .NET currently holds for the
                                // setting, which can differ from the compiled default.
                                System.Configuration.SettingsPropertyValue settingsPropertyValue = MinoZo.Properties.Settings.Default.PropertyValues[propName];

                                string propValue = "";
                                if (settingsPropertyValue != null && settingsPropertyValue.PropertyValue != null)
                                {
                                    propValue = settingsPropertyValue.PropertyValue.ToString();
                                }

                                string propType = property.PropertyType.Name;

                                // An empty current value falls back to the compiled default; if
                                // that is null and the type name matches the DateTimeAttributeName
                                // resource, MinValue text is used so the DateTime getters can
                                // parse it.
                                if (string.IsNullOrEmpty(propValue))
                                {
                                    if (property.DefaultValue != null)
                                    {
                                        propValue = property.DefaultValue.ToString();
                                    }
                                    //Try and detect common Types and assign non-empty values, e.g. DateTime.MinValue
                                    else if (propType.Equals(MinoZo.Properties.Resources.DateTimeAttributeName,
                                        StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        DateTime mindate = DateTime.MinValue;
                                        propValue = mindate.ToString();
                                    }
                                }

                                // Uses the short type name, such as Boolean, for the type
                                // attribute, whereas GetPropertyType supplies the full name, such
                                // as System.Boolean, for elements created later.
                                SetValue(propName, propValue, propType);
                                // Stops scanning attributes once the property is written, so each
                                // property is written at most once here.
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure for one property is logged and the loops continue, leaving
                            // that key to be filled later by GetValue's default path.
                            Logger.LogException(ex, ex.Message);
                        }
                    
                    
                    }


                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Writes a value with a caller-given type; the type is used only when the element is new,
        /// as an existing element keeps its old type attribute.
        /// </summary>
        private static void SetValue(string propertyName, string propertyValue, string propertyType)
        {
            try
            {
                string xmlvalue = XMLUtilities.XMLEscape(propertyValue);

                XmlNode parentnode = _userSettingsNode;

                // The XPath takes the first setting element whose name attribute equals
                // propertyName exactly, so later duplicates are neither read nor changed.
                System.Xml.XmlNode node = parentnode.SelectSingleNode(string.Format("setting[@name='{0}']", propertyName));
                if (node != null)
                {
                    // If this node already exists, just update it
                    node.InnerText = xmlvalue;
                }
                else
                {
                    // Otherwise we need to create a new node
                    node = _rootDocument.CreateElement("setting");

                    System.Xml.XmlAttribute newNameAtt = _rootDocument.CreateAttribute("name");
                    newNameAtt.Value = propertyName;
                    node.Attributes.Append(newNameAtt);

                    System.Xml.XmlAttribute typeAtt = _rootDocument.CreateAttribute("type");
                    typeAtt.Value = propertyType;
                    node.Attributes.Append(typeAtt);

                    node.InnerText = xmlvalue;
                    parentnode.AppendChild(node);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the caller cannot tell whether the value was
                // stored.
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Same as the three-argument overload except that a new element's type comes from
        /// GetPropertyType; every property setter in the class uses this overload.
        /// </summary>
        private static void SetValue(string propertyName, string propertyValue)
        {
            try
            {
                string xmlvalue = XMLUtilities.XMLEscape(propertyValue);

                XmlNode parentnode = _userSettingsNode;

                System.Xml.XmlNode node = parentnode.SelectSingleNode(string.Format("setting[@name='{0}']", propertyName));
                if (node != null)
                {
                    // If this node already exists, just update it
                    node.InnerText = xmlvalue;
                }
                else
                {
                    // Otherwise we need to create a new node
                    node = _rootDocument.CreateElement("setting");

                    System.Xml.XmlAttribute newNameAtt = _rootDocument.CreateAttribute("name");
                    newNameAtt.Value = propertyName;
                    node.Attributes.Append(newNameAtt);

                    System.Xml.XmlAttribute typeAtt = _rootDocument.CreateAttribute("type");
                    // A key unknown to Properties.Settings gets an empty type attribute rather
                    // than an error.
                    typeAtt.Value = GetPropertyType(propertyName);
                    node.Attributes.Append(typeAtt);

                    node.InnerText = xmlvalue;
                    parentnode.AppendChild(node);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            
        }

        /// <summary>
        /// Returns the unescaped text of the named setting; when the element is missing it stores
        /// the Properties.Settings default with its type first, so the key exists from then on.
        /// </summary>
        private static string GetValue(string propertyName)
        {
            string value = "";
            try
            {

                XmlNode parentnode = _userSettingsNode;

                System.Xml.XmlNode node = parentnode.SelectSingleNode(string.Format("setting[@name='{0}']", propertyName));
                if (node == null)
                {
                    // The inserted default stays in memory and reaches disk only when Save runs.
                    value = GetDefaultValue(propertyName);
                    string propType = GetPropertyType(propertyName);
                    SetValue(propertyName, value, propType);

                }
                else
                {
                    value = node.InnerText;
                }
            }
            catch (Exception ex)
            {
                // On any failure the error is logged, and the initial empty value is unescaped and
                // returned for the typed getters to convert.
                Logger.LogException(ex, ex.Message);
            }
            return XMLUtilities.XMLUnescape(value) ;
        }
        /// <summary>
        /// Reports whether the property has a SettingsManageabilityAttribute among its attributes;
        /// an exception while scanning is logged and gives false.
        /// </summary>
        private static bool IsGlobal(System.Configuration.SettingsProperty property)
        {
            bool isGlobal = false;
            try
            {
                foreach (System.Collections.DictionaryEntry attr in property.Attributes)
                {
                    if (attr.Value is System.Configuration.SettingsManageabilityAttribute)
                    {
                        isGlobal = true;
                        break;
                    }
                }
                return isGlobal;

            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return isGlobal;
        }


        /// <summary>
        /// Returns the named child of the Settings root, creating and appending an empty one when
        /// absent; the new child is not written until Save.
        /// </summary>
        private static XmlNode GetSettingsNode(string name)
        {
            // This lookup sits outside the try, so a failure here reaches the caller; GetValue and
            // SetValue catch it in their own handlers.
            XmlNode node = _rootNode.SelectSingleNode(name);

            try
            {
                if (node == null)
                {
                    node = _rootDocument.CreateElement(name);

                    _rootNode.AppendChild(node);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }

            return node;
        }
        /// <summary>
        /// Builds an XML declaration, a Settings root and the two empty section elements, and makes
        /// the result the cached document.
        /// </summary>
        private static XmlDocument GetBlankXmlDocument()
        {
            XmlDocument document = new XmlDocument();
            try
            {
                document.AppendChild(document.CreateXmlDeclaration("1.0", "utf-8", string.Empty));
                document.AppendChild(document.CreateElement(_rootNodeName));

                // Must be cached before the _rootNode read below, because _rootNode goes through
                // _rootDocument and would otherwise select from the previous document and find no
                // Settings root.
                _xmlDocument = document;

                try
                {
                    XmlNode rootnode = _rootNode;
                    if (rootnode != null)
                    {
                        rootnode.AppendChild(document.CreateElement(_applicationSettingsNodeName));
                        rootnode.AppendChild(document.CreateElement(_userSettingsNodeName));
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }

            return document;
        }

        /// <summary>
        /// Cache behind _rootDocument; null means the next access loads or rebuilds the file.
        /// </summary>
        private static XmlDocument _xmlDocument = null;
        /// <summary>
        /// Loads the file once and caches it; if the result has no Settings root, because the file
        /// is missing, unreadable or shaped otherwise, a blank document seeded by Initialize
        /// replaces it and is saved over the file.
        /// </summary>
        private static XmlDocument _rootDocument
        {
            get
            {
                if (_xmlDocument == null)
                {
                    try
                    {
                        _xmlDocument = new XmlDocument();
                        // A null XmlResolver stops the load from fetching external DTDs or
                        // entities.
                        _xmlDocument.XmlResolver = null;

                        if (File.Exists(_filePath))
                        {
                            _xmlDocument.Load(_filePath);
                        }

                    }
                    catch (Exception ex)
                    {
                        // A load failure is only logged; the root check below then decides whether
                        // to rebuild.
                        Logger.LogException(ex, ex.Message);

                    }

                    //Only fresh-up the document if there is a serious wack-job
                    if (_xmlDocument.SelectSingleNode(_rootNodeName) == null)
                    {
                        // GetBlankXmlDocument has already cached the new document, so Initialize's
                        // SetValue calls reach it through _rootDocument without re-entering this
                        // branch, and Save then writes the seeded result.
                        _xmlDocument = GetBlankXmlDocument();
                        Initialize();
                        Save();
                    }
                }
                return _xmlDocument;
            }
        }

        /// <summary>
        /// Returns the compiled default of the named setting as text, or empty text when the
        /// setting is unknown; a null default throws inside the try and is logged, also giving
        /// empty text.
        /// </summary>
        private static string GetDefaultValue(string propertyName)
        {
            string defaultValue = "";
            try
            {
                var properties = MinoZo.Properties.Settings.Default.Properties;
                System.Configuration.SettingsProperty property = properties[propertyName];

                if (property != null)
                {
                    defaultValue = property.DefaultValue.ToString();
                }
            }
            catch(Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }

            return defaultValue;
        }
        /// <summary>
        /// Returns the full type name from Properties.Settings, such as System.Int32, or empty text
        /// for an unknown key.
        /// </summary>
        private static string GetPropertyType(string propertyName)
        {
            string propertyType = "";
            try
            {
                var properties = MinoZo.Properties.Settings.Default.Properties;

                System.Configuration.SettingsProperty property = properties[propertyName];
                if (property != null)
                {
                    propertyType = property.PropertyType.ToString();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }

            return propertyType;
        }

        /// <summary>
        /// Looked up again on every access, creating the userSettings element if it is missing.
        /// </summary>
        private static XmlNode _userSettingsNode
        {
            get
            {
                //Get User Settings
                System.Xml.XmlNode userSettingsNode = null;
                userSettingsNode = GetSettingsNode(_userSettingsNodeName);
                return userSettingsNode;
            }
        }

        /// <summary>
        /// Returns the applicationSettings element, created on demand in the same way as
        /// userSettings.
        /// </summary>
        private static XmlNode _applicationSettingsNode
        {
            get
            {
                //Get Application Settings
                System.Xml.XmlNode node = null;
                node = GetSettingsNode(_applicationSettingsNodeName);
                return node;
            }
        }



        /// <summary>
        /// Each access goes through _rootDocument, so reading the root can trigger the lazy load or
        /// rebuild.
        /// </summary>
        private static XmlNode _rootNode
        {
            get
            {
                return _rootDocument.SelectSingleNode(_rootNodeName);
            }
        }

        /// <summary>
        /// Path: roaming AppData, then a folder named by the MinoZo resource, then one named by
        /// AddinName, then the file AddinName.settings. The folders are created on demand. If
        /// creation fails, the path is "", which makes File.Exists false and makes Save throw.
        /// </summary>
        private static string _filePath
        {
            get
            {
                string filePath = "";
                try
                {
                    string datafolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), MinoZo.Properties.Resources.MinoZo) ;

                    datafolder = Path.Combine(datafolder, MinoZo.Properties.Resources.AddinName);
                    // CreateDirectory also creates the missing parent folder, and the Exists check
                    // after it leaves the path empty if the folder still does not exist.
                    if (!Directory.Exists(datafolder))
                    {
                        Directory.CreateDirectory(datafolder);
                    }

                    if (Directory.Exists(datafolder))
                    {
                        filePath = Path.Combine(datafolder,
                            string.Format("{0}.settings", MinoZo.Properties.Resources.AddinName));

                    }
                }
                catch(Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                }
                return filePath;
                    
            }
        }
        /// <summary>
        /// Builds a text report: a title line from the PropertySettingsTitle resource, then one
        /// line per userSettings child formatted with PropertySettingValueLine from its name and
        /// stored text.
        /// </summary>
        internal static string PropertyValues
        { get
            {
                // Taken outside the try, so a failure to reach the document is not caught here.
                XmlNodeList nodes = _userSettingsNode.ChildNodes;

                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                string returnvalue = "";

                try
                {

                    //Enumerate setting property values
                    sb.AppendLine(MinoZo.Properties.Resources.PropertySettingsTitle);
                    foreach (XmlNode node in nodes)
                    {
                        string name = "";
                        try
                        {
                            // A child without a name attribute, or one that is not an element,
                            // throws here; the error is logged and its line is written with an
                            // empty name.
                            name = node.Attributes.GetNamedItem("name").Value;
                        }
                        catch (Exception ex)
                        {
                            name = "";
                            Logger.LogException(ex, ex.Message);
                        }
                        // Inner text is listed as stored, without the XMLUnescape that GetValue
                        // applies.
                        sb.AppendFormat(MinoZo.Properties.Resources.PropertySettingValueLine, name, node.InnerText);
                        sb.AppendLine();

                    }
                }

                catch (Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                }
                returnvalue = sb.ToString();
                return returnvalue;
            }
        }
    }
}
