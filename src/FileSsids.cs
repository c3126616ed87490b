/*
 * Writes one language's list of SSID entries to an XML file and validates it against the SSID
 * schema. Publish follows the same steps as the branding subfile: skip when marked same as
 * English, require a file name, run the version step, then write a root element with one ssid
 * element per list item. Each Ssid writes its own element, leaves out empty fields and returns any
 * error text, which Publish joins together.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ComponentModel;

namespace WispBuilder
{
	[Serializable]
	public class FileSsids: SubFiles
	{
		/// <summary>
		/// Serialized as an ssids element holding ssid items; the constructor creates the list
		/// empty.
		/// </summary>
		[XmlArrayItemAttribute("ssid", typeof(Ssid)), XmlArray("ssids")]
		public ArrayList ssids;
		public class Ssid
		{
			public string name = "";
			public string priority = "";
			public string connection = "";
			public string authentication = "";
			public string encryption = "";
			public string keyIndex = "";
			public string ieee8021x = "";
			public string non8021xUrl = "";

			public Ssid()
			{
			}
			public Ssid(string name, string priority, string connection,
			            string authentication, string encryption, string keyIndex,
			            string ieee8021x, string non8021xUrl)
			{
				this.name = name;
				this.priority = priority;
				this.connection = connection;
				this.authentication = authentication;
				this.encryption = encryption;
				this.keyIndex = keyIndex;
				this.ieee8021x = ieee8021x;
				this.non8021xUrl = non8021xUrl;
			}

			public string Publish(XmlTextWriter xmlDoc)
			{
				string errorMsg = "";
				int priorityAsInt = 0;

				xmlDoc.WriteStartElement("ssid");
				xmlDoc.WriteAttributeString("Name", name);
				if (priority.Length > 0)
				{
					try
					{
						// Example: "3" writes Priority 3. "abc" fails conversion, adds an error
						// and writes no Priority. "0" or a negative value is left out with no
						// error.
						priorityAsInt = (int)TypeDescriptor.GetConverter(priorityAsInt).ConvertFrom(priority);
					}
					catch
					{
						errorMsg += SR.ErrorTabLanguage + SR.ErrorSsidPriority(name);
					}
					if (priorityAsInt > 0)
					{
						xmlDoc.WriteElementString("Priority", priorityAsInt.ToString());
					}
				}
				// The remaining fields are each written only when nonempty, in a fixed order after
				// Priority.
				if (connection.Length > 0)
				{
					xmlDoc.WriteElementString("Connection", connection);
				}
				if (authentication.Length > 0)
				{
					xmlDoc.WriteElementString("Authentication", authentication);
				}
				if (encryption.Length > 0)
				{
					xmlDoc.WriteElementString("Encryption", encryption);
				}
				if (keyIndex.Length > 0)
				{
					xmlDoc.WriteElementString("KeyIndex", keyIndex);
				}
				if (ieee8021x.Length > 0)
				{
					xmlDoc.WriteElementString("IEEE802.1X", ieee8021x);
				}
				if (non8021xUrl.Length > 0)
				{
					xmlDoc.WriteElementString("Non802.1XURL", non8021xUrl);
				}
				xmlDoc.WriteEndElement();

				return errorMsg;
			}
		}

		public FileSsids()
		{
			ssids = new ArrayList();
		}

		public override string  Validate()
		{
			return DoValidation("http://www.microsoft.com/provisioning/SSID", Workspace.PathToSchemas + @"\" + SR.SchemaPathSsid);
		}
        
		public override string Publish()
		{
			//If same as english, then dont bother to publish
			if (sameAsEnglish)
			{
				return "";
			}

			if (FileName.Length <= 0)
			{
				return SR.ErrorTabLanguage + SR.ErrorXmlFileNameBlank(SR.FriendlySsids);
			}

			string errorMsg = "";
			string dirName;
			XmlTextWriter xmlDoc;

			// This comes after the early returns, so a same-as-English or unnamed file is never
			// versioned.
			IncrementVersionIfNeeded();
			try
			{
				// If target folder doesn't exist, create folder
				dirName = Path.GetDirectoryName(FullFileName);
				if (!Directory.Exists(dirName))
				{
					Directory.CreateDirectory(dirName);
				}

				using (xmlDoc = new XmlTextWriter(FullFileName, Workspace.xmlEncoding))
				{
					xmlDoc.Formatting = Formatting.Indented;
					xmlDoc.WriteStartDocument();
					xmlDoc.WriteStartElement("SSIDs", "http://www.microsoft.com/provisioning/SSID");

					foreach (Ssid ssid in ssids)
					{
						// Priority errors do not stop the write; the file is completed and all
						// messages are returned together.
						errorMsg += ssid.Publish(xmlDoc);
					}

					xmlDoc.WriteEndElement();
					xmlDoc.WriteEndDocument();
					xmlDoc.Close();
				}
			}
			catch (Exception e)
			{
				// On an exception, the messages gathered from earlier entries are replaced by the
				// file error.
				errorMsg = SR.ErrorTabLanguage + SR.ErrorXmlFile(SR.FriendlySsids) + SR.ErrorTabLanguage + SR.ErrorTabFile;
				errorMsg += e.Message + "\n";
				return errorMsg;

			}

			return errorMsg;
		}
	}
}
