using System;
using System.Xml;
using System.Collections;

namespace WispBuilder
{
	/// -------------------------------------------------------------------------------------
	/// this class represents the wizard.xml file -- unlike most of the other files, there is only one
	/// of these for each culture, and then most of the entries are redirects to the wizardN
	/// files
	/// -------------------------------------------------------------------------------------
	[Serializable]
	public class FileWizard : SubFiles
	{
		/// <summary>
		/// Each of the three sub-wizards starts with its purpose tag set; Get and the published
		/// purpose element depend on these exact strings.
		/// </summary>
		public FileWizard()
		{
			fileSignup = new FileWizardN();				// default pathnames
			fileSignup.purpose = "signup";
			fileRenewal = new FileWizardN();
			fileRenewal.purpose = "renewal";
			filePasswordChange = new FileWizardN();
			filePasswordChange.purpose = "password";
		}

		/// <summary>
		/// retrieve the panel with the specified purpose
		/// </summary>
		/// <param name="purpose">one of SR.FriendlySignup or SR.FriendlyRenewal or SR.FriendlyPassword</param>
		/// <returns></returns>
		public FileWizardN Get(String purpose)
		{
			// Both the localized friendly name and the fixed key are accepted; any other value
			// returns null.
			if(purpose == SR.FriendlySignup || purpose == "signup")
				return fileSignup;
			if(purpose == SR.FriendlyRenewal || purpose == "renewal")
				return fileRenewal;
			if(purpose == SR.FriendlyPassword || purpose == "password")
				return filePasswordChange;
			else
				return null;
		}

		// the three types of forms are represented by three different xml files, each of the form
		// FileWizardN has markup for viewstate, panels and the form rendering document
		public FileWizardN fileSignup;
		public FileWizardN fileRenewal;
		public FileWizardN filePasswordChange;

		/// <summary>
		/// Not serialized, so it has to be attached again after load before Publish can resolve
		/// English fallbacks.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public SupportedLanguages languagesSupported;

		public override String Validate()
		{
			return DoValidation("http://www.microsoft.com/provisioning/Register", Workspace.PathToSchemas + @"\" + SR.SchemaPathWizard);
		}

		/// <summary>
		/// Concatenates messages from this file and the three sub-files; an empty result means all
		/// four passed. A sub-file marked same as English publishes nothing, so it is left out.
		/// </summary>
		public String ValidateAll()
		{
			String s = Validate();
			if(!fileSignup.sameAsEnglish) s += fileSignup.Validate();
			if(!fileRenewal.sameAsEnglish) s += fileRenewal.Validate();
			if(!filePasswordChange.sameAsEnglish) s += filePasswordChange.Validate();
			return s;
		}

		/// <summary>
		/// publish this mobile connect manifest
		/// </summary>
		/// <returns>empty string if no error, else error message</returns>
		public override String Publish()
		{
			String error = "";
			// The sub-wizards are skipped along with this file when it mirrors English.
			if(sameAsEnglish)
				return "";			// this file is not used, don't publish it

			if(FileName.Length <= 0)
				error += SR.ErrorTabLanguage + SR.ErrorXmlFileNameBlank(SR.FriendlyWizard);
			else
			{
				// The version is bumped here but not in FileWizardN.Publish, so sub-wizard files
				// keep their version.
				IncrementVersionIfNeeded();
				String https = "https://" + domainName +"/";
				try
				{
					String path = System.IO.Path.GetDirectoryName(FullFileName);
					if(!System.IO.Directory.Exists(path))
						System.IO.Directory.CreateDirectory(path);
					using(XmlTextWriter xmlDoc = new XmlTextWriter(FullFileName, Workspace.xmlEncoding))
					{
						xmlDoc.Formatting = Formatting.Indented;
						xmlDoc.WriteStartDocument();
						xmlDoc.WriteStartElement("register", "http://www.microsoft.com/provisioning/Register");

						// A sub-wizard that mirrors English points at the default language's URL
						// instead of its own; empty URLs emit no element.
						if(fileSignup.sameAsEnglish)
						{
							if(languagesSupported.Get(SR.DefaultLanguage).fileWizard.fileSignup.FileUrl.Length > 0)
								xmlDoc.WriteElementString(			"signup", https + languagesSupported.Get(SR.DefaultLanguage).fileWizard.fileSignup.FileUrl);
						}
						else if(fileSignup.FileUrl.Length > 0)
							xmlDoc.WriteElementString(			"signup", https + fileSignup.FileUrl);

						if(fileRenewal.sameAsEnglish)
						{
							if(languagesSupported.Get(SR.DefaultLanguage).fileWizard.fileRenewal.FileUrl.Length > 0)
								xmlDoc.WriteElementString(			"renewal", https + languagesSupported.Get(SR.DefaultLanguage).fileWizard.fileRenewal.FileUrl);
						}
						else if(fileRenewal.FileUrl.Length > 0)
							xmlDoc.WriteElementString(			"renewal", https + fileRenewal.FileUrl);

						// The password wizard is published under the element name passwordExpired.
						if(filePasswordChange.sameAsEnglish)
						{
							if(languagesSupported.Get(SR.DefaultLanguage).fileWizard.filePasswordChange.FileUrl.Length > 0)
								xmlDoc.WriteElementString(			"passwordExpired", https + languagesSupported.Get(SR.DefaultLanguage).fileWizard.filePasswordChange.FileUrl);
						}
						else if(filePasswordChange.FileUrl.Length > 0)
							xmlDoc.WriteElementString(			"passwordExpired", https + filePasswordChange.FileUrl);

						xmlDoc.WriteEndElement();
						xmlDoc.WriteEndDocument();
						xmlDoc.Close();
					}
				}
				catch(System.Exception ex)
				{
					String errorMessage = SR.ErrorTabLanguage + SR.ErrorXmlFile(SR.FriendlyWizard) + SR.ErrorTabLanguage + SR.ErrorTabFile;
					errorMessage += ex.Message + "\n";
					error += errorMessage;
				}
			}

			// publish the sub files also
			error += fileSignup.Publish();
			error += fileRenewal.Publish();
			error += filePasswordChange.Publish();

			return error;
		}
	}

