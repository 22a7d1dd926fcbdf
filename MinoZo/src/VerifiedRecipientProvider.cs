/*
 * Builds an XML list of verified recipients in memory and writes it to disk as base64 text. The
 * constructor creates a document with an XML declaration, a root element and one container element
 * under the root, and Result reports whether that worked. AddNodes appends one element per
 * recipient, with email and age-out attributes, to that container. RemoveNode deletes one element
 * by attribute match, and Save writes the document's OuterXml as base64 to FileName. Nothing here
 * reads the file back, so each instance starts from a blank document.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MinoZo
{
	internal class VerifiedRecipientProvider
	{
    ///Class instance XmlDocument object
    private XmlDocument _xmlDocument;
    ///Class instance XmlNode variable
    private XmlNode ChildNode;

	///Constructor variables
		private string _rootNodeName = "";
		/// <summary>
		/// Names the container element under the root that holds the recipients; _nodeName names
		/// each recipient element inside it.
		/// </summary>
		private string _childNodeName = "";
		private string _nodeName = "";
		private string _fileName = "";
		private bool _result = true;

	///Sets class properties from constructor.
		internal VerifiedRecipientProvider(string RootNodeName, string ChildNodeName, string nodeName, string FileName)
		{
			try
			{
				_rootNodeName = RootNodeName;
				_childNodeName = ChildNodeName;
				_nodeName = nodeName;
				_fileName = FileName;
				_result = GetRootDocument();
			}
			catch (System.Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				_result = false;
			}
		}
    
    ///Class properties.
		internal bool Result
		{
			get{return _result;}
		}
		internal string FileName
		{
			get{return _fileName;}
		}
		internal string ChildNodename
		{
			get{return _childNodeName;}
		}
		internal string RootNodeName
		{
			get{return _rootNodeName;}
		}

    ///Methods 
		///Using a list of VerifiedRecipients, add child nodes to the root nodes document.
		internal bool AddNodes(List<VerifiedRecipient> recipientsList, bool replace)
		{
			bool result = true;
			try
			{
				if(ChildNode == null)
				{
					GetRootNode();
				}

				if (ChildNode != null)
				{
					if (replace)
					{
						// XmlNode.RemoveAll drops the container's attributes as well as its
						// children.
						ChildNode.RemoveAll();
					}
					foreach (VerifiedRecipient recipient in recipientsList)
					{
						XmlNode newChild = _xmlDocument.CreateElement(_nodeName);
						XmlAttribute emailAttr = _xmlDocument.CreateAttribute(MinoZo.Properties.Resources.EmailAttributeName);
						emailAttr.Value = MinoZo.XMLUtilities.XMLEscape(recipient.Email);
						newChild.Attributes.Append(emailAttr);

						XmlAttribute ageAttr = _xmlDocument.CreateAttribute(MinoZo.Properties.Resources.AgeOutAttributeName);
						ageAttr.Value = MinoZo.XMLUtilities.XMLEscape(recipient.Date.ToString());
						newChild.Attributes.Append(ageAttr);
						ChildNode.AppendChild(newChild);
					}
				}
				else
				{
					result = false;
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				result = false;
			}
			return result;
		}
		
    ///Remove a specific child node using an attribute name and value
    internal bool RemoveNode(string attributeName, string attributeValue)
		{
			bool result = true;
			string xmlvalue = XMLUtilities.XMLEscape(attributeValue);
			string query = string.Format("{0}[@{1}='{2}']", _nodeName, attributeName, xmlvalue);
			try
			{
        // The container is the root's first child, which is the element the constructor appended.
        XmlNode firstChild = GetFirstChildNode();
        if (firstChild != null)
				{
          XmlNode selectedNode = firstChild.SelectSingleNode(query);
		      if(selectedNode != null)
			      firstChild.RemoveChild(selectedNode);
		      else
          {
			      result = false;
            Logger.LogInfo(eLogLevel.Info, MinoZo.Properties.Resources.CannotRemoveNode + Environment.NewLine + query);
            MessageBox.Show(MinoZo.Properties.Resources.CannotRemoveNode, MinoZo.Properties.Resources.LanmeLio, MessageBoxButtons.OK , MessageBoxIcon.Warning);
          }
				}
        else
        {
			    result = false;
          Logger.LogInfo(eLogLevel.Info, MinoZo.Properties.Resources.CannotRemoveNode + Environment.NewLine + query);
          MessageBox.Show(MinoZo.Properties.Resources.CannotRemoveNode, MinoZo.Properties.Resources.LanmeLio, MessageBoxButtons.OK , MessageBoxIcon.Warning);
        }
			}
			catch (Exception ex)
			{
        Logger.LogInfo(eLogLevel.Info, MinoZo.Properties.Resources.CannotRemoveNode + Environment.NewLine + query);
        Logger.LogException(ex, ex.Message);
        MessageBox.Show(MinoZo.Properties.Resources.CannotRemoveNode, MinoZo.Properties.Resources.LanmeLio, MessageBoxButtons.OK , MessageBoxIcon.Warning);
			}
			return result;
		}
    
    ///Save class Xmldocument object to a file
		internal bool Save()
		{
			bool result = true;
			try
			{
				string outerXml = _xmlDocument.OuterXml;
				string base64EncodedXml = MinoZo.Utilities.Base64Encode(outerXml);
				if(File.Exists(_fileName))
					File.Delete(_fileName);
				File.WriteAllText(_fileName, base64EncodedXml);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				result = false;
			}
			return result;
		}

    ///Gets new blank XmlDocument object
		private XmlDocument GetBlankXmlDocument()
		{
			XmlDocument returnDoc = new XmlDocument();
			try
			{
				returnDoc.AppendChild(returnDoc.CreateXmlDeclaration("1.0", "utf-8", String.Empty));
				returnDoc.AppendChild(returnDoc.CreateElement(_rootNodeName));
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				returnDoc = null;
			}
			return returnDoc;
		}
    ///Get fileName first child node.
		private XmlNode GetFirstChildNode()
		{
			XmlNode node = null;
			try
			{
				XmlNode root = _xmlDocument.SelectSingleNode(_rootNodeName);
				// The root element is looked up without appending, so FirstChild is the earliest
				// child element.
				node = root.FirstChild;
      }
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				node = null;
			}
			return node;
		}
    ///Append a new child node to the root node
		private XmlNode GetRootNode()
		{
			XmlNode rootNode = null;
			XmlNode returnNode = null;
			try
			{
				///Get root node
				rootNode = _xmlDocument.SelectSingleNode(_rootNodeName);
				if (rootNode != null)
				{
					returnNode = rootNode.AppendChild(_xmlDocument.CreateElement(_childNodeName));
					ChildNode = returnNode;
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				ChildNode = null;
				returnNode = null;
			}
			return returnNode;
		}
    ///Get new RootDocument 
		private bool GetRootDocument()
		{
		  bool result = true;
      if (_xmlDocument == null)
      {
        try
        {
          _xmlDocument = GetBlankXmlDocument();
          if (_xmlDocument == null)
            result = false;
        }
        catch (Exception ex)
        {
          Logger.LogException(ex, ex.Message);
          result = false;
        }
        
        if (_xmlDocument != null)
        {
          XmlNode parentNode = GetRootNode();
          if (parentNode == null)
            result = false;
          else
            result = true;
        }
        else
          result = false;
      }
      return result;
		}
	}
}
