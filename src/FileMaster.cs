/*
 * Holds the building blocks shared by the published XML files: small field types that each write
 * one element, the SubFiles base class, and the master file that links every language's subfiles.
 * Each field's Publish writes its element into a writer the caller has opened and returns an empty
 * string. SubFiles keeps the file name, version and Modified flag and resolves where a file is
 * written. For preview and schema validation it points FileName at a temporary file and calls the
 * subclass's Publish. FileMaster writes one LangSet per language.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace WispBuilder
{
	/// <summary>
	/// EditField: regular one liner/type with range
	/// ComboBox: one selected from a set
	/// CheckBox: just y/n field
	/// </summary>
	[Serializable]
	public class nonReadOnlyEditField_t
	{
		public string name = "";
		public string content = "";
		public bool required = false;
		public int maxlen = 0;
		public string hint = "";
		public string error = "";
		public bool displayed = true;
		public nonReadOnlyEditField_t()
		{}
		public nonReadOnlyEditField_t(string name)
		{
			this.name = name;
		}

		/// <summary>
		/// Writes the attributes that both edit field kinds share. required is always written as
		/// lowercase true or false, while maxlen, hint and error appear only when they are nonzero
		/// or nonempty.
		/// </summary>
		protected string PublishAttributes(System.Xml.XmlTextWriter xmlDoc)
		{
			xmlDoc.WriteAttributeString("required", required.ToString().ToLower());
			if (maxlen != 0)
			{
				xmlDoc.WriteAttributeString("maxlen", maxlen.ToString());
			}
			if (hint.Length > 0)
			{
				xmlDoc.WriteAttributeString("hint", hint);
			}
			if (error.Length > 0)
			{
				xmlDoc.WriteAttributeString("error", error);
			}
			return "";
		}

		/// <summary>
		/// Writes nothing when displayed is false. Attributes come before the content because a
		/// writer accepts no attribute once element text has been written.
		/// </summary>
		public virtual string Publish(System.Xml.XmlTextWriter xmlDoc)
		{
			if (displayed)
			{
				xmlDoc.WriteStartElement(name);
				PublishAttributes(xmlDoc);
				xmlDoc.WriteString(content);
				xmlDoc.WriteEndElement();
			}
			return "";
		}


	}
	[Serializable]
	public class editField_t: nonReadOnlyEditField_t
	{
		public bool readOnly = false;

		public editField_t() : base()
		{}
		public editField_t(string name) : base(name)
		{}

		public override string Publish(System.Xml.XmlTextWriter xmlDoc)
		{
			if (displayed)
			{
				xmlDoc.WriteStartElement(name);
				PublishAttributes(xmlDoc);
				// This goes after the shared attributes and before the content, for the same
				// reason; readonly is always written.
				xmlDoc.WriteAttributeString("readonly", readOnly.ToString().ToLower());
				xmlDoc.WriteString(content);
				xmlDoc.WriteEndElement();
			}
			return "";
		}
	}
	[Serializable]
	public class comboBox_t
	{
		[XmlArrayItemAttribute("comboBoxItem_t", typeof(comboBoxItem_t)), XmlArray("items")]
		public System.Collections.ArrayList items;
		public string name = "";
		public bool required = false;
		public string hint = "";
		public string error = "";
		public bool readOnly = false;
		[Serializable]
		public class comboBoxItem_t
		{
			public string entry = "";
			public bool selected = false;
			public comboBoxItem_t()
			{}
			public comboBoxItem_t(string entry, bool selected)
			{
				this.entry = entry;
				this.selected = selected;
			}
			public virtual string Publish(System.Xml.XmlTextWriter xmlDoc)
			{
				xmlDoc.WriteStartElement("entry");
				xmlDoc.WriteAttributeString("selected", selected.ToString().ToLower());
				xmlDoc.WriteString(entry);
				xmlDoc.WriteEndElement();
				return "";
			}
		}

		public comboBox_t()
		{
			this.items = new System.Collections.ArrayList();
		}
		public comboBox_t(string name)
		{
			this.items = new System.Collections.ArrayList();
			this.name = name;
		}
		/// <summary>
		/// Removing any entry with the same text first keeps entries unique. Adding an existing
		/// entry therefore replaces its selected flag and moves it to the end of the list.
		/// </summary>
		public void Add(string entry, bool selected)
		{
			// Removes it if not needed
			this.Remove(entry);
			this.items.Add(new comboBoxItem_t(entry, selected));
		}
		public void Remove(string entry)
		{
			foreach( comboBoxItem_t item in this.items )
			{
				if( item.entry == entry )
				{
					// The break is needed: changing the ArrayList while its enumerator is in use
					// would throw on the next loop step. Only the first match is removed.
					this.items.Remove(item);
					break;
				}
			}
		}
		/// <summary>
		/// Selects every entry whose text matches and clears all others; with no match, every entry
		/// ends up unselected.
		/// </summary>
		public void Select(string entry)
		{
			foreach( comboBoxItem_t item in this.items )
			{
				if( item.entry == entry )
				{
					item.selected = true;
					
				}
				else
				{
					item.selected = false;
				}
			}
		}
		public string Publish(System.Xml.XmlTextWriter xmlDoc)
		{
			// An empty combo box writes no element at all, not even its attributes.
			if (items.Count > 0)
			{
					xmlDoc.WriteStartElement(name);
					xmlDoc.WriteAttributeString("required", required.ToString().ToLower());
					if (hint.Length > 0)
					{
						xmlDoc.WriteAttributeString("hint", hint);
					}
					if (error.Length > 0)
					{
						xmlDoc.WriteAttributeString("error", error);
					}
					xmlDoc.WriteAttributeString("readonly", readOnly.ToString().ToLower());
					foreach( comboBoxItem_t item in items )
					{
						item.Publish(xmlDoc);
					}
					xmlDoc.WriteEndElement();
			}
			return "";
		}
	}
	[Serializable]
	public class checkBox_t
	{
		/// <summary>
		/// Serialized content is escaped as a regular expression, for example a.b is saved as a\.b,
		/// and is unescaped on load. The serializer ignores the raw content field.
		/// </summary>
		[XmlElementAttribute(ElementName = "content")]
		public string EscapeContent
		{
			get{ return System.Text.RegularExpressions.Regex.Escape(content); }
			set{ content = System.Text.RegularExpressions.Regex.Unescape(value); }
		}
		public string name = "";
		public bool check = false;
		[XmlIgnore]
		public string content = "";
		public checkBox_t()
		{
		}
		public checkBox_t(string name)
		{
			this.name = name;
		}
		public string Publish(System.Xml.XmlTextWriter xmlDoc)
		{
			// A check box with empty content writes nothing, whatever its check value.
			if (content.Length > 0)
			{
				xmlDoc.WriteStartElement(name);
				xmlDoc.WriteAttributeString("check", check.ToString().ToLower());
				xmlDoc.WriteString(content);
				xmlDoc.WriteEndElement();
			}
			return "";
		}
	}

	[Serializable]
	public class SubFiles
	{
		/// <summary>
		/// Because this is static, one domain name is shared by every SubFiles instance.
		/// </summary>
		public static string domainName = "";
        /// <summary>
        /// Static buffer that DoValidation sets and the static validation handler appends to, so it
        /// is shared across instances.
        /// </summary>
        protected static string output = "";
		public bool sameAsEnglish = false;
		public string FileUrl = "";
		public string FileName = "";
		public int version = 1;
		private bool modified = false;
		private bool firstTime = true;
        
		// If set to true, then the version is incremented when publishing the xml files
		// !!!IMPORTANT!!! BECAUSE THIS IS USED AS A PARAMETER WHEN SERIALIZING THE FILE FOR SAVING,
		// DON'T MESS WITH ITS NAME OR MAKE IT PRIVATE
		public bool Modified
		{
			get
			{
				return modified;
			}
			set
			{
				// Setting true also marks the workspace modified; setting false leaves the
				// workspace flag alone.
				if( value )
					Workspace.modified = true;
				modified = value;
			}
		}
		/// <summary>
		/// Example: version 1, modified and published for the first time, stays 1; modified again
		/// and published, it becomes 2. Without a modification, a call changes nothing.
		/// </summary>
		public void IncrementVersionIfNeeded()
		{
			if( modified )
			{
				if( firstTime )
				{
					// We don't increment the version number
					// if this is the first time the file is being published
					firstTime = false;
				}
				else
				{
					version++;
				}
				modified = false;
			}
		}
		/// <summary>
		/// Example: a FileName of sub\a.xml gives publishPath followed by \sub\a.xml. A rooted
		/// path, such as the temporary preview path, is used as it is.
		/// </summary>
		protected string FullFileName{
			get{
				// If the filename is an absolute path, just return it, otherwise point to it
				// inside of the publish path
				if( System.IO.Path.IsPathRooted(FileName) )
					return FileName;
				else
					return FormMain.publishPath+"\\"+FileName;
			}
		}
		public virtual string Publish()
		{
			return "";
		}
		public void Preview()
		{
			// save our file name
			string oldFileName = FileName;
			// put the temporary file's full path into FileName
			// so that Publish() will put the xml file in %TEMP%
			FileName = System.IO.Path.GetTempPath() + SR.PreviewFileName;
			Publish();
			System.Diagnostics.Process.Start( "IExplore.exe", FileName );
			FileName = oldFileName;
		}
		public virtual string Validate()
		{
			return SR.AssertSubFilesValidate;
		}
		public virtual string DoValidation(
			string ns, 
			string schemaLocation
			)
		{
			// A missing schema is reported without publishing anything.
			if( !System.IO.File.Exists(schemaLocation) )
			{
				return SR.ValidationFileNotFound+": "+schemaLocation;
			}
			XmlValidatingReader reader = null;
			// Validation messages are appended only after Publish has returned an empty result.
			// Publish also runs the subclass's version step, so validating a modified file clears
			// its Modified flag just as a real publish does.
			output = "";

			// save our file name
			string oldFileName = FileName;
			// put the temporary file's full path into FileName
			// so that Publish() will put the xml file in %TEMP%
			FileName = System.IO.Path.GetTempPath() + SR.PreviewFileName;
			// A publish error is returned as it is, rather than validating a stale file.
			output = Publish();
			// FileName is restored on this early return and again after validation.
			if (output != "")
			{
				FileName = oldFileName;
				return output;
			}
			try
			{
                        
				// Load the xml reader
				reader = new XmlValidatingReader(new XmlTextReader(FileName));
				// The resolver is granted no permissions, so it fetches nothing the document
				// references wherever the runtime enforces them; a null resolver would leave the
				// reader with no schema at all under Mono.
				reader.XmlResolver = new XmlSecureResolver(new XmlUrlResolver(), new System.Security.PermissionSet(System.Security.Permissions.PermissionState.None));
				reader.ValidationType = ValidationType.Schema;
				// Define the event handle.
				reader.ValidationEventHandler += new ValidationEventHandler(MyValidationEventHandler);
                    
				// AddExtraSchemas lets subclasses add more schemas before the collection is handed
				// to the reader.
				XmlSchemaCollection myschema = new XmlSchemaCollection();
				myschema.Add(
					ns,
					schemaLocation
					);
				AddExtraSchemas(ref myschema);
				reader.Schemas.Add(myschema);

				// Reading to the end is what drives validation; each problem found calls
				// MyValidationEventHandler instead of throwing.
				while ( reader.Read() )
				{
					// Can add any processing here too.
				}
			}
			catch(Exception e)
			{
				// Exceptions such as malformed XML go to the form's handler rather than into the
				// returned text.
				FormMain.ExceptionHandler(e, true, SR.ErrorValidate);
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}

			FileName = oldFileName;
			return output;

		}
		public virtual void AddExtraSchemas( ref XmlSchemaCollection cache )
		{
			return;
		}

		// Display event handling.
		public static void MyValidationEventHandler(object sender, ValidationEventArgs args)
		{
			output += SR.ValidationEventProblem+"\n"+args.Message+"\n\n";
		}

		// Display event handling.
		public void DisplayValidation(string output)
		{
			if ( output =="")
			{
				System.Windows.Forms.MessageBox.Show(
					SR.ValidationSuccessText, 
					SR.ValidationSuccess
					);
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(output, SR.ValidationFail);
			}
		}

	}

	[Serializable]
	public class FileMaster: SubFiles
	{
		[XmlIgnore]
		public SupportedLanguages languagesSupported;
		public int masterTTL = 1;

		/// <summary>
		/// Reads and writes the static SubFiles.domainName, so setting it changes the domain for
		/// every file.
		/// </summary>
		public string masterDomainName
		{
			get
			{
				return SubFiles.domainName;
			}
			set
			{
				SubFiles.domainName = value;
			}
		}

		public FileMaster()
		{
		}

		public override string Validate()
		{
			return DoValidation("http://www.microsoft.com/provisioning/Master", Workspace.PathToSchemas + @"\" + SR.SchemaPathMaster);
		}

		public override string Publish()
		{
			if (FileName.Length <= 0)
			{
				return SR.ErrorXmlFileNameBlank(SR.FriendlyMaster);
			}

			// Example: domain d and FileUrl m.xml give SR.Https followed by d/m.xml as the
			// UpdateFrom value.
			string urlBase = SR.Https + masterDomainName + "/";
			string errorMsg;
			string dirName;
			XmlTextWriter xmlDoc;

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
					xmlDoc.WriteStartElement("Master", "http://www.microsoft.com/provisioning/Master");
					// TTL is always written; DomainName and UpdateFrom are written only when they
					// have a value.
					xmlDoc.WriteElementString("TTL", masterTTL.ToString());
					if (masterDomainName.Length > 0)
					{
						xmlDoc.WriteElementString("DomainName", masterDomainName);
					}
					if (FileUrl.Length > 0)
					{
						xmlDoc.WriteElementString("UpdateFrom", urlBase + FileUrl);
					}

					foreach (LanguageSupported language in languagesSupported)
					{
						xmlDoc.WriteStartElement("LangSet");
						xmlDoc.WriteAttributeString("xml:lang", language.language);

						// Subfiles marked as same as english point to the english subfile
						PublishSubfile(xmlDoc, urlBase, "SSID",
							language.fileSsids.sameAsEnglish ? languagesSupported.Get(SR.DefaultLanguage).fileSsids : language.fileSsids);
						PublishSubfile(xmlDoc, urlBase, "Branding",
							language.fileBranding.sameAsEnglish ? languagesSupported.Get(SR.DefaultLanguage).fileBranding : language.fileBranding);
						PublishSubfile(xmlDoc, urlBase, "Locations",
							language.fileLocation.sameAsEnglish ? languagesSupported.Get(SR.DefaultLanguage).fileLocation : language.fileLocation);
						PublishSubfile(xmlDoc, urlBase, "Help",
							language.fileHelp.sameAsEnglish ? languagesSupported.Get(SR.DefaultLanguage).fileHelp : language.fileHelp);
						PublishSubfile(xmlDoc, urlBase, "Connection",
							language.fileConnection.sameAsEnglish ? languagesSupported.Get(SR.DefaultLanguage).fileConnection : language.fileConnection);
						// The Register entry is taken from the wizard file.
						PublishSubfile(xmlDoc, urlBase, "Register",
							language.fileWizard.sameAsEnglish ? languagesSupported.Get(SR.DefaultLanguage).fileWizard : language.fileWizard);

						xmlDoc.WriteEndElement();
					}

					xmlDoc.WriteEndElement();
					xmlDoc.WriteEndDocument();
					xmlDoc.Close();
				}
			}
			catch (Exception e)
			{
				errorMsg = SR.ErrorXmlFile(SR.FriendlyMaster) + SR.ErrorTabFile;
				errorMsg += e.Message + "\n";
				return errorMsg;
			}

			return "";
		}

		/// <summary>
		/// Writes nothing for a subfile with no URL. Calling IncrementVersionIfNeeded here makes
		/// the listed version match the one the subfile's own Publish settles on, whichever runs
		/// first, because the first call clears Modified.
		/// </summary>
		private void PublishSubfile(XmlTextWriter xmlDoc, string urlBase, string subfileName, SubFiles subFile)
		{
			if (subFile.FileUrl.Length > 0)
			{
				xmlDoc.WriteStartElement("Subfile");
				xmlDoc.WriteAttributeString("Name", subfileName);
				xmlDoc.WriteElementString("URL", urlBase + subFile.FileUrl);
				subFile.IncrementVersionIfNeeded();
				xmlDoc.WriteElementString("Version", subFile.version.ToString());
				xmlDoc.WriteEndElement();
			}
		}
	}
}