	/// -------------------------------------------------------------------------------------
	/// this class represents the wizardN.xml files (one per notification type)
	/// -------------------------------------------------------------------------------------
	[Serializable]
	public class FileWizardN : SubFiles
	{
		/// <summary>
		/// Serializable item for one wizard file (signup, renewal or password) built from the
		/// selected panels.
		/// </summary>
		public FileWizardN()
		{
		}

		/// <summary>
		/// Not serialized; it has to be set before Publish when a panel is selected.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public PanelColl panelCollection;

		/// <summary>
		/// must be one of SR.FriendlySignup, SR.FriendlyRenewal or SR.FriendlyPassword
		/// </summary>
		public String purpose = "signup";

		/// <summary>
		/// the post URL -- this is the namespace expireUrl, localized
		/// </summary>
		public String postTo = "";

		/// <summary>
		/// the name of the welcome panel to use -- this is usually "0"
		/// as we only allow one welcome panel
		/// </summary>
		public String selectedWelcome = "";

		/// <summary>
		/// the name of the plan panel to use
		/// </summary>
		public String selectedPlan = "";

		/// <summary>
		/// validate the xml doc against the schema
		/// </summary>
		/// <returns></returns>
		public override String Validate()
		{
			return DoValidation("http://www.microsoft.com/provisioning/Wizard", Workspace.PathToSchemas + @"\" + SR.SchemaPathWizardN);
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
				return SR.ErrorTabLanguage + SR.ErrorXmlFileNameBlank(purpose);

			try
			{
				String path = System.IO.Path.GetDirectoryName(FullFileName);
				if(!System.IO.Directory.Exists(path))
					System.IO.Directory.CreateDirectory(path);
				// This file type uses its own encoding, separate from the one the other files use.
				using(XmlTextWriter xmlDoc = new XmlTextWriter(FullFileName, Workspace.fileWizardNXmlEncoding))
				{
					xmlDoc.Formatting = Formatting.Indented;
					xmlDoc.WriteStartDocument();
					xmlDoc.WriteStartElement("wizard", "http://www.microsoft.com/provisioning/Wizard");
					xmlDoc.WriteStartElement("purpose");
					xmlDoc.WriteString(purpose);
					xmlDoc.WriteEndElement();

					if(postTo.Length > 0)
					{
						xmlDoc.WriteStartElement("postToUrl");
						xmlDoc.WriteString("https://" + domainName + "/"  + postTo);  // prepend the server name
						xmlDoc.WriteEndElement();
					}

					if(selectedWelcome.Length > 0)
					{
						// Get returns null when no panel with that name exists, which ends up in the
						// catch as a publish error.
						WizardSubPanel p = panelCollection.Get(panelCollection.panelWelcome, selectedWelcome);
						p.Publish(xmlDoc);
					}

					if(selectedPlan.Length > 0)
					{
						// The cast relies on the plan list only holding PanelPlan objects, which Add
						// and CreateNew ensure.
						PanelPlan p = (PanelPlan)panelCollection.Get(panelCollection.panelPlan, selectedPlan);
						p.Publish(xmlDoc, panelCollection);
					}
				
					xmlDoc.WriteEndElement();
					xmlDoc.WriteEndDocument();
					xmlDoc.Close();
				}
			}
			catch(System.Exception ex)
			{
				String errorMessage = SR.ErrorTabLanguage + SR.ErrorXmlFile(purpose) + SR.ErrorTabLanguage + SR.ErrorTabFile;
				errorMessage += ex.Message + "\n";
				return errorMessage;
			}
			return "";
		}
	}

