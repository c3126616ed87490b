/*
 * Loads an XML file and copies its contents into the shared Workspace, choosing a reader method by
 * the name of the root element. Import is the only public entry point for files. It catches every
 * exception, reports it and returns false, so a failure part-way keeps whatever workspace fields
 * were already written. Most reader methods write into the section for the language named by the
 * language field. The master file also fills URL and version data for each language it lists.
 * Several methods turn full URLs into paths by cutting a prefix whose length comes from the domain
 * name already held in the workspace. The public static helpers take a panel's XML node and fill
 * wizard field objects by child element name.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace WispBuilder
{

    public class Importer
    {

        /// <summary>
        /// Must be assigned before Import is called, because every reader method dereferences it.
        /// </summary>
        public Workspace workspace;

        //fields
        public string language = "en";
        /// <summary>
        /// Static, so the count is shared by all Importer instances. It only grows when
        /// ImportWizard gets through all of its panels, and it gives the suffix for the name of
        /// each wizard's imported panels.
        /// </summary>
        private static int importNumber = 0;

        public Importer()
        {
        }

        /// <summary>
        /// Returns true only when a known root element was found and its reader method finished
        /// without throwing. An unknown root, a non-element root or any exception gives false.
        /// </summary>
        public bool Import(string fileName)
        {
            bool res = false;
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, external resources that the file references, such as a DTD,
                // are not fetched while loading.
                doc.XmlResolver = null;
                doc.Load(fileName);
                // The node reader is used to reach the root element. For wizard files it is also
                // passed on to read the first child elements in sequence.
                XmlNodeReader reader = new XmlNodeReader(doc);
                //Move to the top
                //It should be the specified document type
                reader.MoveToContent();
                //Check that this is a valid element node
                if (reader.NodeType == XmlNodeType.Element)
                {
                    //Switch based on the type of document
                    switch (reader.Name)
                    {
                        // Root names are compared case-sensitively. The location reader is reached
                        // through the root name "hotspotfinder".
                        case "Master":
                            res = ImportMaster(doc, reader, fileName);
                            break;
                        case "SSIDs":
                            res = ImportSsids(doc, reader, fileName);
                            break;
                        case "Branding":
                            res = ImportBranding(doc, reader, fileName);
                            break;
                        case "hotspotfinder":
                            res = ImportLocation(doc, reader, fileName);
                            break;
                        case "Help":
                            res = ImportHelp(doc, reader, fileName);
                            break;
                        case "Connections":
                            res = ImportConnection(doc, reader, fileName);
                            break;
                        case "register":
                            res = ImportRegister(doc, reader, fileName);
                            break;
                        case "wizard":
                            res = ImportWizard(doc, reader, fileName);
                            break;
                        // An unrecognised root shows a message and leaves the workspace unchanged.
                        default:
                            MessageBox.Show(SR.ErrorImportBadFormat, SR.WispBuilder);
                            res = false;
                            break;
                    }
                }
                else
                {
                    // No message is shown on this path, unlike the unknown-root case above.
                    res = false;
                }
            }
            catch (System.Exception e)
            {
                // Parse errors and exceptions thrown by any reader method all end here. Anything
                // the reader already stored in the workspace is kept.
                FormMain.ExceptionHandler(e, true, SR.ErrorImport);
                res = false;
            }
            return res;
        }

        private bool ImportMaster(XmlDocument doc, XmlNodeReader reader, string filename)
        {
            FileMaster master = workspace.fileMaster;
            master.FileName = filename;
            // doc.LastChild is taken as the root element, so the root has to be the document's
            // last node.
            foreach (XmlNode node in doc.LastChild.ChildNodes)
            {
                switch (node.Name)
                {
                    case "TTL":
                        // int.Parse throws FormatException for a non-numeric TTL. That ends the
                        // whole import and keeps the fields set before it.
                        workspace.fileMaster.masterTTL = int.Parse(node.InnerText);
                        break;
                    case "DomainName":
                        workspace.fileMaster.masterDomainName = node.InnerText;
                        break;
                    case "UpdateFrom":
                        // The prefix is built from the domain name read so far, so DomainName must
                        // come before UpdateFrom in the file. Only the prefix's length is used,
                        // not its text. For example, a 20-character prefix and a 31-character URL
                        // leave the last 11 characters. A URL shorter than the prefix makes
                        // Substring throw ArgumentOutOfRangeException.
                        string https = SR.Https + workspace.fileMaster.masterDomainName + "/";
                        workspace.fileMaster.FileUrl = node.InnerText.Substring(https.Length);
                        break;
                    case "LangSet":
                        // Each LangSet element is handled on its own, using the domain name stored
                        // by that point in the loop.
                        ImportLanguage(node);
                        break;
                }
            }
            return true;
        }

        private bool ImportLanguage(XmlNode languageSetNode)
        {
            // A LangSet without an xml:lang attribute makes the indexer return null, which throws
            // here. The code is lowercased so "EN" and "en" share one entry.
            string lang = languageSetNode.Attributes["xml:lang"].InnerText;
            lang = lang.ToLower();
            string https = SR.Https + workspace.fileMaster.masterDomainName + "/";
            // The language is added to the master's list only when absent, so repeated LangSet
            // elements for one language create a single entry.
            if (workspace.fileMaster.languagesSupported.Get(lang) == null)
            {
                workspace.fileMaster.languagesSupported.AddNew(lang);
            }
            foreach (XmlNode node in languageSetNode.ChildNodes)
            {
                // Child elements other than Subfile are skipped.
                if (node.Name == "Subfile")
                {
                    string name = node.Attributes["Name"].InnerText;
                    SubFiles file = null;
                    switch (name)
                    {
                        case "SSID":
                            // The target subfile object is fetched from the workspace's own
                            // languagesSupported, not from the master's list updated above.
                            file = workspace.languagesSupported.Get(lang).fileSsids;
                            break;
                        case "Connection":
                            file = workspace.languagesSupported.Get(lang).fileConnection;
                            break;
                        case "Branding":
                            file = workspace.languagesSupported.Get(lang).fileBranding;
                            break;
                        case "Help":
                            file = workspace.languagesSupported.Get(lang).fileHelp;
                            break;
                        case "Location":
                        // Both the singular and plural names select the location data.
                        case "Locations":
                            file = workspace.languagesSupported.Get(lang).fileLocation;
                            break;
                        case "Register":
                            // A "Register" subfile fills the wizard data, not a separate register
                            // object.
                            file = workspace.languagesSupported.Get(lang).fileWizard;
                            break;
                        default:
                            // An unknown Subfile name aborts the whole import through the catch in
                            // Import.
                            throw new SystemException("Invalid name in the Subfile node.");
                    }
                    foreach (XmlNode n in node.ChildNodes)
                    {
                        switch (n.Name)
                        {
                            case "URL":
                                // Uses the same length-based prefix cut as UpdateFrom in
                                // ImportMaster.
                                file.FileUrl = n.InnerText.Substring(https.Length);
                                break;
                            case "Version":
                                // Throws FormatException for a non-numeric version, ending the
                                // import.
                                file.version = int.Parse(n.InnerText);
                                break;
                        }
                    }
                }
            }
            return true;
        }

        private bool ImportSsids(XmlDocument doc, XmlNodeReader reader, string filename)
        {
            // Reads into the section for this Importer's language field, not the workspace's
            // currentLanguage, so the caller sets language first.
            FileSsids fileSsids = workspace.GetLanguageSupported(language).fileSsids;
            fileSsids.FileName = filename;
            foreach (XmlNode node in doc.LastChild.ChildNodes)
            {
                if (node.Name == "ssid")
                {
                    // A new entry is made per ssid element. Child elements that are absent leave
                    // its fields at their defaults, and unknown ones are ignored.
                    FileSsids.Ssid ssid = new FileSsids.Ssid();
                    // The Name attribute is required. GetNamedItem returns null when it is
                    // missing, so .Value throws and the import fails.
                    ssid.name = node.Attributes.GetNamedItem("Name").Value;
                    foreach (XmlNode n in node.ChildNodes)
                    {
                        switch (n.Name)
                        {
                            case "Priority":
                                ssid.priority = n.InnerText;
                                break;
                            case "Connection":
                                ssid.connection = n.InnerText;
                                break;
                            case "Authentication":
                                ssid.authentication = n.InnerText;
                                break;
                            case "Encryption":
                                ssid.encryption = n.InnerText;
                                break;
                            case "KeyIndex":
                                ssid.keyIndex = n.InnerText;
                                break;
                            case "IEEE802.1X":
                                ssid.ieee8021x = n.InnerText;
                                break;
                            case "Non802.1XURL":
                                ssid.non8021xUrl = n.InnerText;
                                break;
                        }
                    }
                    // Entries are appended to the existing list without clearing it, so importing
                    // the same file twice gives duplicate SSIDs.
                    fileSsids.ssids.Add(ssid);
                    
                }
            }
            return true;
        }

        private bool ImportBranding(XmlDocument doc, XmlNodeReader reader, string filename)
        {
            FileBranding fileBranding = workspace.GetLanguageSupported(language).fileBranding;
            fileBranding.FileName = filename;
            foreach (XmlNode node in doc.LastChild.ChildNodes)
            {
                switch (node.Name)
                {
                    case "FriendlyName":
                        fileBranding.friendlyName = node.InnerText;
                        break;
                    case "ServiceDescription":
                        fileBranding.serviceDescription = node.InnerText;
                        break;
                    case "PostConnectedAction":
                        fileBranding.postConnectedAction = node.InnerText;
                        break;
                    case "Logo":
                        // The image is decoded to a fixed name in the temp folder, so each import
                        // overwrites the previous logo file. Invalid base64 throws FormatException
                        // from Tools.DecodeBase64ToFile.
                        if (node.InnerText != null)
                        {
                            Tools.DecodeBase64ToFile(Path.GetTempPath() + "TempLogo.gif", node.InnerText);
                            fileBranding.fileNameForImageLogo =  Path.GetTempPath() + "TempLogo.gif";
                        }
                        break;
                    case "Header":
                        if (node.InnerText != null)
                        {
                            // Same handling as Logo, with its own fixed temp file name.
                            Tools.DecodeBase64ToFile(Path.GetTempPath() + "TempHeader.gif", node.InnerText);
                            fileBranding.fileNameForImageHeader = Path.GetTempPath() + "TempHeader.gif";
                        }
                        break;
                }
            }
            return true;
        }

        private bool ImportLocation(XmlDocument doc, XmlNodeReader reader, string filename)
        {
            FileLocation fileLocation = workspace.GetLanguageSupported(language).fileLocation;
            fileLocation.FileName = filename;
            foreach (XmlNode node in doc.LastChild.ChildNodes)
            {
                // Only entry elements become locations, and each one is appended to the existing
                // list. Unknown child elements of an entry are ignored.
                if (node.Name == "entry")
                {
                    FileLocation.Location loc = new FileLocation.Location();
                    foreach (XmlNode n in node.ChildNodes)
                    {
                        switch (n.Name)
                        {
                            case "city":
                                loc.locationCity = n.InnerText;
                                break;
                            case "state":
                                loc.locationState = n.InnerText;
                                break;
                            case "country":
                                loc.locationCountry = n.InnerText;
                                break;
                            case "zipcode":
                                loc.locationZipcode = n.InnerText;
                                break;
                            case "operator":
                                loc.locationOperator = n.InnerText;
                                break;
                            case "location":
                                loc.locationLocation = n.InnerText;
                                break;
                            case "address":
                                loc.locationAddress = n.InnerText;
                                break;
                        }
                    }
                    fileLocation.locations.Add(loc);
                }
            }
            return true;
        }

        private bool ImportHelp(XmlDocument doc, XmlNodeReader reader, string filename)
        {
            FileHelp fileHelp = workspace.GetLanguageSupported(language).fileHelp;
            fileHelp.FileName = filename;
            //the help node will always be the first node now
            if (doc.LastChild.FirstChild == null)
            {
                // A root with no children aborts the import.
                throw new SystemException("MHTML node not found in the help file.");
            }
            XmlNode node = doc.LastChild.FirstChild;
            // Only the first child is examined. If it is not named MHTML, the stored MHTML path is
            // cleared instead of being kept from an earlier import.
            if (node.Name == "MHTML" && node.InnerText != null)
            {
                // Written to a fixed temp path, which replaces any MHTML from a previous help
                // import.
                Tools.DecodeBase64ToFile(Path.GetTempPath() + "TempMHTMLFile.mhtml", node.InnerText);
                fileHelp.fileNameOfMHTML = Path.GetTempPath() + "TempMHTMLFile.mhtml";
            }
            else
            {
                fileHelp.fileNameOfMHTML = "";
            }
            return true;
        }

        private bool ImportConnection(XmlDocument doc, XmlNodeReader reader, string filename)
        {
            FileConnection fileConnection = workspace.GetLanguageSupported(language).fileConnection;
            fileConnection.FileName = filename;
            //clear all fileconnection that are from XML file
            fileConnection.name = "";
            // Resetting these first means settings absent from this file do not carry over from an
            // earlier connection import.
            fileConnection.fastReconnect = false;
            fileConnection.enableServerValidation = false;
            fileConnection.disableUserPromptForServerValidation = false;
            fileConnection.serverNames = "";
            fileConnection.certs.Clear();

            //get connection name first
            XmlNode profileNode = doc.LastChild.LastChild;
            // The profile is the last child of the root element. LocalName is used throughout so
            // namespace prefixes on the elements do not matter.
            foreach (XmlNode n in profileNode.ChildNodes)
            {
                switch (n.LocalName)
                {
                    case "Name":
                        fileConnection.name = n.InnerText;
                        break;
                    case "Eap":
                        XmlNodeList xmlNodeList = n.ChildNodes;
                        foreach (XmlNode xmln in xmlNodeList)
                        {
                            if (xmln.LocalName == "EapType")
                            {
                                XmlNodeList xmlNodesEapTypes = xmln.ChildNodes;
                                foreach (XmlNode xmlNodeEapTypes in xmlNodesEapTypes)
                                {
                                    if (xmlNodeEapTypes.LocalName == "FastReconnect")
                                    {
                                        // "0" and "1" are mapped directly. Any other text goes to
                                        // Convert.ToBoolean, which accepts "true" or "false" in
                                        // any case and throws FormatException otherwise.
                                        switch (xmlNodeEapTypes.InnerText)
                                        {
                                            case "0":
                                                fileConnection.fastReconnect = false;
                                                break;
                                            case "1":
                                                fileConnection.fastReconnect = true;
                                                break;
                                            default:
                                                fileConnection.fastReconnect =
                                                        Convert.ToBoolean(xmlNodeEapTypes.InnerText);
                                                break;
                                        }
                                    }
                                    else if (xmlNodeEapTypes.LocalName == "ServerValidation")
                                    {
                                        // The presence of a ServerValidation element alone turns
                                        // validation on, even when it has no child elements.
                                        fileConnection.enableServerValidation = true;
                                        XmlNodeList xmlNodesForSubChildNodes = xmlNodeEapTypes.ChildNodes;
                                        foreach (XmlNode xmlNodeForSubChildNodes in xmlNodesForSubChildNodes)
                                        {
                                            switch (xmlNodeForSubChildNodes.LocalName)
                                            {
                                                case "DisableUserPromptForServerValidation":
                                                    // Surrounding whitespace is trimmed before matching
                                                    // "0" or "1". The default branch passes the
                                                    // untrimmed text.
                                                    switch (xmlNodeForSubChildNodes.InnerText.Trim())
                                                    {
                                                        case "0":
                                                            fileConnection.disableUserPromptForServerValidation 
                                                                    = false;
                                                            break;
                                                        case "1":
                                                            fileConnection.disableUserPromptForServerValidation 
                                                                    = true;
                                                            break;
                                                        default:
                                                            fileConnection.disableUserPromptForServerValidation 
                                                                    = Convert.ToBoolean(xmlNodeForSubChildNodes.InnerText);
                                                            break;
                                                    }
                                                    break;
                                                case "ServerNames":
                                                    // Stored as one string. If the element repeats, the
                                                    // last one wins.
                                                    fileConnection.serverNames = xmlNodeForSubChildNodes.InnerText;
                                                    break;
                                                case "TrustedRootCA":
                                                    // Strip surrounding whitespace and line breaks
                                                    fileConnection.certs.Add(xmlNodeForSubChildNodes.InnerText.Trim(
                                                                " \r\n\t".ToCharArray()));
                                                    break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                }
            }
            return true;
        }

        private bool ImportRegister(XmlDocument doc, XmlNodeReader reader, string filename)
        {
            //left signup
            FileWizard fileWizard = workspace.GetLanguageSupported(language).fileWizard;
            fileWizard.FileName = filename;
            // Uses the domain name already in the master data, so a master file should have been
            // imported for these cuts to match the URLs.
            string https = SR.Https + workspace.fileMaster.masterDomainName + "/";
            foreach (XmlNode node in doc.LastChild.ChildNodes)
            {
                switch (node.Name)
                {
                    case "signup":
                        // Same length-based prefix cut as in ImportMaster. Unknown child elements
                        // are ignored.
                        fileWizard.fileSignup.FileUrl = node.InnerText.Substring(https.Length);
                        break;
                    case "renewal":
                        fileWizard.fileRenewal.FileUrl = node.InnerText.Substring(https.Length);
                        break;
                    case "passwordExpired":
                        fileWizard.filePasswordChange.FileUrl = node.InnerText.Substring(https.Length);
                        break;
                }
            }
            return true;
        }

        private bool ImportWizard(XmlDocument doc, XmlNodeReader reader, string filename)
        {
            // After MoveToContent the reader sits on the root. Read steps to the first child, so
            // purpose must be the root's first child element and postToUrl must follow it
            // directly. Otherwise ReadElementString throws XmlException.
            reader.Read(); // purpose
            string purpose = reader.ReadElementString("purpose");
            // The purpose text selects which wizard entry of the language receives this file.
            FileWizardN fileWizard = workspace.GetLanguageSupported(language).fileWizard.Get(purpose);
            fileWizard.FileName = filename;
            string postto = reader.ReadElementString("postToUrl").Replace("https://", "");
            postto = postto.Remove(0, postto.IndexOf("/") + 1);
            fileWizard.postTo = postto;

            // The first wizard import uses SR.Imported alone, later ones append 1, 2 and so on.
            // Because the counter is static, the suffix keeps counting across Importer instances.
            string panelname = SR.Imported + (importNumber == 0 ? "" : importNumber.ToString());

            WizardSubPanel panel;
            foreach (XmlNode node in doc.LastChild.ChildNodes)
            {
                switch (node.Name)
                {
                    case "panel-welcome":
                        // Welcome and plan panels are named with the generated name and selected
                        // in the wizard. The other panel types keep their own id attribute and are
                        // not selected here.
                        panel = AddPanel(workspace.panelCollection.panelWelcome, panelname);
                        fileWizard.selectedWelcome = panelname;
                        panel.Import(node);
                        break;
                    case "panel-plan":
                        panel = AddPanel(workspace.panelCollection.panelPlan, panelname);
                        fileWizard.selectedPlan = panelname;
                        panel.Import(node);
                        break;
                    case "panel-promotion":
                        // The id attribute is required. A missing one makes .Value throw and ends
                        // the import.
                        panel = AddPanel(workspace.panelCollection.panelPromo, node.Attributes.GetNamedItem("id").Value);
                        panel.Import(node);
                        break;
                    case "panel-personal":
                        panel = AddPanel(workspace.panelCollection.panelPersonal, node.Attributes.GetNamedItem("id").Value);
                        panel.Import(node);
                        break;
                    case "panel-contact":
                        panel = AddPanel(workspace.panelCollection.panelContact, node.Attributes.GetNamedItem("id").Value);
                        panel.Import(node);
                        break;
                    case "panel-privacy":
                        panel = AddPanel(workspace.panelCollection.panelPrivacy, node.Attributes.GetNamedItem("id").Value);
                        panel.Import(node);
                        break;
                    case "panel-billing":
                        panel = AddPanel(workspace.panelCollection.panelBilling, node.Attributes.GetNamedItem("id").Value);
                        panel.Import(node);
                        break;
                    case "panel-creditcard":
                        panel = AddPanel(workspace.panelCollection.panelCreditCard, node.Attributes.GetNamedItem("id").Value);
                        panel.Import(node);
                        break;
                    case "panel-coupon":
                        panel = AddPanel(workspace.panelCollection.panelCoupon, node.Attributes.GetNamedItem("id").Value);
                        panel.Import(node);
                        break;
                    case "panel-credentials":
                        panel = AddPanel(workspace.panelCollection.panelCredentials, node.Attributes.GetNamedItem("id").Value);
                        panel.Import(node);
                        break;
                    case "panel-terms":
                        panel = AddPanel(workspace.panelCollection.panelTerms, node.Attributes.GetNamedItem("id").Value);
                        panel.Import(node);
                        break;
                    case "panel-post":
                        panel = AddPanel(workspace.panelCollection.panelPost, node.Attributes.GetNamedItem("id").Value);
                        panel.Import(node);
                        break;
                    case "panel-finish":
                        panel = AddPanel(workspace.panelCollection.panelFinish, node.Attributes.GetNamedItem("id").Value);
                        panel.Import(node);
                        break;
                }

            }

            // Reached only when every panel imported without an exception, so a failed import
            // reuses the same name next time.
            importNumber++;

            return true;
        }

        /// <summary>
        /// Replaces any panel of the same name in the given list, then returns the new panel.
        /// </summary>
        private WizardSubPanel AddPanel(ArrayList panelList, string panelName)
        {
            //Remove the panel from its own panel list
            panelList.Remove(workspace.panelCollection.Get(panelList, panelName));

            // The panel is looked up again by name after Add, so the caller gets the object held
            // in panelList.
            workspace.panelCollection.Add(panelList, panelName);
            return workspace.panelCollection.Get(panelList, panelName);
        }

        private static XmlNode GetNode(XmlNode parentNode, string name)
        {
            // Searches direct children only and returns the first exact, case-sensitive name
            // match, or null when none matches.
            foreach (XmlNode node in parentNode.ChildNodes)
            {
                if (node.Name == name)
                {
                    return node;
                }
            }
            return null;
        }

        public static void ImportEditField(XmlNode panelNode, editField_t destination)
        {
            XmlNode node = Importer.GetNode(panelNode, destination.name);
            if (node != null)
            {
                // Attributes are reset to defaults before being applied, so a value from an
                // earlier import does not survive when this file omits that attribute.
                destination.displayed = true;
                destination.required = false;
                destination.maxlen = 0;
                destination.hint = "";
                destination.error = "";
                destination.readOnly = false;
                foreach (XmlAttribute atr in node.Attributes)
                {
                    switch(atr.Name)
                    {
                        case "required":
                            // Convert.ToBoolean accepts "true" or "false" in any case. Other text,
                            // including "1", throws FormatException to the caller.
                            destination.required = Convert.ToBoolean(atr.Value);
                            break;
                        case "maxlen":
                            // Parsed as base 10. Non-numeric text throws FormatException.
                            destination.maxlen = Convert.ToInt32(atr.Value, 10);
                            break;
                        case "hint":
                            destination.hint = atr.Value;
                            break;
                        case "error":
                            destination.error = atr.Value;
                            break;
                        case "readonly":
                            destination.readOnly = Convert.ToBoolean(atr.Value);
                            break;
                    }
                    
                }
                // InnerText joins the text of all nested elements, not just the element's direct
                // text.
                destination.content = node.InnerText;
            }
            else
            {
                // Only the displayed flag changes. Content and attributes keep their previous
                // values.
                destination.displayed = false;
            }
        }

        public static void ImportNonReadOnlyEditField(XmlNode panelNode, nonReadOnlyEditField_t destination)
        {
            XmlNode node = Importer.GetNode(panelNode, destination.name);
            if (node != null)
            {
                destination.displayed = true;
                destination.required = false;
                destination.maxlen = 0;
                destination.hint = "";
                destination.error = "";
                // Same as ImportEditField, except a readonly attribute is ignored because this
                // field type has no such setting.
                foreach (XmlAttribute atr in node.Attributes)
                {
                    switch (atr.Name)
                    {
                        case "required":
                            destination.required = Convert.ToBoolean(atr.Value);
                            break;
                        case "maxlen":
                            destination.maxlen = Convert.ToInt32(atr.Value, 10);
                            break;
                        case "hint":
                            destination.hint = atr.Value;
                            break;
                        case "error":
                            destination.error = atr.Value;
                            break;
                    }

                }
                destination.content = node.InnerText;
            }
            else
            {
                destination.displayed = false;
            }
        }

        public static void ImportComboBox(XmlNode panelNode, comboBox_t destination)
        {
            XmlNode node = Importer.GetNode(panelNode, destination.name);
            // A missing element leaves the combo box untouched, and no displayed flag is set.
            // Every child element needs a selected attribute, otherwise GetNamedItem returns null
            // and .Value throws. Options are added in document order.
            if (node != null)
            {
                destination.required = false;
                destination.hint = "";
                destination.error = "";
                destination.readOnly = false;
                foreach (XmlAttribute atr in node.Attributes)
                {
                    switch (atr.Name)
                    {
                        case "required":
                            destination.required = Convert.ToBoolean(atr.Value);
                            break;
                        case "hint":
                            destination.hint = atr.Value;
                            break;
                        case "error":
                            destination.error = atr.Value;
                            break;
                        case "readonly":
                            destination.readOnly = Convert.ToBoolean(atr.Value);
                            break;
                    }
                }
                //populate the combobox
                foreach (XmlNode n in node.ChildNodes)
                {
                    //n.InnerText is the name of the option
                    //selected of the option
                    destination.Add(n.InnerText, Convert.ToBoolean(n.Attributes.GetNamedItem("selected").Value));
                }
            }
        }

        public static void ImportCheckBox(XmlNode panelNode, checkBox_t destination)
        {
            XmlNode node = Importer.GetNode(panelNode, destination.name);
            if (node != null)
            {
                // The check flag is reset before the attribute is read, so a missing check
                // attribute means unchecked. A missing element leaves everything unchanged.
                destination.check = false;
                foreach (XmlAttribute atr in node.Attributes)
                {
                    switch (atr.Name)
                    {
                        case "check":
                            destination.check = Convert.ToBoolean(atr.Value);
                            break;
                    }

                }
                destination.content = node.InnerText;
            }
        }

        //This function returns the contents of a node by its name
        //It returns empty string if the node is not found
        public static string ImportString(XmlNode panelNode, string name)
        {
            XmlNode node = Importer.GetNode(panelNode, name);
            if (node != null)
            {
                return node.InnerText;
            }
            else
            {
                return "";
            }
        }

        public static WizardPlan ImportPlan(XmlNode planNode)
        {
            WizardPlan plan = null;
            // Any node not named plan gives null, so the caller must check the result.
            if (planNode.Name == "plan")
            {
                plan = new WizardPlan();
                //geting attribute "category"
                foreach (XmlAttribute atr in planNode.Attributes)
                {
                    switch (atr.Name)
                    {
                        case "category":
                            plan.category = atr.Value;
                            break;
                        case "selected":
                            //don't care
                            break;
                    }
                }

                //the description of the plan
                XmlNode node;
                // The title, description, fulldescription and includePanels elements are all
                // required. GetNode returns null for a missing one, and the next line throws.
                node = GetNode(planNode, "title");
                plan.title = node.InnerText;
                // The plan's name is the same as its title.
                plan.planName = plan.title;
                node = GetNode(planNode, "description");
                plan.description = node.InnerText;
                node = GetNode(planNode, "fulldescription");
                plan.fullDescription = node.InnerText;

                //the included panels in the plan
                string id;//id of the panel name
                node = GetNode(planNode, "includePanels");
                foreach (XmlNode n in node.ChildNodes)
                {
                    // Each included panel needs both id and name attributes. Unknown names are
                    // ignored, and a repeated panel type keeps the last id.
                    id = n.Attributes.GetNamedItem("id").Value;
                    switch (n.Attributes.GetNamedItem("name").Value)
                    {
                        case "panel-promotion":
                            plan.selectedPromo = id;
                            break;
                        case "panel-personal":
                            plan.selectedPersonal = id;
                            break;
                        case "panel-contact":
                            plan.selectedContact = id;
                            break;
                        case "panel-privacy":
                            plan.selectedPrivacy = id;
                            break;
                        case "panel-billing":
                            plan.selectedBilling = id;
                            break;
                        case "panel-creditcard":
                            plan.selectedCreditCard = id;
                            break;
                        case "panel-coupon":
                            plan.selectedCoupon = id;
                            break;
                        case "panel-credentials":
                            plan.selectedCredentials = id;
                            break;
                        case "panel-terms":
                            plan.selectedTerms = id;
                            break;
                        case "panel-post":
                            plan.selectedPost = id;
                            break;
                        case "panel-finish":
                            plan.selectedFinish = id;
                            break;
                    }
                }
            }
            return plan;
        }

    }  

}
