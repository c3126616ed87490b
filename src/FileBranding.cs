/*
 * Writes one language's branding settings to an XML file and checks it against the branding
 * schema. Validate passes the namespace and schema path to the shared DoValidation in SubFiles,
 * which calls this Publish to write a temporary file. Publish writes each field that has a value
 * and gathers a message for each required field that is empty. It returns all messages as one
 * string, where an empty string means success.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace WispBuilder
{
	[Serializable]
	public class FileBranding: SubFiles
	{
		// fileNameForImage[Logo|Header] is the name of the image file as it should be 
		// referenced inside the xml file
		public string fileNameForImageLogo = "";
		public string fileNameForImageHeader = "";
        public string friendlyName = "";
		public string serviceDescription = "";
		public string postConnectedAction = "";

		public FileBranding()
		{
		}

		public override string Validate()
		{
			return DoValidation("http://www.microsoft.com/provisioning/Branding", Workspace.PathToSchemas + @"\" + SR.SchemaPathBranding);
		}

		public override string Publish()
		{
			string fileErrors = "";

			//If same as english, then dont bother to publish
			if (sameAsEnglish)
			{
				return "";
			}

			if (FileName.Length <= 0)
			{
				return SR.ErrorTabLanguage + SR.ErrorXmlFileNameBlank(SR.FriendlyBranding);
			}

			string errorMsg = "";
			string encodedB64Data;

			// This comes after the early returns, so a file that is marked same as English or has
			// no name keeps its version and Modified flag. FileMaster.PublishSubfile makes the
			// same call, so whichever of the two runs first is the one that raises the version.
			IncrementVersionIfNeeded();
			try
			{
				// If target folder doesn't exist, create folder
				string dirName = Path.GetDirectoryName(FullFileName);
				if (!Directory.Exists(dirName))
				{
					Directory.CreateDirectory(dirName);
				}

				XmlTextWriter xmlDoc;
				using (xmlDoc = new XmlTextWriter(FullFileName, Workspace.xmlEncoding))
				{
					xmlDoc.Formatting = Formatting.Indented;
					xmlDoc.WriteStartDocument();
					xmlDoc.WriteStartElement("Branding", "http://www.microsoft.com/provisioning/Branding");

					// A missing required field adds a message, but the file is still written with
					// that element left out.
					if (friendlyName.Length > 0)
					{
						xmlDoc.WriteElementString("FriendlyName", friendlyName);
					}
					else
					{
						fileErrors += SR.ErrorTabLanguage + SR.ErrorTabFile + SR.ErrorRequiredFieldMissing(SR.BrandingFriendlyName);
					}

					if (postConnectedAction.Length > 0) 
						xmlDoc.WriteElementString("PostConnectedAction", postConnectedAction);

					if (serviceDescription.Length > 0)
					{
						xmlDoc.WriteElementString("ServiceDescription", serviceDescription);
					}
					else
					{
						fileErrors += SR.ErrorTabLanguage + SR.ErrorTabFile + SR.ErrorRequiredFieldMissing(SR.BrandingServiceDescription);
					}

					if (fileNameForImageLogo.Length > 0)
					{
						xmlDoc.WriteStartElement("Logo");
						// Tools.EncodeXmlFile is given the image file name. The text it returns
						// through out becomes the element's content, and its return value is added
						// to the messages.
						fileErrors += Tools.EncodeXmlFile(fileNameForImageLogo, out encodedB64Data);
						xmlDoc.WriteString(encodedB64Data);
						xmlDoc.WriteEndElement();
					}
					else 
					{
						fileErrors += SR.ErrorTabLanguage + SR.ErrorTabFile + SR.ErrorRequiredFieldMissing(SR.LogoImage);
					}
					if (fileNameForImageHeader.Length > 0)
					{
						xmlDoc.WriteStartElement("Header");
						fileErrors += Tools.EncodeXmlFile(fileNameForImageHeader, out encodedB64Data);
						xmlDoc.WriteString(encodedB64Data);
						xmlDoc.WriteEndElement();
					}
					else 
					{
						fileErrors += SR.ErrorTabLanguage + SR.ErrorTabFile + SR.ErrorRequiredFieldMissing(SR.WizardImage);
					}

					xmlDoc.WriteEndElement();
					xmlDoc.WriteEndDocument();
					xmlDoc.Close();
				}
			}
			catch (Exception e)
			{
				// The messages gathered before the exception are kept and returned after the write
				// error.
				errorMsg = SR.ErrorTabLanguage + SR.ErrorXmlFile(SR.FriendlyBranding) + SR.ErrorTabLanguage + SR.ErrorTabFile;
				errorMsg += e.Message + "\n";
				return errorMsg + fileErrors;
			}
			if (fileErrors != "")
			{
				fileErrors = SR.ErrorTabLanguage + SR.ErrorXmlFile(SR.FriendlyBranding) + fileErrors;
			}

			return fileErrors;
		}
	}
}