	/// -------------------------------------------------------------------------------------
	/// this class represents all the collections of panels
	/// -------------------------------------------------------------------------------------
	[Serializable]
	public class PanelColl
	{
		#region PanelSideList

		/// <summary>
		/// list of the welcome panels
		/// </summary>
		[System.Xml.Serialization.XmlArrayItem("PanelWelcome", typeof(PanelWelcome))]
		[System.Xml.Serialization.XmlArray("panelWelcome")]
		public ArrayList panelWelcome;

		/// <summary>
		/// list of the plan panels
		/// </summary>
		[System.Xml.Serialization.XmlArrayItem("PanelPlan", typeof(PanelPlan))]
		[System.Xml.Serialization.XmlArray("panelPlan")]
		public ArrayList panelPlan;

		/// <summary>
		/// list of the promo panels
		/// </summary>
		[System.Xml.Serialization.XmlArrayItem("PanelPromo", typeof(PanelPromo))]
		[System.Xml.Serialization.XmlArray("panelPromo")]
		public ArrayList panelPromo;

		/// <summary>
		/// list of the personal info panels
		/// </summary>
		[System.Xml.Serialization.XmlArrayItem("PanelPersonal", typeof(PanelPersonal))]
		[System.Xml.Serialization.XmlArray("panelPersonal")]
		public ArrayList panelPersonal;

		/// <summary>
		/// list of the contact panels
		/// </summary>
		[System.Xml.Serialization.XmlArrayItem("PanelContact", typeof(PanelContact))]
		[System.Xml.Serialization.XmlArray("panelContact")]
		public ArrayList panelContact;

		/// <summary>
		/// list of the privacy panels
		/// </summary>
		[System.Xml.Serialization.XmlArrayItem("PanelPrivacy", typeof(PanelPrivacy))]
		[System.Xml.Serialization.XmlArray("panelPrivacy")]
		public ArrayList panelPrivacy;

		/// <summary>
		/// list of the creditcard panels
		/// </summary>
		[System.Xml.Serialization.XmlArrayItem("PanelCreditCard", typeof(PanelCreditCard))]
		[System.Xml.Serialization.XmlArray("panelCreditCard")]
		public ArrayList panelCreditCard;

		/// <summary>
		/// list of the billing panels
		/// </summary>
		[System.Xml.Serialization.XmlArrayItem("PanelBilling", typeof(PanelBilling))]
		[System.Xml.Serialization.XmlArray("panelBilling")]
		public ArrayList panelBilling;

