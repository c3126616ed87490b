using System;
using System.Xml;
using System.Xml.Schema;
using System.Collections;
using System.IO;
using System.Windows.Forms;


namespace WispBuilder
{
	/// <summary>
	/// Serializable workspace item producing the PEAP connection settings file, with MS-CHAPv2 as
	/// the inner method.
	/// </summary>
	[Serializable]
	public class FileConnection : SubFiles
	{
		/// <summary>
		/// constructor
		/// </summary>
		public FileConnection()	
		{
			// Start with no trusted roots; an empty list emits no TrustedRootCA elements.
			certs = new ArrayList();
		}

		/// <summary>
		/// list of the certs to trust
		/// </summary>
		[System.Xml.Serialization.XmlArrayItem("TrustedRootCA", typeof(String))]
		[System.Xml.Serialization.XmlArray("TrustedRoots")]
		public ArrayList certs;

		/// <summary>
		/// enable server validation?
		/// </summary>
		public bool enableServerValidation = true;

		/// <summary>
		/// enable list of servers to connect to?
		/// </summary>
		public bool enableServers = true;

		/// <summary>
		/// disable user prompt for validation?
		/// </summary>
		public bool disableUserPromptForServerValidation = false;

		/// <summary>
		/// enable fast reconnect (session resumption)?
		/// </summary>
		public bool fastReconnect = false;

		/// <summary>
		/// name of the servers as comma-delimited list
		/// </summary>
		public String serverNames = "";

		/// <summary>
		/// name of the connection
		/// </summary>
		public String name = "";

