/*
 * Builds an XML rules document in memory and writes it to a file. The constructor starts from a
 * blank document rather than reading FileName. That document holds an XML declaration, a root
 * element named RootNodeName and one container named ChildNodeName, and Result records whether
 * building it succeeded. The AddNodes overloads then append one element named nodeName per rule
 * under that container. RemoveNode deletes a matching rule element from the root's first child,
 * and Save writes the whole document out. The later methods all rely on the document construction
 * created, so Result false means they have nothing to work on.
 */
using MinoZo.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace MinoZo
{
    internal class RulesFileProvider
    {
        #region internal properties
        internal bool Result { get { return _result; } }
        internal string FileName { get { return _fileName; } }
        internal string ChildNodename { get { return _childNodeName; } }
        internal string RootNodeName { get { return _rootNodeName; } }
        #endregion
        #region Private fields
        private string _rootNodeName = "";
        private string _childNodeName = "";
        /// <summary>
        /// Element name for each rule, also the first step of RemoveNode's XPath; it has no
        /// accessor.
        /// </summary>
        private string _nodeName = "";
        private string _fileName = "";
        /// <summary>
        /// Created by GetRootDocument during construction and shared by all later methods.
        /// </summary>
        XmlDocument _xmlDocument = null;
        /// <summary>
        /// Container that rules are appended to; set by GetRootNode and null until it succeeds.
        /// </summary>
        XmlNode ChildNode = null;
        private bool _result = true;
        #endregion

        #region constructor
        /// <summary>
        /// Stores the four names before building the document, because the builders read them from
        /// the fields. Any exception leaves Result false instead of escaping the constructor.
        /// </summary>
        internal RulesFileProvider(string RootNodeName, string ChildNodeName, string nodeName, string FileName)
        {
            try
            {
                _rootNodeName = RootNodeName;
                _childNodeName = ChildNodeName;
                _nodeName = nodeName;
                _fileName = FileName;

                _result = GetRootDocument();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                _result = false;
            }
        }
        #endregion

        #region private methods

        #region document node creation
        /// <summary>
        /// Returns a document holding only the declaration and an empty root element, or null if
        /// creating either throws, for instance on a name that is not a valid XML name.
        /// </summary>
        private XmlDocument GetBlankXmlDocument()
        {
            XmlDocument returnDocument = new XmlDocument();
            try
            {
                // The declaration is appended before the root element, and an empty standalone
                // value leaves that attribute out of the declaration.
                returnDocument.AppendChild(returnDocument.CreateXmlDeclaration("1.0", "utf-8", string.Empty));
                returnDocument.AppendChild(returnDocument.CreateElement(_rootNodeName));
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                returnDocument = null;
            }
            return returnDocument;
        }
        /// <summary>
        /// Reads the root element without appending anything and returns its first container.
        /// </summary>
        private XmlNode GetFirstChildNode()
        {
            XmlNode node = null;
            try
            {
                // A bare name as XPath selects the document's child element of that name. If it is
                // missing, root is null, reading FirstChild throws and the catch returns null.
                // After construction, FirstChild is the container GetRootNode appended.
                XmlNode root = _xmlDocument.SelectSingleNode(_rootNodeName);
                node = root.FirstChild;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                node = null;
            }
            return node;
        }
        /// <summary>
        /// Despite its name, appends a new container element under the root on every call, stores
        /// it in ChildNode and returns it. It returns null if the root is not found or creation
        /// throws.
        /// </summary>
        private XmlNode GetRootNode()
        {

            XmlNode nodeRoot = null;
            XmlNode foundNode = null;
            try
            {

                nodeRoot = _xmlDocument.SelectSingleNode(_rootNodeName);
                if (nodeRoot != null)
                {
                    foundNode = nodeRoot.AppendChild(_xmlDocument.CreateElement(_childNodeName));
                    ChildNode = foundNode;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                ChildNode = null;
                foundNode = null;
            }
            return foundNode;
        }
        /// <summary>
        /// Builds the document only while _xmlDocument is null, which is the case when the
        /// constructor calls it; otherwise it returns true without changing anything. True means
        /// both the blank document and its container were created.
        /// </summary>
        private bool GetRootDocument()
        {
            bool bresult = true;
            if (_xmlDocument == null)
            {
                try
                {

                    _xmlDocument = GetBlankXmlDocument();
                    if (_xmlDocument == null)
                    {
                        bresult = false;
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                    bresult = false;
                }
                if (_xmlDocument != null)
                {

                    XmlNode foundNode = GetRootNode();
                    if (foundNode == null)
                    {
                        bresult = false;
                    }
                    else
                    {
                        bresult = true;
                    }

                }
                else
                {
                    bresult = false;
                }
            }
            return bresult;
        }

        #endregion

        #endregion

        #region public methods

        #region add/modify
        /// <summary>
        /// Appends one rule element with only an email attribute per rule. An empty list appends
        /// nothing and returns true. An exception partway leaves the rules already appended in
        /// place and returns false.
        /// </summary>
        internal bool AddNodes(List<SafeSenderRule> rulesList)
        {
            bool bresult = true;
            try
            {
                if (ChildNode == null)
                {
                    // GetRootNode sets the ChildNode field, which the next check reads.
                    GetRootNode();
                }
                if (ChildNode != null)//add the file lines
                {
                    foreach (SafeSenderRule rule in rulesList)
                    {
                        XmlNode emailNode = _xmlDocument.CreateElement(_nodeName);
                        //add the emailattribute
                        XmlAttribute attrEmail = _xmlDocument.CreateAttribute(MinoZo.Properties.Resources.EmailAttributeName);
                        // RemoveNode escapes its search value the same way, so stored and searched
                        // values compare in escaped form.
                        attrEmail.Value = XMLUtilities.XMLEscape(rule.Email);
                        emailNode.Attributes.Append(attrEmail);
                        ChildNode.AppendChild(emailNode);
                    }
                }
                else
                    bresult = false;


            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                bresult = false;
            }

            return bresult;
        }

        /// <summary>
        /// Same flow as the safe-sender overload, adding domain and action attributes to each
        /// element.
        /// </summary>
        internal bool AddNodes(List<SendByLanmeLioRule> rulesList)
        {
            bool bresult = true;
            try
            {
                if (ChildNode == null)
                {
                    GetRootNode();
                }
                if (ChildNode != null)//add the domain lines
                {
                    foreach (SendByLanmeLioRule rule in rulesList)
                    {
                        XmlNode emailNode = _xmlDocument.CreateElement(_nodeName);
                        //add the emailattribute
                        XmlAttribute attrEmail = _xmlDocument.CreateAttribute(MinoZo.Properties.Resources.EmailAttributeName);
                        attrEmail.Value = XMLUtilities.XMLEscape(rule.Email);
                        emailNode.Attributes.Append(attrEmail);
                        //add the domainattribute
                        XmlAttribute attrDomain = _xmlDocument.CreateAttribute(MinoZo.Properties.Resources.DomainAttributename);
                        attrDomain.Value = XMLUtilities.XMLEscape(rule.Domain);
                        emailNode.Attributes.Append(attrDomain);
                        //add  the actionattribute
                        XmlAttribute attrAction = _xmlDocument.CreateAttribute(MinoZo.Properties.Resources.ActionAttributeName);
                        string actionText = "";
                        // Maps each of the five actions to its resource text. Any other value
                        // leaves actionText empty, so the action attribute is written with an
                        // empty value.
                        switch (rule.Action)
                        {
                            case RuleAction.Track:
                                actionText = MinoZo.Properties.Resources.TrackAttributeName;
                                break;
                            case RuleAction.EncryptMessage:
                                actionText = MinoZo.Properties.Resources.EncryptMessageLevelAttributeName;
                                break;
                            case RuleAction.EncryptTransmission:
                                actionText = MinoZo.Properties.Resources.EncryptTransmissionAttributeName;
                                break;
                            case RuleAction.ESign:
                                actionText = MinoZo.Properties.Resources.ESignAttributeName;
                                break;
                            case RuleAction.SideNote:
                                actionText = MinoZo.Properties.Resources.SideNoteAttributeName;
                                break;
                        }
                        attrAction.Value = XMLUtilities.XMLEscape(actionText);
                        emailNode.Attributes.Append(attrAction);
                        ChildNode.AppendChild(emailNode);
                    }
                }
                else
                    bresult = false;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                bresult = false;
            }
            return bresult;
        }

        /// <summary>
        /// Writes email and domain attributes per rule, with no action attribute; otherwise it
        /// works as the other overloads.
        /// </summary>
        internal bool AddNodes(List<RightRecipientRule> rulesList)
        {
            bool bresult = true;
            try
            {
                if (ChildNode == null)
                {
                    GetRootNode();
                }
                if (ChildNode != null)//add the domain lines
                {
                    foreach (RightRecipientRule rule in rulesList)
                    {
                        XmlNode emailNode = _xmlDocument.CreateElement(_nodeName);
                        //add the emailattribute
                        XmlAttribute attrEmail = _xmlDocument.CreateAttribute(MinoZo.Properties.Resources.EmailAttributeName);
                        attrEmail.Value = XMLUtilities.XMLEscape(rule.Email);
                        emailNode.Attributes.Append(attrEmail);
                        //add the domainattribute
                        XmlAttribute attrDomain = _xmlDocument.CreateAttribute(MinoZo.Properties.Resources.DomainAttributename);
                        attrDomain.Value = XMLUtilities.XMLEscape(rule.Domain);
                        emailNode.Attributes.Append(attrDomain);
                        ChildNode.AppendChild(emailNode);
                    }
                }
                else
                    bresult = false;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                bresult = false;
            }
            return bresult;
        }
        #endregion

        #region remove
        internal bool RemoveNode(string attributeName, string attributeValue)
        {
            bool bResult = true;
            string escapedValue = XMLUtilities.XMLEscape(attributeValue);
            string xPath = string.Format("{0}[@{1}='{2}']", _nodeName, attributeName, escapedValue);
            try
            {
                XmlNode firstNode = GetFirstChildNode();
                if (firstNode != null)//remove the flagged nodes
                {
                    // The XPath is relative to the first container, so it matches only rule
                    // elements that sit inside it.
                    XmlNode foundNode = firstNode.SelectSingleNode(xPath);
                    if (foundNode != null)
                    {
                        firstNode.RemoveChild(foundNode);
                    }
                    else
                    {
                        bResult = false;
                        Logger.LogInfo(eLogLevel.Info, MinoZo.Properties.Resources.CannotRemoveNode + Environment.NewLine + xPath);
                        // MessageBox.Show is modal, so the calling thread waits here until the
                        // user dismisses the warning.
                        MessageBox.Show(MinoZo.Properties.Resources.CannotRemoveNode, MinoZo.Properties.Resources.LanmeLio, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    bResult = false;
                    Logger.LogInfo(eLogLevel.Info, MinoZo.Properties.Resources.CannotRemoveNode + Environment.NewLine + xPath);
                    MessageBox.Show(MinoZo.Properties.Resources.CannotRemoveNode, MinoZo.Properties.Resources.LanmeLio, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            catch (Exception ex)
            {
                Logger.LogInfo(eLogLevel.Info, MinoZo.Properties.Resources.CannotRemoveNode + Environment.NewLine + xPath);
                Logger.LogException(ex, ex.Message);
                MessageBox.Show(MinoZo.Properties.Resources.CannotRemoveNode, MinoZo.Properties.Resources.LanmeLio, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return bResult;
        }
        #endregion

        #region save
        /// <summary>
        /// Writes the whole in-memory document to FileName, replacing the file's content.
        /// Exceptions are not caught here and reach the caller, including the throw when
        /// construction left _xmlDocument null.
        /// </summary>
        internal void Save()
        {
            _xmlDocument.Save(_fileName);
        }
        #endregion
        #endregion
    }
}