		/// <summary>
		/// list of the coupon panels
		/// </summary>
		[System.Xml.Serialization.XmlArrayItem("PanelCoupon", typeof(PanelCoupon))]
		[System.Xml.Serialization.XmlArray("panelCoupon")]
		public ArrayList panelCoupon;

		/// <summary>
		/// list of the credentials panels
		/// </summary>
		[System.Xml.Serialization.XmlArrayItem("PanelCredentials", typeof(PanelCredentials))]
		[System.Xml.Serialization.XmlArray("panelCredentials")]
		public ArrayList panelCredentials;

		/// <summary>
		/// list of the terms panels
		/// </summary>
		[System.Xml.Serialization.XmlArrayItem("PanelTerms", typeof(PanelTerms))]
		[System.Xml.Serialization.XmlArray("panelTerms")]
		public ArrayList panelTerms;

		/// <summary>
		/// list of the post panels
		/// </summary>
		[System.Xml.Serialization.XmlArrayItem("PanelPost", typeof(PanelPost))]
		[System.Xml.Serialization.XmlArray("panelPost")]
		public ArrayList panelPost;

		/// <summary>
		/// list of the finish panels
		/// </summary>
		[System.Xml.Serialization.XmlArrayItem("PanelFinish", typeof(PanelFinish))]
		[System.Xml.Serialization.XmlArray("panelFinish")]
		public ArrayList panelFinish;
		#endregion


		/// <summary>
		/// constructor
		/// </summary>
		public PanelColl()
		{
		}

		/// <summary>
		/// create all lists with new entries
		/// </summary>
		public void CreateNew()
		{
			// now need all the different kinds of panels, for each one we create
			// a "sample" panel

			panelWelcome = new ArrayList();
			// Every list gets one default panel so that each type offers a choice right away.
			panelWelcome.Add(new PanelWelcome());

			PanelPlan plan = new PanelPlan();
			// Plan panels need their own setup beyond the constructor.
			plan.CreateNew();
			panelPlan = new ArrayList();
			panelPlan.Add(plan);

			panelPromo = new ArrayList();
			panelPromo.Add(new PanelPromo());

			panelPersonal = new ArrayList();
			panelPersonal.Add(new PanelPersonal());

			panelContact = new ArrayList();
			panelContact.Add(new PanelContact());

			panelPrivacy = new ArrayList();
			panelPrivacy.Add(new PanelPrivacy());

			panelCreditCard = new ArrayList();
			panelCreditCard.Add(new PanelCreditCard());

			panelBilling = new ArrayList();
			panelBilling.Add(new PanelBilling());

			panelCoupon = new ArrayList();
			panelCoupon.Add(new PanelCoupon());

			panelCredentials = new ArrayList();
			panelCredentials.Add(new PanelCredentials());

			panelTerms = new ArrayList();
			panelTerms.Add(new PanelTerms());

			panelPost = new ArrayList();
			panelPost.Add(new PanelPost());

			panelFinish = new ArrayList();
			panelFinish.Add(new PanelFinish());
		}