		/// <summary>
		/// validate the xml doc against the schema
		/// </summary>
		/// <returns></returns>
		public override String Validate()
		{
			// The root validates against the base EAP schema; the nested namespaces need
			// AddExtraSchemas to be loaded as well.
			return DoValidation("http://www.microsoft.com/provisioning/BaseEapConnectionPropertiesV1", Workspace.PathToSchemas + @"\" + SR.SchemaPathBaseEapConnectionPropertiesV1);
		}

		/// <summary>
		/// add schemas for other items that we need to validate against -- 
		/// assume this routine is not idempotent, but needs to be called only once
		/// </summary>
		/// <param name="cache">the schema cache that is to be added to</param>
		public override void AddExtraSchemas(ref XmlSchemaCollection cache)
		{
			// These three namespaces match the prefixes written by Publish, so every element in
			// the output has a schema to check against.
			cache.Add("http://www.microsoft.com/provisioning/EapConnectionPropertiesV1", Workspace.PathToSchemas + @"\" + SR.SchemaPathEapConnectionPropertiesV1);
			cache.Add("http://www.microsoft.com/provisioning/MsPeapConnectionPropertiesV1", Workspace.PathToSchemas + @"\" + SR.SchemaPathMsPeapConnectionPropertiesV1);
			cache.Add("http://www.microsoft.com/provisioning/MsChapV2ConnectionPropertiesV1", Workspace.PathToSchemas + @"\" + SR.SchemaPathMsChapV2ConnectionPropertiesV1);
		}

		/// <summary>
		/// publish this mobile connect manifest
		/// </summary>
		/// <returns>empty string if no error, else error message</returns>
		public override String Publish()
		{
			if(sameAsEnglish)
				return "";			// this file is not used, don't publish it

			if(FileName.Length <= 0)
				return SR.ErrorTabLanguage + SR.ErrorXmlFileNameBlank(SR.FriendlyConnection);

			// The version is bumped before writing, so a failed write still advances it.
			IncrementVersionIfNeeded();
			try
			{
				// first word out needed directories so can write this
				String path = Path.GetDirectoryName(FullFileName);
				if(!Directory.Exists(path))
					Directory.CreateDirectory(path);

				using(XmlTextWriter xmlDoc = new XmlTextWriter(FullFileName, Workspace.xmlEncoding))
				{
					xmlDoc.Formatting = Formatting.Indented;
					xmlDoc.WriteStartDocument();
					xmlDoc.WriteStartElement("Connections", "http://www.microsoft.com/provisioning/EapConnectionPropertiesV1");
					xmlDoc.WriteStartElement("Connection");
						xmlDoc.WriteStartElement("Name");
						xmlDoc.WriteString(name);
						xmlDoc.WriteEndElement();
						// The outer Eap element carries type 25 and wraps the PEAP settings.
						xmlDoc.WriteStartElement("baseEap", "Eap", "http://www.microsoft.com/provisioning/BaseEapConnectionPropertiesV1");
							xmlDoc.WriteElementString("Type",				"http://www.microsoft.com/provisioning/BaseEapConnectionPropertiesV1",	"25");		// peap
							xmlDoc.WriteStartElement("msPeap", "EapType", "http://www.microsoft.com/provisioning/MsPeapConnectionPropertiesV1");
								// When server validation is off, the whole ServerValidation block,
								// including names and trusted roots, is left out.
								if(enableServerValidation)
								{
									xmlDoc.WriteStartElement("msPeap", "ServerValidation", "http://www.microsoft.com/provisioning/MsPeapConnectionPropertiesV1");
									// Booleans are lowercased because ToString gives "True"/"False"
									// and the schema expects "true"/"false".
									xmlDoc.WriteElementString("DisableUserPromptForServerValidation", 
										"http://www.microsoft.com/provisioning/MsPeapConnectionPropertiesV1",	disableUserPromptForServerValidation.ToString().ToLower());
									if(enableServers)
										xmlDoc.WriteElementString("ServerNames", 
											"http://www.microsoft.com/provisioning/MsPeapConnectionPropertiesV1",	serverNames);
									// Each trusted root becomes its own element, in list order;
									// duplicates are written as given.
									foreach(String s in certs)
										xmlDoc.WriteElementString(				"TrustedRootCA", 
											"http://www.microsoft.com/provisioning/MsPeapConnectionPropertiesV1",	s);
									xmlDoc.WriteEndElement();
								}
								xmlDoc.WriteStartElement("msPeap", "FastReconnect", "http://www.microsoft.com/provisioning/MsPeapConnectionPropertiesV1");
								xmlDoc.WriteString(fastReconnect.ToString().ToLower());
								xmlDoc.WriteEndElement();
								// The value "1" is written here as a literal, unlike the lowercase
								// words used for the other booleans.
								xmlDoc.WriteElementString("InnerEapOptional", "http://www.microsoft.com/provisioning/MsPeapConnectionPropertiesV1", "1");	// true

							// The inner Eap element, type 26, is nested inside the PEAP EapType; the
							// closing calls below must unwind in the reverse order of these opens.
							xmlDoc.WriteStartElement("baseEap", "Eap", "http://www.microsoft.com/provisioning/BaseEapConnectionPropertiesV1");
								xmlDoc.WriteElementString("Type",				"http://www.microsoft.com/provisioning/BaseEapConnectionPropertiesV1",	"26");		// mschapv2
								xmlDoc.WriteElementString("EapType", "http://www.microsoft.com/provisioning/MsChapV2ConnectionPropertiesV1", "");
							xmlDoc.WriteEndElement();

							// Closes, in order: PEAP EapType, outer Eap, Connection and Connections.
							xmlDoc.WriteEndElement();
						xmlDoc.WriteEndElement();
					xmlDoc.WriteEndElement();
					xmlDoc.WriteEndElement();
					xmlDoc.WriteEndDocument();
					xmlDoc.Close();
				}
			}
			catch(System.Exception ex)
			{
				String errorMessage = SR.ErrorTabLanguage + SR.ErrorXmlFile(SR.FriendlyConnection) + SR.ErrorTabLanguage + SR.ErrorTabFile;
				errorMessage += ex.Message + "\n";
				return errorMessage;
			}
			return "";
		}
	}
}
