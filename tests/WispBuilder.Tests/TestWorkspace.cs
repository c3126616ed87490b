/*
 * Helpers that build workspaces in memory, fill every panel and per-language file with known
 * values, and write the side files those values point at into a fresh temporary folder. They also
 * read published XML back for the tests to inspect. Complete sets FormMain.publishPath and then
 * calls New, which resets the static Workspace settings, so each test starts from the same state
 * only when it goes through these helpers. Save and Open round-trip a workspace through
 * XmlSerializer. Field, SetField, Call and Click reach members by reflection, walking up the class
 * chain.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

// The program keeps its state in statics (Workspace.modified, FormMain.publishPath,
// SubFiles.domainName), so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace WispBuilder.Tests
{
	/// <summary>
	/// Builds workspaces the way FormMain makes them and reads back what they publish.
	/// </summary>
	static class TestWorkspace
	{
		public static string NewFolder()
		{
			// A GUID in "N" format (32 hex digits, no dashes) keeps the folders of separate tests
			// apart; nothing here deletes the folder.
			string folder = Path.Combine(Path.GetTempPath(), "wisp-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			return folder;
		}

		/// <summary>
		/// A new workspace as FormMain.ResetFile makes one.
		/// </summary>
		public static Workspace New()
		{
			// These settings are static and outlive any one workspace, so they are reset before
			// each new one; otherwise a modified flag or encoding left by an earlier test would
			// carry over.
			Workspace.modified = false;
			Workspace.xmlEncoding = Encoding.UTF8;
			Workspace.fileWizardNXmlEncoding = null;
			Workspace workspace = new Workspace();
			// The default language and the default panels are added after Reset; the tests then
			// look each panel up at index 0 of its list.
			workspace.Reset();
			workspace.languagesSupported.AddNew(SR.DefaultLanguage);
			workspace.panelCollection.CreateNew();
			return workspace;
		}

		/// <summary>
		/// A workspace of two languages ("en" and "fr") whose every file is filled in and named,
		/// publishing into folder.
		/// </summary>
		public static Workspace Complete(string folder)
		{
			// publishPath is set before New so that everything this workspace publishes lands in
			// folder; being static, it stays set until the next test changes it.
			FormMain.publishPath = folder;
			Workspace workspace = New();
			workspace.fileMaster.FileName = "master.xml";
			workspace.fileMaster.FileUrl = "master.xml";
			workspace.fileMaster.masterDomainName = "hotspot.example";
			// The import test reads this 24 back from the published master.xml.
			workspace.fileMaster.masterTTL = 24;
			FillPanels(workspace.panelCollection, folder);
			// fr is added after the panels are filled, and the loop then names and fills both en
			// and fr, each under its own subfolder.
			workspace.languagesSupported.AddNew("fr");
			foreach (LanguageSupported language in workspace.languagesSupported)
				FillLanguage(language, folder);
			return workspace;
		}

		/// <summary>
		/// Sets at least one field on the index-0 panel of each kind, with line breaks in the
		/// welcome body and privacy text, so the save and import tests can tell when a value or a
		/// newline is lost.
		/// </summary>
		public static void FillPanels(PanelColl panels, string folder)
		{
			PanelWelcome welcome = (PanelWelcome)panels.panelWelcome[0];
			welcome.body = "Welcome\nto the hotspot";
			PanelPromo promo = (PanelPromo)panels.panelPromo[0];
			promo.promoCode.content = "SPRING";
			promo.promoCode.maxlen = 12;
			PanelPersonal personal = (PanelPersonal)panels.panelPersonal[0];
			personal.salutation.Add("Mr.", true);
			personal.salutation.Add("Ms.", false);
			personal.firstName.content = "Ada";
			personal.firstName.required = true;
			personal.lastName.hint = "Family name";
			personal.jobTitle.readOnly = true;
			personal.languagePreference.Add("English", true);
			PanelContact contact = (PanelContact)panels.panelContact[0];
			contact.city.content = "Seattle";
			contact.state.Add("WA", true);
			contact.country.Add("USA", true);
			contact.email.error = "Not an e-mail address";
			PanelPrivacy privacy = (PanelPrivacy)panels.panelPrivacy[0];
			privacy.check1.content = "Share my address\nwith partners";
			privacy.check1.check = true;
			privacy.check2.content = "Send offers";
			PanelCreditCard card = (PanelCreditCard)panels.panelCreditCard[0];
			card.cardName.Add("Visa", true);
			card.cardNumber.maxlen = 16;
			card.cardSecurityCode.required = true;

			PanelPlan planPanel = (PanelPlan)panels.panelPlan[0];
			// Adding Premium gives the plan panel two plans, and the loop makes each of them
			// include the default panel of every kind.
			planPanel.Add("Premium");
			foreach (WizardPlan plan in planPanel.plans)
				IncludeEveryPanel(plan);
			planPanel.Get("Premium").title = "Premium";
			// fullDescription holds the path of a file that really exists in folder.
			planPanel.Get("Premium").fullDescription = WriteFile(folder, "premium.mht", "MIME-Version: 1.0\n\nPremium");
		}

		/// <summary>
		/// Points every selectable panel of the plan at the default panel name, so a published
		/// wizard carries one panel of each kind.
		/// </summary>
		public static void IncludeEveryPanel(WizardPlan plan)
		{
			string name = SR.DefaultPanelName;
			plan.selectedPromo = plan.selectedPersonal = plan.selectedContact = plan.selectedPrivacy = name;
			plan.selectedCreditCard = plan.selectedBilling = plan.selectedCoupon = plan.selectedCredentials = name;
			plan.selectedTerms = plan.selectedPost = plan.selectedFinish = name;
		}

		public static void FillLanguage(LanguageSupported language, string folder)
		{
			// The language code goes into file names and values, e.g. for "fr" the file is
			// "fr/ssids.xml" and the SSIDs are "Cafe-fr" and "Open-fr", so a test can tell which
			// language a value came from.
			string l = language.language;
			Name(language.fileSsids, l + "/ssids.xml");
			language.fileSsids.ssids.Add(new FileSsids.Ssid("Cafe-" + l, "1", "ESS", "WPA", "TKIP", "", "true", ""));
			language.fileSsids.ssids.Add(new FileSsids.Ssid("Open-" + l, "2", "ESS", "Open", "None", "1", "", "https://hotspot.example/login"));

			Name(language.fileBranding, l + "/branding.xml");
			language.fileBranding.friendlyName = "Hotspot " + l;
			language.fileBranding.serviceDescription = "Fast wireless access";
			language.fileBranding.postConnectedAction = "https://hotspot.example/welcome";
			// Every language writes its images to the same two paths in folder; fr overwrites en's
			// files with identical content.
			language.fileBranding.fileNameForImageLogo = WriteFile(folder, "logo.gif", "GIF89a-logo");
			language.fileBranding.fileNameForImageHeader = WriteFile(folder, "header.gif", "GIF89a-header");

			Name(language.fileLocation, l + "/locations.xml");
			language.fileLocation.locations.Add(new FileLocation.Location("Airport " + l, "Skynet", "1 Runway", "Seattle", "WA", "98158", "USA"));
			language.fileLocation.locations.Add(new FileLocation.Location("Station", "Railnet", "2 Track", "Tacoma", "WA", "98402", "USA"));

			Name(language.fileHelp, l + "/help.xml");
			language.fileHelp.fileNameOfMHTML = WriteFile(folder, "help.mht", "MIME-Version: 1.0\n\nHelp");

			Name(language.fileConnection, l + "/connection.xml");
			language.fileConnection.name = "Hotspot";
			language.fileConnection.serverNames = "radius1.hotspot.example;radius2.hotspot.example";
			language.fileConnection.certs.Add("0a 1b 2c");
			language.fileConnection.certs.Add("3d 4e 5f");

			Name(language.fileWizard, l + "/register.xml");
			// Each of the three wizards is named from its own purpose, so each is written to a
			// separate file under the language's folder.
			foreach (FileWizardN wizard in new FileWizardN[] { language.fileWizard.fileSignup, language.fileWizard.fileRenewal, language.fileWizard.filePasswordChange })
			{
				Name(wizard, l + "/" + wizard.purpose + ".xml");
				wizard.postTo = "post/" + wizard.purpose;
				wizard.selectedWelcome = SR.DefaultPanelName;
				wizard.selectedPlan = SR.DefaultPanelName;
			}
		}

		/// <summary>
		/// FileName and FileUrl get the same relative name, so the URL in master.xml ends with the
		/// same path as the written file.
		/// </summary>
		public static void Name(SubFiles file, string name)
		{
			file.FileName = name;
			file.FileUrl = name;
		}

		/// <summary>
		/// Writes the content and returns the full path, which callers store in fields that name a
		/// file on disk.
		/// </summary>
		public static string WriteFile(string folder, string name, string content)
		{
			string path = Path.Combine(folder, name);
			File.WriteAllText(path, content);
			return path;
		}

		/// <summary>
		/// Saves and reopens as FormMain's Save and Open do.
		/// </summary>
		public static string Save(Workspace workspace)
		{
			// The StringWriter's UTF-16 encoding goes into the XML declaration; tests compare
			// these strings, not files.
			StringWriter writer = new StringWriter();
			new XmlSerializer(typeof(Workspace)).Serialize(writer, workspace);
			return writer.ToString();
		}

		public static Workspace Open(string saved)
		{
			Workspace workspace = (Workspace)new XmlSerializer(typeof(Workspace)).Deserialize(new StringReader(saved));
			// FinishDeserialize runs after Deserialize and before the reopened workspace is used;
			// here it is given null.
			workspace.FinishDeserialize(null);
			return workspace;
		}

		public static XmlDocument Load(string folder, string name)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(Path.Combine(folder, name));
			return doc;
		}

		/// <summary>
		/// The local names of the root's children, in order, joined by spaces.
		/// </summary>
		public static string Children(XmlDocument doc)
		{
			StringBuilder names = new StringBuilder();
			// Every child node is listed, comments included; whitespace between elements is
			// dropped under XmlDocument.Load's default settings.
			foreach (XmlNode node in doc.DocumentElement.ChildNodes)
				names.Append(node.LocalName).Append(' ');
			// Trim drops the trailing space; a root with no children gives an empty string.
			return names.ToString().Trim();
		}

		/// <summary>
		/// Reads a field found by Member, whether it is private or declared on a base class.
		/// </summary>
		public static object Field(object owner, string name)
		{
			return ((FieldInfo)Member(owner, name, typeof(FieldInfo))).GetValue(owner);
		}

		public static void SetField(object owner, string name, object value)
		{
			((FieldInfo)Member(owner, name, typeof(FieldInfo))).SetValue(owner, value);
		}

		public static void Call(object owner, string method, params object[] args)
		{
			((MethodInfo)Member(owner, method, typeof(MethodInfo))).Invoke(owner, args);
		}

		/// <summary>
		/// A private member of the owner's class or of one it derives from.
		/// </summary>
		static MemberInfo Member(object owner, string name, Type kind)
		{
			// The walk starts at the runtime type and climbs through BaseType; DeclaredOnly limits
			// each step to that one class, so a private field of a base class is found, which a
			// lookup on the derived type would skip.
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				foreach (MemberInfo member in type.GetMember(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				{
					// A name can match members of several sorts; kind keeps the first one of the
					// requested sort, so with overloads the first returned wins.
					if (kind.IsInstanceOfType(member))
						return member;
				}
			}
			// No class in the chain declares a member of that name and sort.
			throw new MissingMemberException(owner.GetType().Name, name);
		}

		public static void Click(object owner, string handler)
		{
			// Invokes a handler with the (sender, EventArgs) pair that event handlers take; sender
			// is null.
			Call(owner, handler, null, EventArgs.Empty);
		}
	}
}