		/// <summary>
		/// add a panel to the specified list, after ensuring that the panel name is unique
		/// </summary>
		/// <param name="panelList">the list to add to</param>
		/// <param name="panelName">the name of the panel to add to the list</param>
		public void Add(ArrayList panelList, String panelName)
		{
			// Duplicate names are ignored silently; the list is identified by reference, not by
			// content.
			if(IsPanelInList(panelList, panelName))
				return;			// do nothing, this panel already exists

			if(panelName == "")
				return;			// do nothing, duh

			// create a new element of the proper type
			if(panelList == panelWelcome)
			{
				PanelWelcome temp = new PanelWelcome();
				panelWelcome.Add(temp);
				temp.panelName = panelName;
				// Sorting relies on WizardSubPanel being comparable, and it runs after the name is
				// set so the new panel sorts by its real name.
				panelWelcome.Sort();		// we sort so that the index entries in the top portion of the wizard panel remain invariant
			}
			else if(panelList == panelPlan)
			{
				PanelPlan temp = new PanelPlan();
				panelPlan.Add(temp);
				temp.panelName = panelName;
				panelPlan.Sort();
			}
			else if(panelList == panelPromo)
			{
				PanelPromo temp = new PanelPromo();
				panelPromo.Add(temp);
				temp.panelName = panelName;
				panelPromo.Sort();
			}
			else if(panelList == panelPersonal)
			{
				PanelPersonal temp = new PanelPersonal();
				panelPersonal.Add(temp);
				temp.panelName = panelName;
				panelPersonal.Sort();
			}
			else if(panelList == panelContact)
			{
				PanelContact temp = new PanelContact();
				panelContact.Add(temp);
				temp.panelName = panelName;
				panelContact.Sort();
			}
			else if(panelList == panelPrivacy)
			{
				PanelPrivacy temp = new PanelPrivacy();
				panelPrivacy.Add(temp);
				temp.panelName = panelName;
				panelPrivacy.Sort();
			}
			else if(panelList == panelCreditCard)
			{
				PanelCreditCard temp = new PanelCreditCard();
				panelCreditCard.Add(temp);
				temp.panelName = panelName;
				panelCreditCard.Sort();
			}
			else if(panelList == panelBilling)
			{
				PanelBilling temp = new PanelBilling();
				panelBilling.Add(temp);
				temp.panelName = panelName;
				panelBilling.Sort();
			}
			else if(panelList == panelCoupon)
			{
				PanelCoupon temp = new PanelCoupon();
				panelCoupon.Add(temp);
				temp.panelName = panelName;
				panelCoupon.Sort();
			}
			else if(panelList == panelCredentials)
			{
				PanelCredentials temp = new PanelCredentials();
				panelCredentials.Add(temp);
				temp.panelName = panelName;
				panelCredentials.Sort();
			}
			else if(panelList == panelTerms)
			{
				PanelTerms temp = new PanelTerms();
				panelTerms.Add(temp);
				temp.panelName = panelName;
				panelTerms.Sort();
			}
			else if(panelList == panelPost)
			{
				PanelPost temp = new PanelPost();
				panelPost.Add(temp);
				temp.panelName = panelName;
				panelPost.Sort();
			}
			else if(panelList == panelFinish)
			{
				PanelFinish temp = new PanelFinish();
				panelFinish.Add(temp);
				temp.panelName = panelName;
				panelFinish.Sort();
			}
			else System.Windows.Forms.MessageBox.Show("List not found. Email your wisp file to j-doe");
		}

		/// <summary>
		/// Exact, case-sensitive name match that checks the whole list.
		/// </summary>
		public bool IsPanelInList(ArrayList panelList, String panelRequested)
		{
			bool returnVal = false;
			foreach(WizardSubPanel p in panelList)
			{
				if(p.panelName == panelRequested)
					returnVal = true;
			}
			return returnVal;
		}

		/// <summary>
		/// return the specified panel
		/// </summary>
		/// <param name="panelList">the arraylist of panels (List of something) to search through</param>
		/// <param name="panelRequested">that name of the panel being requested</param>
		/// <returns>null if not found, else the panel</returns>
		public WizardSubPanel Get(ArrayList panelList, String panelRequested)
		{
			// When names repeat, the last match wins; it returns null when nothing matches.
			WizardSubPanel returnVal = null;
			foreach(WizardSubPanel p in panelList)
			{
				if(p.panelName == panelRequested)
					returnVal = p;
			}
			return returnVal;
		}
	}

	/// -------------------------------------------------------------------------------------
	/// One panel in the collection of many panels
	/// -------------------------------------------------------------------------------------
	[Serializable]
	public class PanelWelcome : WizardSubPanel
	{
		public PanelWelcome()
		{
			// Welcome panels take order slot 1.
			panelOrder = 1;
		}

		/// <summary>
		/// publish this panel to the passed writer
		/// </summary>
		/// <param name="xmlDoc">where to publish to</param>
		/// <returns>empty string if no error, else error message</returns>
		public override String Publish(XmlTextWriter xmlDoc)
		{
			// Writes a panel-welcome element in the caller's open document; the shared content
			// comes from PublishGeneral.
			xmlDoc.WriteStartElement("panel-welcome");
			PublishGeneral(xmlDoc);
			xmlDoc.WriteEndElement();
			return "";
		}
	}

}
