using System;
using System.Xml;
using System.IO;
using System.Windows.Forms;


namespace WispBuilder
{
	/// <summary>
	/// Serializable workspace item for one language's help file, which can carry one embedded MHTML
	/// document.
	/// </summary>
	[Serializable]
	public class FileHelp : SubFiles
	{
		/// <summary>
		/// this is the full pathname (not the relative pathname under Publish) name of the MHTML file as last set
		/// by the PanelHelp dialog
		/// </summary>
		public String fileNameOfMHTML = "";

		public FileHelp()
		{

		}

		public override String Validate()
		{
			// Checked against the same Help namespace that Publish writes as the root.
			return DoValidation("http://www.microsoft.com/provisioning/Help", Workspace.PathToSchemas + @"\" + SR.SchemaPathHelp);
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
				return SR.ErrorTabLanguage + SR.ErrorXmlFileNameBlank(SR.FriendlyHelp);

			// The version is bumped before writing, so a failed write still advances it.
			IncrementVersionIfNeeded();
			String fileErrors = "";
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
					xmlDoc.WriteStartElement("Help", "http://www.microsoft.com/provisioning/Help");

					// With no MHTML file chosen, the output is just an empty Help root element.
					if(fileNameOfMHTML.Length > 0)
					{
						xmlDoc.WriteStartElement("MHTML");
						String encodedFile = "";
						// The source file is read and encoded here. A missing or unreadable file
						// surfaces as a publish error, and the element is still closed.
						fileErrors = Tools.EncodeXmlFile(fileNameOfMHTML, out encodedFile);
						xmlDoc.WriteString(encodedFile);
						xmlDoc.WriteEndElement();
					}
					xmlDoc.WriteEndElement();
					xmlDoc.WriteEndDocument();
					xmlDoc.Close();
				}
			}
			catch(System.Exception ex)
			{
				fileErrors = ex.Message + "\n";
			}
			if (fileErrors != "")
				return SR.ErrorTabLanguage + SR.ErrorXmlFile(SR.FriendlyHelp) + SR.ErrorTabLanguage + SR.ErrorTabFile + fileErrors;
			return "";
		}
	}
}
