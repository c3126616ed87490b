/*
 * Gives the rest of the program typed access to localized text kept in an embedded resource set
 * named WispBuilder.SR. Each static member of SR passes one key constant from the nested Keys
 * class to Keys.GetString, which asks a single shared ResourceManager for the entry under the
 * culture held in Keys. Members that take parameters use the params overload, which runs the
 * looked-up text through String.Format before returning it. Setting SR.Culture changes the culture
 * for every later lookup in the process, because SR and Keys share one static field and nothing is
 * cached between calls.
 */
namespace WispBuilder {
    using System;


    /// <summary>
    ///    A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal class SR {
        /// <summary>
        /// Forwards both reads and writes to Keys.Culture, so SR and Keys share one static field
        /// and hold no separate copy here. Its starting value is null, and a null value lets
        /// ResourceManager choose the calling thread's CurrentUICulture at each lookup.
        /// </summary>
        public static System.Globalization.CultureInfo Culture {
            get {
                return SR.Keys.Culture;
			}
            // A new culture takes effect on the next getter or formatting call. Strings already
            // handed to callers keep the text of the culture that was in force when they were
            // read.
            set {
                SR.Keys.Culture = value;
            }
		}
		
        /// <summary>
        /// Looks up the entry keyed "WispBuilder" and does no formatting, so any braces in the
        /// stored text come back literally. ResourceManager.GetString returns null when the key is
        /// absent from every resource set in the fallback chain, and this getter passes that null
        /// on unchanged.
        /// </summary>
        public static string WispBuilder {
            get {
                return SR.Keys.GetString(SR.Keys.WispBuilder);
            }
        }
        
        
        /// <summary>
        /// Inside this method the name WispBuilder refers to the parameter, not to the static
        /// property above, so the caller's value is what reaches the format. The two arguments fill
        /// placeholders {0} and {1} in that order. For example, a stored format "{0} {1}" with the
        /// arguments "A" and "1.0" gives "A 1.0".
        /// </summary>
        public static string AboutBoxText(string WispBuilder, string version) {
            // Although it is named resourceFormat, this variable already holds the finished,
            // formatted text, because this overload of GetString formats the entry before
            // returning it.
            string resourceFormat = SR.Keys.GetString(SR.Keys.AboutBoxText, WispBuilder, version);
            return resourceFormat;
        }
        
        /// <summary>
        /// Takes a single value for placeholder {0}. If the stored text has no placeholder, the
        /// argument is ignored and the text comes back unchanged. If the text refers to {1} or
        /// higher, String.Format throws FormatException, because only one argument is supplied.
        /// </summary>
        public static string AboutBoxTitle(string WispBuilder) {
            string resourceFormat = SR.Keys.GetString(SR.Keys.AboutBoxTitle, WispBuilder);
            return resourceFormat;
        }
        
        /// <summary>
        /// Reads the resource again on every access. Two reads separated by a change to Culture can
        /// therefore return different text, so a caller that compares the result with an earlier
        /// read may see a mismatch.
        /// </summary>
        public static string DefaultLanguage {
            get {
                return SR.Keys.GetString(SR.Keys.DefaultLanguage);
            }
        }
        
        /// <summary>
        /// Uses its own key, DefaultLanguageFriendly, separate from the DefaultLanguage key above.
        /// The two entries are looked up independently, so if a satellite assembly supplies only
        /// one of them, the other falls back to a parent or neutral culture on its own.
        /// </summary>
        public static string DefaultLanguageFriendly {
            get {
                return SR.Keys.GetString(SR.Keys.DefaultLanguageFriendly);
            }
        }
        
        /// <summary>
        /// Each of the PublishCompleted members maps to its own key and takes no arguments. Any
        /// values a caller wants in the message must be joined to the returned text by the caller.
        /// </summary>
        public static string PublishCompletedTitle {
            get {
                return SR.Keys.GetString(SR.Keys.PublishCompletedTitle);
            }
        }
        
        public static string PublishCompletedSuccess {
            get {
                return SR.Keys.GetString(SR.Keys.PublishCompletedSuccess);
            }
        }
        
        /// <summary>
        /// Error1 and Error2 are separate resource entries with no formatting link between them.
        /// Joining them into one message is left to whoever reads both.
        /// </summary>
        public static string PublishCompletedError1 {
            get {
                return SR.Keys.GetString(SR.Keys.PublishCompletedError1);
            }
        }
        
        public static string PublishCompletedError2 {
            get {
                return SR.Keys.GetString(SR.Keys.PublishCompletedError2);
            }
        }
        
        /// <summary>
        /// Starts a run of MenuItem getters that differ only in their key. A missing entry returns
        /// null rather than throwing, so a caller that assigns the result to a control gets null
        /// text. If no usable resource set can be found at all, ResourceManager throws
        /// MissingManifestResourceException instead.
        /// </summary>
        public static string MenuItemFile {
            get {
                return SR.Keys.GetString(SR.Keys.MenuItemFile);
            }
        }
        
        public static string MenuItemNew {
            get {
                return SR.Keys.GetString(SR.Keys.MenuItemNew);
            }
        }
        
        public static string MenuItemOpen {
            get {
                return SR.Keys.GetString(SR.Keys.MenuItemOpen);
            }
        }
        
        public static string MenuItemImport {
            get {
                return SR.Keys.GetString(SR.Keys.MenuItemImport);
            }
        }
        
        public static string MenuItemSave {
            get {
                return SR.Keys.GetString(SR.Keys.MenuItemSave);
            }
        }
        
        public static string MenuItemSaveAs {
            get {
                return SR.Keys.GetString(SR.Keys.MenuItemSaveAs);
            }
        }
        
        public static string MenuItemExit {
            get {
                return SR.Keys.GetString(SR.Keys.MenuItemExit);
            }
        }
        
        /// <summary>
        /// The key strings are matched exactly, so MenuItemXml, MenuItemPreviewXml and
        /// XmlFileFilter are three unrelated entries despite their shared wording.
        /// </summary>
        public static string MenuItemXml {
            get {
                return SR.Keys.GetString(SR.Keys.MenuItemXml);
            }
        }
        
        public static string MenuItemPreviewXml {
            get {
                return SR.Keys.GetString(SR.Keys.MenuItemPreviewXml);
            }
        }
        
        public static string MenuItemPreviewWizard {
            get {
                return SR.Keys.GetString(SR.Keys.MenuItemPreviewWizard);
            }
        }
        
        public static string MenuItemValidate {
            get {
                return SR.Keys.GetString(SR.Keys.MenuItemValidate);
            }
        }
        
        /// <summary>
        /// MenuItemValidateAll and MenuItemValidate resolve separate keys. The All form does not
        /// derive its text from the single form.
        /// </summary>
        public static string MenuItemValidateAll {
            get {
                return SR.Keys.GetString(SR.Keys.MenuItemValidateAll);
            }
        }
        
        public static string MenuItemPublish {
            get {
                return SR.Keys.GetString(SR.Keys.MenuItemPublish);
            }
        }
        
        public static string MenuItemPublishAll {
            get {
                return SR.Keys.GetString(SR.Keys.MenuItemPublishAll);
            }
        }
        
        public static string MenuItemHelp {
            get {
                return SR.Keys.GetString(SR.Keys.MenuItemHelp);
            }
        }
        
        public static string MenuItemAbout {
            get {
                return SR.Keys.GetString(SR.Keys.MenuItemAbout);
            }
        }
        
        /// <summary>
        /// Like the other getters, this follows the Culture setting. The text returned is whatever
        /// the selected culture's resources hold for this key, which need not be in English.
        /// </summary>
        public static string MenuItemSameAsEnglish {
            get {
                return SR.Keys.GetString(SR.Keys.MenuItemSameAsEnglish);
            }
        }
        
        /// <summary>
        /// The key Validate is distinct from MenuItemValidate and ToolTipValidate. Each is its own
        /// resource entry, so editing one text leaves the others as they were.
        /// </summary>
        public static string Validate {
            get {
                return SR.Keys.GetString(SR.Keys.Validate);
            }
        }
        
        /// <summary>
        /// Starts the Friendly getters. They all go through the same ResourceManager, which keeps a
        /// culture's resource set once it has loaded it, so repeated reads here do not reload the
        /// resources.
        /// </summary>
        public static string FriendlyMaster {
            get {
                return SR.Keys.GetString(SR.Keys.FriendlyMaster);
            }
        }
        
        public static string FriendlyLanguage {
            get {
                return SR.Keys.GetString(SR.Keys.FriendlyLanguage);
            }
        }
        
        public static string FriendlySsids {
            get {
                return SR.Keys.GetString(SR.Keys.FriendlySsids);
            }
        }
        
        public static string FriendlyBranding {
            get {
                return SR.Keys.GetString(SR.Keys.FriendlyBranding);
            }
        }
        
        public static string FriendlyLocation {
            get {
                return SR.Keys.GetString(SR.Keys.FriendlyLocation);
            }
        }
        
        public static string FriendlyHelp {
            get {
                return SR.Keys.GetString(SR.Keys.FriendlyHelp);
            }
        }
        
        public static string FriendlyConnection {
            get {
                return SR.Keys.GetString(SR.Keys.FriendlyConnection);
            }
        }
        
        /// <summary>
        /// FriendlyWizard and FriendlyWizardPanels are separate keys. Their texts are not tied to
        /// each other or to the SchemaPathWizard entries further down.
        /// </summary>
        public static string FriendlyWizard {
            get {
                return SR.Keys.GetString(SR.Keys.FriendlyWizard);
            }
        }
        
        public static string FriendlySignup {
            get {
                return SR.Keys.GetString(SR.Keys.FriendlySignup);
            }
        }
        
        public static string FriendlyRenewal {
            get {
                return SR.Keys.GetString(SR.Keys.FriendlyRenewal);
            }
        }
        
        public static string FriendlyPassword {
            get {
                return SR.Keys.GetString(SR.Keys.FriendlyPassword);
            }
        }
        
        public static string FriendlyWizardPanels {
            get {
                return SR.Keys.GetString(SR.Keys.FriendlyWizardPanels);
            }
        }
        
        public static string FriendlyWelcome {
            get {
                return SR.Keys.GetString(SR.Keys.FriendlyWelcome);
            }
        }
        
        public static string FriendlyPlan {
            get {
                return SR.Keys.GetString(SR.Keys.FriendlyPlan);
            }
        }
        
        public static string FriendlyPromo {
            get {
                return SR.Keys.GetString(SR.Keys.FriendlyPromo);
            }
        }
        
        public static string FriendlyPersonal {
            get {
                return SR.Keys.GetString(SR.Keys.FriendlyPersonal);
            }
        }
        
        public static string FriendlyContact {
            get {
                return SR.Keys.GetString(SR.Keys.FriendlyContact);
            }
        }
        
        public static string FriendlyPrivacy {
            get {
                return SR.Keys.GetString(SR.Keys.FriendlyPrivacy);
            }
        }
        
        /// <summary>
        /// Returns only display text looked up by key. No field data or user input passes through
        /// this or any other plain getter, so its output depends only on the key and the culture.
        /// </summary>
        public static string FriendlyCreditCard {
            get {
                return SR.Keys.GetString(SR.Keys.FriendlyCreditCard);
            }
        }
        
        public static string FriendlyBilling {
            get {
                return SR.Keys.GetString(SR.Keys.FriendlyBilling);
            }
        }
        
        public static string FriendlyCoupon {
            get {
                return SR.Keys.GetString(SR.Keys.FriendlyCoupon);
            }
        }
        
        public static string FriendlyCredentials {
            get {
                return SR.Keys.GetString(SR.Keys.FriendlyCredentials);
            }
        }
        
        public static string FriendlyTerms {
            get {
                return SR.Keys.GetString(SR.Keys.FriendlyTerms);
            }
        }
        
        public static string FriendlyPost {
            get {
                return SR.Keys.GetString(SR.Keys.FriendlyPost);
            }
        }
        
        public static string FriendlyFinish {
            get {
                return SR.Keys.GetString(SR.Keys.FriendlyFinish);
            }
        }
        
        /// <summary>
        /// Starts the ToolTip members. Most are plain getters. The ones declared as methods with
        /// parameters (ToolTipPreview, ToolTipPanel, ToolTipAdd, ToolTipAll and ToolTipBody) format
        /// their entries, and they use the argument only if the stored text contains {0}.
        /// </summary>
        public static string ToolTipXmlFileName {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipXmlFileName);
            }
        }
        
        public static string ToolTipBrowse {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipBrowse);
            }
        }
        
        public static string ToolTipDomainName {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipDomainName);
            }
        }
        
        /// <summary>
        /// ToolTipTtl and the TTL getter further down use different keys that differ in case as
        /// well as prefix. The resource lookup is case-sensitive, because IgnoreCase is left at its
        /// default of false.
        /// </summary>
        public static string ToolTipTtl {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipTtl);
            }
        }
        
        public static string ToolTipFriendlyName {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipFriendlyName);
            }
        }
        
        public static string ToolTipServiceDescription {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipServiceDescription);
            }
        }
        
        public static string ToolTipPostConnectedAction {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipPostConnectedAction);
            }
        }
        
        public static string ToolTipLogo {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipLogo);
            }
        }
        
        public static string ToolTipWizardBanner {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipWizardBanner);
            }
        }
        
        /// <summary>
        /// The single string becomes args[0] through the params array. A null name is still wrapped
        /// in a one-element array, and String.Format prints a null argument as an empty string. A
        /// null name therefore returns the text with {0} removed rather than throwing.
        /// </summary>
        public static string ToolTipPreview(string name) {
            string resourceFormat = SR.Keys.GetString(SR.Keys.ToolTipPreview, name);
            return resourceFormat;
        }
        
        /// <summary>
        /// A plain getter placed between two formatting methods. Because it reads without
        /// arguments, a {0} in its stored text would come back literally instead of being filled.
        /// </summary>
        public static string ToolTipMhtml {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipMhtml);
            }
        }
        
        public static string ToolTipValidate {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipValidate);
            }
        }
        
        /// <summary>
        /// For example, a stored entry "Panel {0}" with panelName "Welcome" gives "Panel Welcome".
        /// Braces that are meant literally in the stored text of this or any other formatting
        /// member must be doubled ({{ and }}), or String.Format throws FormatException.
        /// </summary>
        public static string ToolTipPanel(string panelName) {
            string resourceFormat = SR.Keys.GetString(SR.Keys.ToolTipPanel, panelName);
            return resourceFormat;
        }
        
        public static string ToolTipCheckedByDefault {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipCheckedByDefault);
            }
        }
        
        /// <summary>
        /// ToolTipButtonAdd, ToolTipButtonRemove and ToolTipButtonRename are separate from the Add,
        /// Remove and RenameSelected getters further down, although the names overlap.
        /// </summary>
        public static string ToolTipButtonAdd {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipButtonAdd);
            }
        }
        
        public static string ToolTipButtonRemove {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipButtonRemove);
            }
        }
        
        public static string ToolTipButtonRename {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipButtonRename);
            }
        }
        
        public static string ToolTipComboBox {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipComboBox);
            }
        }
        
        /// <summary>
        /// The ToolTipEditField getters share only a prefix, and each resolves its own key. Adding
        /// another one needs a matching constant in Keys and an entry in the resources; without the
        /// entry the getter returns null, and a culture lacking it falls back to the neutral text.
        /// </summary>
        public static string ToolTipEditFieldValue {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipEditFieldValue);
            }
        }
        
        public static string ToolTipEditFieldError {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipEditFieldError);
            }
        }
        
        public static string ToolTipEditFieldHint {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipEditFieldHint);
            }
        }
        
        public static string ToolTipEditFieldDisplayed {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipEditFieldDisplayed);
            }
        }
        
        public static string ToolTipEditFieldRequired {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipEditFieldRequired);
            }
        }
        
        public static string ToolTipEditFieldReadOnly {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipEditFieldReadOnly);
            }
        }
        
        public static string ToolTipEditFieldMaximumLength {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipEditFieldMaximumLength);
            }
        }
        
        public static string ToolTipGeneralTitle {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipGeneralTitle);
            }
        }
        
        public static string ToolTipGeneralSubtitle {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipGeneralSubtitle);
            }
        }
        
        public static string ToolTipGeneralBody {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipGeneralBody);
            }
        }
        
        public static string ToolTipTerms {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipTerms);
            }
        }
        
        public static string ToolTipFinishInfo {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipFinishInfo);
            }
        }
        
        public static string ToolTipFileVersion {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipFileVersion);
            }
        }
        
        public static string ToolTipFileUrl {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipFileUrl);
            }
        }
        
        public static string ToolTipPostUrl {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipPostUrl);
            }
        }
        
        /// <summary>
        /// The key ToolTipTreeview is matched with exactly this casing. An entry stored as
        /// "ToolTipTreeView" would not be found, and the getter would return null.
        /// </summary>
        public static string ToolTipTreeview {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipTreeview);
            }
        }
        
        public static string ToolTipAddLanguage {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipAddLanguage);
            }
        }
        
        public static string ToolTipAllLanguage {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipAllLanguage);
            }
        }
        
        public static string ToolTipConnectionName {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipConnectionName);
            }
        }
        
        public static string ToolTipEnableServerValidation {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipEnableServerValidation);
            }
        }
        
        public static string ToolTipEnableServerNames {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipEnableServerNames);
            }
        }
        
        public static string ToolTipServerNames {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipServerNames);
            }
        }
        
        /// <summary>
        /// The lookup matches this key string exactly as it stands, ToolTipAddCerificates, with
        /// case sensitivity. The resource entry must carry the identical spelling to be returned.
        /// </summary>
        public static string ToolTipAddCerificates {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipAddCerificates);
            }
        }
        
        public static string ToolTipAllCerificates {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipAllCerificates);
            }
        }
        
        public static string ToolTipDisableUserPrompt {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipDisableUserPrompt);
            }
        }
        
        public static string ToolTipFastReconnect {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipFastReconnect);
            }
        }
        
        /// <summary>
        /// ToolTipAddPanel and ToolTipAllPanel return fixed entries. The parameterized ToolTipAdd
        /// and ToolTipAll below are the ones that insert a caller-supplied name.
        /// </summary>
        public static string ToolTipAddPanel {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipAddPanel);
            }
        }
        
        public static string ToolTipAllPanel {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipAllPanel);
            }
        }
        
        public static string ToolTipAddPlan {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipAddPlan);
            }
        }
        
        public static string ToolTipAllPlan {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipAllPlan);
            }
        }
        
        /// <summary>
        /// Unlike ToolTipAddLanguage, ToolTipAddPanel and ToolTipAddPlan, which return fixed
        /// entries, this method formats its entry with the caller's name as argument {0}.
        /// </summary>
        public static string ToolTipAdd(string name) {
            string resourceFormat = SR.Keys.GetString(SR.Keys.ToolTipAdd, name);
            return resourceFormat;
        }
        
        /// <summary>
        /// Formats with one argument. The ToolTipAll key is separate from ToolTipAllLanguage,
        /// ToolTipAllPanel and ToolTipAllPlan, so changing one entry leaves the others unchanged.
        /// </summary>
        public static string ToolTipAll(string name) {
            string resourceFormat = SR.Keys.GetString(SR.Keys.ToolTipAll, name);
            return resourceFormat;
        }
        
        /// <summary>
        /// If the ToolTipBody entry is missing, the lookup yields null and String.Format throws
        /// ArgumentNullException. This is unlike the plain getters, which simply return null for a
        /// missing key.
        /// </summary>
        public static string ToolTipBody(string name) {
            string resourceFormat = SR.Keys.GetString(SR.Keys.ToolTipBody, name);
            return resourceFormat;
        }
        
        /// <summary>
        /// The key ToolTipSSID, in upper case, is distinct from Ssid and the Ssid-prefixed keys
        /// further down. Exact case decides which entry is found.
        /// </summary>
        public static string ToolTipSSID {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipSSID);
            }
        }
        
        public static string ToolTipConnection {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipConnection);
            }
        }
        
        public static string ToolTipAuthentication {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipAuthentication);
            }
        }
        
        public static string ToolTipEncryption {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipEncryption);
            }
        }
        
        public static string ToolTipPriority {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipPriority);
            }
        }
        
        /// <summary>
        /// ToolTipIEEE8021X and SsidIeee8021x differ in case and prefix and resolve different
        /// entries. Neither getter reads the other.
        /// </summary>
        public static string ToolTipIEEE8021X {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipIEEE8021X);
            }
        }
        
        public static string ToolTipNon8021X {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipNon8021X);
            }
        }
        
        public static string ToolTipKeyIndex {
            get {
                return SR.Keys.GetString(SR.Keys.ToolTipKeyIndex);
            }
        }
        
        /// <summary>
        /// Starts the file-filter and dialog getters. They return the stored text without passing
        /// it through String.Format, so the entry reaches the caller exactly as it is stored for
        /// the effective culture.
        /// </summary>
        public static string XmlFileFilter {
            get {
                return SR.Keys.GetString(SR.Keys.XmlFileFilter);
            }
        }
        
        public static string WispFileFilter {
            get {
                return SR.Keys.GetString(SR.Keys.WispFileFilter);
            }
        }
        
        public static string ImageFileFilter {
            get {
                return SR.Keys.GetString(SR.Keys.ImageFileFilter);
            }
        }
        
        public static string MhtmlFileFilter {
            get {
                return SR.Keys.GetString(SR.Keys.MhtmlFileFilter);
            }
        }
        
        public static string LabelFileNameWizardHeaderText {
            get {
                return SR.Keys.GetString(SR.Keys.LabelFileNameWizardHeaderText);
            }
        }
        
        public static string LabelFileNameForLogo {
            get {
                return SR.Keys.GetString(SR.Keys.LabelFileNameForLogo);
            }
        }
        
        public static string ImageOpenDialog {
            get {
                return SR.Keys.GetString(SR.Keys.ImageOpenDialog);
            }
        }
        
        public static string OpenFileDialogTitle {
            get {
                return SR.Keys.GetString(SR.Keys.OpenFileDialogTitle);
            }
        }
        
        public static string SaveAsFileDialogTitle {
            get {
                return SR.Keys.GetString(SR.Keys.SaveAsFileDialogTitle);
            }
        }
        
        public static string MhtmlFileDialogTitle {
            get {
                return SR.Keys.GetString(SR.Keys.MhtmlFileDialogTitle);
            }
        }
        
        public static string XmlImportFileDialog {
            get {
                return SR.Keys.GetString(SR.Keys.XmlImportFileDialog);
            }
        }
        
        /// <summary>
        /// A plain lookup with no arguments, so the returned text cannot mention a specific file or
        /// state unless that wording is fixed in the resource itself.
        /// </summary>
        public static string ExitDialogText {
            get {
                return SR.Keys.GetString(SR.Keys.ExitDialogText);
            }
        }
        
        /// <summary>
        /// Starts the Error members. The plain getters here return fixed text. ErrorXmlFile,
        /// ErrorXmlFileNameBlank, ErrorSsidPriority, ErrorRequiredFieldMissing and
        /// ErrorLanguageHeader are methods that format their entries with values from the caller.
        /// </summary>
        public static string ErrorViewDetails {
            get {
                return SR.Keys.GetString(SR.Keys.ErrorViewDetails);
            }
        }
        
        public static string ErrorDefaultPanelRename {
            get {
                return SR.Keys.GetString(SR.Keys.ErrorDefaultPanelRename);
            }
        }
        
        public static string ErrorDefaultPanelRemove {
            get {
                return SR.Keys.GetString(SR.Keys.ErrorDefaultPanelRemove);
            }
        }
        
        public static string ErrorLanguageExists {
            get {
                return SR.Keys.GetString(SR.Keys.ErrorLanguageExists);
            }
        }
        
        public static string ErrorLanguageDoesNotExist {
            get {
                return SR.Keys.GetString(SR.Keys.ErrorLanguageDoesNotExist);
            }
        }
        
        /// <summary>
        /// ErrorItemExists and ErrorPlanExists are fixed texts. Neither takes the duplicate's name,
        /// so a caller that wants the name shown must append it.
        /// </summary>
        public static string ErrorItemExists {
            get {
                return SR.Keys.GetString(SR.Keys.ErrorItemExists);
            }
        }
        
        public static string ErrorPlanExists {
            get {
                return SR.Keys.GetString(SR.Keys.ErrorPlanExists);
            }
        }
        
        public static string ErrorDefaultLanguageRename {
            get {
                return SR.Keys.GetString(SR.Keys.ErrorDefaultLanguageRename);
            }
        }
        
        public static string ErrorDefaultLanguageRemove {
            get {
                return SR.Keys.GetString(SR.Keys.ErrorDefaultLanguageRemove);
            }
        }
        
        public static string ErrorOpeningWispFile {
            get {
                return SR.Keys.GetString(SR.Keys.ErrorOpeningWispFile);
            }
        }
        
        public static string ErrorSavingWispFile {
            get {
                return SR.Keys.GetString(SR.Keys.ErrorSavingWispFile);
            }
        }
        
        public static string ErrorAddEmpty {
            get {
                return SR.Keys.GetString(SR.Keys.ErrorAddEmpty);
            }
        }
        
        public static string ErrorNoneSelected {
            get {
                return SR.Keys.GetString(SR.Keys.ErrorNoneSelected);
            }
        }
        
        public static string ErrorRenameOne {
            get {
                return SR.Keys.GetString(SR.Keys.ErrorRenameOne);
            }
        }
        
        /// <summary>
        /// The name fills {0}. For example, a stored "Bad file {0}" with name "a.xml" returns "Bad
        /// file a.xml".
        /// </summary>
        public static string ErrorXmlFile(string name) {
            string resourceFormat = SR.Keys.GetString(SR.Keys.ErrorXmlFile, name);
            return resourceFormat;
        }
        
        public static string ErrorBase64 {
            get {
                return SR.Keys.GetString(SR.Keys.ErrorBase64);
            }
        }
        
        /// <summary>
        /// Formats its entry with the caller's name as {0}. This uses a different key from
        /// ErrorXmlFile above, even though both take one name.
        /// </summary>
        public static string ErrorXmlFileNameBlank(string name) {
            string resourceFormat = SR.Keys.GetString(SR.Keys.ErrorXmlFileNameBlank, name);
            return resourceFormat;
        }
        
        /// <summary>
        /// Takes the value as a string, so any number must be converted by the caller first. The
        /// conversion then follows whatever culture the caller used, not the Culture setting here.
        /// </summary>
        public static string ErrorSsidPriority(string name) {
            string resourceFormat = SR.Keys.GetString(SR.Keys.ErrorSsidPriority, name);
            return resourceFormat;
        }
        
        /// <summary>
        /// fieldName fills {0}. Passing an already localized field label keeps the message in a
        /// single language, because the surrounding text comes from the same culture lookup.
        /// </summary>
        public static string ErrorRequiredFieldMissing(string fieldName) {
            string resourceFormat = SR.Keys.GetString(SR.Keys.ErrorRequiredFieldMissing, fieldName);
            return resourceFormat;
        }
        
        /// <summary>
        /// The language fills {0} and the errors fill {1}. For example, a stored "{0}: {1}" with
        /// "fr" and "x missing" gives "fr: x missing". Swapping the arguments swaps where they
        /// appear, because placement follows the index, not the parameter name.
        /// </summary>
        public static string ErrorLanguageHeader(string language, string errors) {
            string resourceFormat = SR.Keys.GetString(SR.Keys.ErrorLanguageHeader, language, errors);
            return resourceFormat;
        }
        
        public static string ErrorValidate {
            get {
                return SR.Keys.GetString(SR.Keys.ErrorValidate);
            }
        }
        
        public static string ErrorImportBadFormat {
            get {
                return SR.Keys.GetString(SR.Keys.ErrorImportBadFormat);
            }
        }
        
        public static string ErrorImport {
            get {
                return SR.Keys.GetString(SR.Keys.ErrorImport);
            }
        }
        
        public static string ErrorTabLanguage {
            get {
                return SR.Keys.GetString(SR.Keys.ErrorTabLanguage);
            }
        }
        
        public static string ErrorTabFile {
            get {
                return SR.Keys.GetString(SR.Keys.ErrorTabFile);
            }
        }
        
        /// <summary>
        /// A fixed message with no placeholder filled here, so the limit it describes lives only in
        /// the resource text and in whatever code performs the check.
        /// </summary>
        public static string ErrorGreaterThanZero {
            get {
                return SR.Keys.GetString(SR.Keys.ErrorGreaterThanZero);
            }
        }
        
        public static string ErrorInvalidNumber {
            get {
                return SR.Keys.GetString(SR.Keys.ErrorInvalidNumber);
            }
        }
        
        public static string ErrorCopyFile {
            get {
                return SR.Keys.GetString(SR.Keys.ErrorCopyFile);
            }
        }
        
        /// <summary>
        /// The Assert-prefixed getters resolve through the same Culture setting as the other texts,
        /// so their wording changes when Culture does.
        /// </summary>
        public static string AssertSubFilesPublish {
            get {
                return SR.Keys.GetString(SR.Keys.AssertSubFilesPublish);
            }
        }
        
        public static string AssertSubFilesValidate {
            get {
                return SR.Keys.GetString(SR.Keys.AssertSubFilesValidate);
            }
        }
        
        public static string AssertPurposeUnknown {
            get {
                return SR.Keys.GetString(SR.Keys.AssertPurposeUnknown);
            }
        }
        
        public static string AssertDialogResultUnknown {
            get {
                return SR.Keys.GetString(SR.Keys.AssertDialogResultUnknown);
            }
        }
        
        public static string AssertParentLanguageNotFound {
            get {
                return SR.Keys.GetString(SR.Keys.AssertParentLanguageNotFound);
            }
        }
        
        public static string AssertFileInformationControlInvalidField {
            get {
                return SR.Keys.GetString(SR.Keys.AssertFileInformationControlInvalidField);
            }
        }
        
        /// <summary>
        /// PromptRename and RenameUpdatePanelSelections are separate entries. Reading one does not
        /// load or affect the other.
        /// </summary>
        public static string PromptRename {
            get {
                return SR.Keys.GetString(SR.Keys.PromptRename);
            }
        }
        
        public static string RenameUpdatePanelSelections {
            get {
                return SR.Keys.GetString(SR.Keys.RenameUpdatePanelSelections);
            }
        }
        
        public static string PromptLanguage {
            get {
                return SR.Keys.GetString(SR.Keys.PromptLanguage);
            }
        }
        
        /// <summary>
        /// ValidationSuccess and ValidationSuccessText are independent keys. Each can fall back to
        /// a different culture if only one is translated.
        /// </summary>
        public static string ValidationSuccess {
            get {
                return SR.Keys.GetString(SR.Keys.ValidationSuccess);
            }
        }
        
        public static string ValidationSuccessText {
            get {
                return SR.Keys.GetString(SR.Keys.ValidationSuccessText);
            }
        }
        
        public static string ValidationFail {
            get {
                return SR.Keys.GetString(SR.Keys.ValidationFail);
            }
        }
        
        public static string ValidationFileNotFound {
            get {
                return SR.Keys.GetString(SR.Keys.ValidationFileNotFound);
            }
        }
        
        public static string ValidationEventProblem {
            get {
                return SR.Keys.GetString(SR.Keys.ValidationEventProblem);
            }
        }
        
        /// <summary>
        /// Returns the text stored under LogoImage, not image data, because the lookup uses
        /// GetString. A non-string resource under this key would make GetString throw
        /// InvalidOperationException.
        /// </summary>
        public static string LogoImage {
            get {
                return SR.Keys.GetString(SR.Keys.LogoImage);
            }
        }
        
        public static string WizardImage {
            get {
                return SR.Keys.GetString(SR.Keys.WizardImage);
            }
        }
        
        public static string BrandingInfo {
            get {
                return SR.Keys.GetString(SR.Keys.BrandingInfo);
            }
        }
        
        public static string BrandingFriendlyName {
            get {
                return SR.Keys.GetString(SR.Keys.BrandingFriendlyName);
            }
        }
        
        public static string BrandingServiceDescription {
            get {
                return SR.Keys.GetString(SR.Keys.BrandingServiceDescription);
            }
        }
        
        public static string BrandingPostConnectedAction {
            get {
                return SR.Keys.GetString(SR.Keys.BrandingPostConnectedAction);
            }
        }
        
        public static string BrandingGroupBoxImageText {
            get {
                return SR.Keys.GetString(SR.Keys.BrandingGroupBoxImageText);
            }
        }
        
        /// <summary>
        /// The name fills {0} in the BrandingImageFileName entry. LogoImage and WizardImage above
        /// are fixed strings that a caller could pass in as this name.
        /// </summary>
        public static string BrandingImageFileName(string name) {
            string resourceFormat = SR.Keys.GetString(SR.Keys.BrandingImageFileName, name);
            return resourceFormat;
        }
        
        /// <summary>
        /// Looks up the key HelpMthml exactly as written. It does not share an entry with
        /// ToolTipMhtml or MhtmlFileFilter.
        /// </summary>
        public static string HelpMthml {
            get {
                return SR.Keys.GetString(SR.Keys.HelpMthml);
            }
        }
        
        public static string ConnectionName {
            get {
                return SR.Keys.GetString(SR.Keys.ConnectionName);
            }
        }
        
        /// <summary>
        /// The key ConnectionSeverValidation is matched literally, so the resource entry must use
        /// this same string for the lookup to succeed.
        /// </summary>
        public static string ConnectionSeverValidation {
            get {
                return SR.Keys.GetString(SR.Keys.ConnectionSeverValidation);
            }
        }
        
        public static string ConnectionEnableSeverValidation {
            get {
                return SR.Keys.GetString(SR.Keys.ConnectionEnableSeverValidation);
            }
        }
        
        public static string ConnectionEnableSeverNames {
            get {
                return SR.Keys.GetString(SR.Keys.ConnectionEnableSeverNames);
            }
        }
        
        public static string ConnectionCertificates {
            get {
                return SR.Keys.GetString(SR.Keys.ConnectionCertificates);
            }
        }
        
        public static string ConnectionDisableUserPromptForServerValidation {
            get {
                return SR.Keys.GetString(SR.Keys.ConnectionDisableUserPromptForServerValidation);
            }
        }
        
        public static string ConnectionEnableFastReconnect {
            get {
                return SR.Keys.GetString(SR.Keys.ConnectionEnableFastReconnect);
            }
        }
        
        /// <summary>
        /// The getter qualifies SR.Keys.Location. An unqualified Location inside SR would name this
        /// property itself, and the getter would call itself without end.
        /// </summary>
        public static string Location {
            get {
                return SR.Keys.GetString(SR.Keys.Location);
            }
        }
        
        public static string LocationOperator {
            get {
                return SR.Keys.GetString(SR.Keys.LocationOperator);
            }
        }
        
        public static string LocationAddress {
            get {
                return SR.Keys.GetString(SR.Keys.LocationAddress);
            }
        }
        
        public static string LocationCity {
            get {
                return SR.Keys.GetString(SR.Keys.LocationCity);
            }
        }
        
        public static string LocationState {
            get {
                return SR.Keys.GetString(SR.Keys.LocationState);
            }
        }
        
        public static string LocationZipcode {
            get {
                return SR.Keys.GetString(SR.Keys.LocationZipcode);
            }
        }
        
        public static string LocationCountry {
            get {
                return SR.Keys.GetString(SR.Keys.LocationCountry);
            }
        }
        
        /// <summary>
        /// Languages is a plain lookup. Which languages the program supports is not decided here;
        /// it depends on the resource sets shipped beside the assembly.
        /// </summary>
        public static string Languages {
            get {
                return SR.Keys.GetString(SR.Keys.Languages);
            }
        }
        
        /// <summary>
        /// Starts the Ssid getters. Each is independent of the ToolTip entries that share words
        /// with it, so changing a label does not change its tooltip.
        /// </summary>
        public static string Ssid {
            get {
                return SR.Keys.GetString(SR.Keys.Ssid);
            }
        }
        
        public static string SsidConnection {
            get {
                return SR.Keys.GetString(SR.Keys.SsidConnection);
            }
        }
        
        public static string SsidAuthentication {
            get {
                return SR.Keys.GetString(SR.Keys.SsidAuthentication);
            }
        }
        
        public static string SsidEncryption {
            get {
                return SR.Keys.GetString(SR.Keys.SsidEncryption);
            }
        }
        
        public static string SsidPriority {
            get {
                return SR.Keys.GetString(SR.Keys.SsidPriority);
            }
        }
        
        public static string SsidIeee8021x {
            get {
                return SR.Keys.GetString(SR.Keys.SsidIeee8021x);
            }
        }
        
        public static string SsidNon8021x {
            get {
                return SR.Keys.GetString(SR.Keys.SsidNon8021x);
            }
        }
        
        public static string SsidKeyIndex {
            get {
                return SR.Keys.GetString(SR.Keys.SsidKeyIndex);
            }
        }
        
        /// <summary>
        /// The WizardN keys keep their capital N as part of the string. The lookup needs it to
        /// match exactly.
        /// </summary>
        public static string WizardNNoPlanPanel {
            get {
                return SR.Keys.GetString(SR.Keys.WizardNNoPlanPanel);
            }
        }
        
        public static string WizardNNoPlanPanelTab {
            get {
                return SR.Keys.GetString(SR.Keys.WizardNNoPlanPanelTab);
            }
        }
        
        public static string WizardNAddTab {
            get {
                return SR.Keys.GetString(SR.Keys.WizardNAddTab);
            }
        }
        
        public static string PlanNameToAdd {
            get {
                return SR.Keys.GetString(SR.Keys.PlanNameToAdd);
            }
        }
        
        public static string WizardNRequiredBySchema {
            get {
                return SR.Keys.GetString(SR.Keys.WizardNRequiredBySchema);
            }
        }
        
        public static string CheckBoxCheckedByDefault {
            get {
                return SR.Keys.GetString(SR.Keys.CheckBoxCheckedByDefault);
            }
        }
        
        /// <summary>
        /// Value, Hint, Error, ReadOnly and Required are short keys, and each getter names SR.Keys
        /// explicitly so that it refers to the constant and not back to the SR property of the same
        /// name.
        /// </summary>
        public static string Value {
            get {
                return SR.Keys.GetString(SR.Keys.Value);
            }
        }
        
        public static string Hint {
            get {
                return SR.Keys.GetString(SR.Keys.Hint);
            }
        }
        
        public static string Error {
            get {
                return SR.Keys.GetString(SR.Keys.Error);
            }
        }
        
        public static string ReadOnly {
            get {
                return SR.Keys.GetString(SR.Keys.ReadOnly);
            }
        }
        
        public static string Required {
            get {
                return SR.Keys.GetString(SR.Keys.Required);
            }
        }
        
        public static string MaximumLength {
            get {
                return SR.Keys.GetString(SR.Keys.MaximumLength);
            }
        }
        
        public static string FileName {
            get {
                return SR.Keys.GetString(SR.Keys.FileName);
            }
        }
        
        public static string Version {
            get {
                return SR.Keys.GetString(SR.Keys.Version);
            }
        }
        
        public static string Title {
            get {
                return SR.Keys.GetString(SR.Keys.Title);
            }
        }
        
        public static string Subtitle {
            get {
                return SR.Keys.GetString(SR.Keys.Subtitle);
            }
        }
        
        public static string Body {
            get {
                return SR.Keys.GetString(SR.Keys.Body);
            }
        }
        
        public static string DomainName {
            get {
                return SR.Keys.GetString(SR.Keys.DomainName);
            }
        }
        
        /// <summary>
        /// TTL is looked up with this exact upper-case key, separate from ToolTipTtl, because the
        /// lookup is case-sensitive.
        /// </summary>
        public static string TTL {
            get {
                return SR.Keys.GetString(SR.Keys.TTL);
            }
        }
        
        public static string Url {
            get {
                return SR.Keys.GetString(SR.Keys.Url);
            }
        }
        
        public static string PostTo {
            get {
                return SR.Keys.GetString(SR.Keys.PostTo);
            }
        }
        
        public static string FileInformation {
            get {
                return SR.Keys.GetString(SR.Keys.FileInformation);
            }
        }
        
        public static string Category {
            get {
                return SR.Keys.GetString(SR.Keys.Category);
            }
        }
        
        public static string Description {
            get {
                return SR.Keys.GetString(SR.Keys.Description);
            }
        }
        
        public static string FullDescription {
            get {
                return SR.Keys.GetString(SR.Keys.FullDescription);
            }
        }
        
        public static string Terms {
            get {
                return SR.Keys.GetString(SR.Keys.Terms);
            }
        }
        
        public static string Info {
            get {
                return SR.Keys.GetString(SR.Keys.Info);
            }
        }
        
        /// <summary>
        /// The DefaultPanel and DefaultPlan getters return localized text. Each read can differ
        /// after Culture changes, so a stored copy used as an identifier may no longer equal a
        /// fresh read taken under another culture.
        /// </summary>
        public static string DefaultPanelName {
            get {
                return SR.Keys.GetString(SR.Keys.DefaultPanelName);
            }
        }
        
        public static string DefaultPanelTitle {
            get {
                return SR.Keys.GetString(SR.Keys.DefaultPanelTitle);
            }
        }
        
        public static string DefaultPanelSubTitle {
            get {
                return SR.Keys.GetString(SR.Keys.DefaultPanelSubTitle);
            }
        }
        
        public static string DefaultPanelBody {
            get {
                return SR.Keys.GetString(SR.Keys.DefaultPanelBody);
            }
        }
        
        public static string DefaultPlanName {
            get {
                return SR.Keys.GetString(SR.Keys.DefaultPlanName);
            }
        }
        
        public static string DefaultPlanTitle {
            get {
                return SR.Keys.GetString(SR.Keys.DefaultPlanTitle);
            }
        }
        
        public static string DefaultPlanCategory {
            get {
                return SR.Keys.GetString(SR.Keys.DefaultPlanCategory);
            }
        }
        
        public static string DefaultPlanDescription {
            get {
                return SR.Keys.GetString(SR.Keys.DefaultPlanDescription);
            }
        }
        
        public static string DefaultPlanFullDescription {
            get {
                return SR.Keys.GetString(SR.Keys.DefaultPlanFullDescription);
            }
        }
        
        /// <summary>
        /// Schema paths are read through the same ResourceManager and so follow Culture like any
        /// other entry. If a culture-specific resource set defines this key, that value is returned
        /// instead of the neutral one.
        /// </summary>
        public static string SchemaPathMaster {
            get {
                return SR.Keys.GetString(SR.Keys.SchemaPathMaster);
            }
        }
        
        public static string SchemaPathSsid {
            get {
                return SR.Keys.GetString(SR.Keys.SchemaPathSsid);
            }
        }
        
        public static string SchemaPathBranding {
            get {
                return SR.Keys.GetString(SR.Keys.SchemaPathBranding);
            }
        }
        
        public static string SchemaPathLocation {
            get {
                return SR.Keys.GetString(SR.Keys.SchemaPathLocation);
            }
        }
        
        public static string SchemaPathHelp {
            get {
                return SR.Keys.GetString(SR.Keys.SchemaPathHelp);
            }
        }
        
        public static string SchemaPathWizard {
            get {
                return SR.Keys.GetString(SR.Keys.SchemaPathWizard);
            }
        }
        
        public static string SchemaPathWizardN {
            get {
                return SR.Keys.GetString(SR.Keys.SchemaPathWizardN);
            }
        }
        
        /// <summary>
        /// The four EAP-related schema path keys end in V1 as part of the literal key. A resource
        /// entry with a different suffix would not be found.
        /// </summary>
        public static string SchemaPathEapConnectionPropertiesV1 {
            get {
                return SR.Keys.GetString(SR.Keys.SchemaPathEapConnectionPropertiesV1);
            }
        }
        
        public static string SchemaPathBaseEapConnectionPropertiesV1 {
            get {
                return SR.Keys.GetString(SR.Keys.SchemaPathBaseEapConnectionPropertiesV1);
            }
        }
        
        public static string SchemaPathMsPeapConnectionPropertiesV1 {
            get {
                return SR.Keys.GetString(SR.Keys.SchemaPathMsPeapConnectionPropertiesV1);
            }
        }
        
        public static string SchemaPathMsChapV2ConnectionPropertiesV1 {
            get {
                return SR.Keys.GetString(SR.Keys.SchemaPathMsChapV2ConnectionPropertiesV1);
            }
        }
        
        /// <summary>
        /// Add and Remove are plain lookups of single-word keys, separate from the ToolTipButton
        /// and ToolTipAdd entries above.
        /// </summary>
        public static string Add {
            get {
                return SR.Keys.GetString(SR.Keys.Add);
            }
        }
        
        public static string Remove {
            get {
                return SR.Keys.GetString(SR.Keys.Remove);
            }
        }
        
        public static string RemoveSelected {
            get {
                return SR.Keys.GetString(SR.Keys.RemoveSelected);
            }
        }
        
        public static string RenameSelected {
            get {
                return SR.Keys.GetString(SR.Keys.RenameSelected);
            }
        }
        
        public static string ChangeSelected {
            get {
                return SR.Keys.GetString(SR.Keys.ChangeSelected);
            }
        }
        
        public static string Displayed {
            get {
                return SR.Keys.GetString(SR.Keys.Displayed);
            }
        }
        
        /// <summary>
        /// HttpsPrefix and Https are separate entries. No code here derives one from the other or
        /// checks that they agree.
        /// </summary>
        public static string HttpsPrefix {
            get {
                return SR.Keys.GetString(SR.Keys.HttpsPrefix);
            }
        }
        
        public static string Https {
            get {
                return SR.Keys.GetString(SR.Keys.Https);
            }
        }
        
        public static string General {
            get {
                return SR.Keys.GetString(SR.Keys.General);
            }
        }
        
        public static string Plans {
            get {
                return SR.Keys.GetString(SR.Keys.Plans);
            }
        }
        
        public static string Imported {
            get {
                return SR.Keys.GetString(SR.Keys.Imported);
            }
        }
        
        /// <summary>
        /// The last plain getter. Like the rest, it resolves through SR.Keys, so any new member
        /// added after it needs a matching constant in Keys.
        /// </summary>
        public static string PreviewFileName {
            get {
                return SR.Keys.GetString(SR.Keys.PreviewFileName);
            }
        }

		/// <summary>
		/// Holds the key names and the lookup machinery. Each constant's value is the same text as
		/// its name, and that value is what ResourceManager searches for. Renaming a constant in
		/// code is therefore harmless only if its value stays the same; changing a value requires
		/// the resource entry to change with it.
		/// </summary>
		internal class Keys {
			/// <summary>
			/// Constants are compiled into each place that uses them, so these key strings cost
			/// nothing at run time beyond the resource lookup itself.
			/// </summary>
			public const string WispBuilder			= "WispBuilder";
			public const string AboutBoxText		= "AboutBoxText";
			public const string AboutBoxTitle		= "AboutBoxTitle";
			public const string DefaultLanguage		= "DefaultLanguage";
			public const string DefaultLanguageFriendly= "DefaultLanguageFriendly";
			public const string PublishCompletedTitle	= "PublishCompletedTitle";
			public const string PublishCompletedSuccess= "PublishCompletedSuccess";
			public const string PublishCompletedError1	= "PublishCompletedError1";
			public const string PublishCompletedError2	= "PublishCompletedError2";
			public const string MenuItemFile		= "MenuItemFile";
			public const string MenuItemNew		= "MenuItemNew";
			public const string MenuItemOpen		= "MenuItemOpen";
			public const string MenuItemImport		= "MenuItemImport";
			public const string MenuItemSave		= "MenuItemSave";
			public const string MenuItemSaveAs		= "MenuItemSaveAs";
			public const string MenuItemExit		= "MenuItemExit";
			public const string MenuItemXml		= "MenuItemXml";
			public const string MenuItemPreviewXml		= "MenuItemPreviewXml";
			public const string MenuItemPreviewWizard	= "MenuItemPreviewWizard";
			public const string MenuItemValidate		= "MenuItemValidate";
			public const string MenuItemValidateAll	= "MenuItemValidateAll";
			public const string MenuItemPublish		= "MenuItemPublish";
			public const string MenuItemPublishAll		= "MenuItemPublishAll";
			public const string MenuItemHelp		= "MenuItemHelp";
			public const string MenuItemAbout		= "MenuItemAbout";
			public const string MenuItemSameAsEnglish	= "MenuItemSameAsEnglish";
			public const string Validate			= "Validate";
			public const string FriendlyMaster		= "FriendlyMaster";
			public const string FriendlyLanguage		= "FriendlyLanguage";
			public const string FriendlySsids		= "FriendlySsids";
			public const string FriendlyBranding		= "FriendlyBranding";
			public const string FriendlyLocation		= "FriendlyLocation";
			public const string FriendlyHelp		= "FriendlyHelp";
			public const string FriendlyConnection	= "FriendlyConnection";
			public const string FriendlyWizard		= "FriendlyWizard";
			public const string FriendlySignup		= "FriendlySignup";
			public const string FriendlyRenewal		= "FriendlyRenewal";
			public const string FriendlyPassword		= "FriendlyPassword";
			public const string FriendlyWizardPanels	= "FriendlyWizardPanels";
			public const string FriendlyWelcome		= "FriendlyWelcome";
			public const string FriendlyPlan		= "FriendlyPlan";
			public const string FriendlyPromo		= "FriendlyPromo";
			public const string FriendlyPersonal		= "FriendlyPersonal";
			public const string FriendlyContact		= "FriendlyContact";
			public const string FriendlyPrivacy		= "FriendlyPrivacy";
			public const string FriendlyCreditCard	= "FriendlyCreditCard";
			public const string FriendlyBilling		= "FriendlyBilling";
			public const string FriendlyCoupon		= "FriendlyCoupon";
			public const string FriendlyCredentials	= "FriendlyCredentials";
			public const string FriendlyTerms		= "FriendlyTerms";
			public const string FriendlyPost		= "FriendlyPost";
			public const string FriendlyFinish		= "FriendlyFinish";
			public const string ToolTipXmlFileName	= "ToolTipXmlFileName";
			public const string ToolTipBrowse		= "ToolTipBrowse";
			public const string ToolTipDomainName		= "ToolTipDomainName";
			public const string ToolTipTtl		= "ToolTipTtl";
			public const string ToolTipFriendlyName	= "ToolTipFriendlyName";
			public const string ToolTipServiceDescription	= "ToolTipServiceDescription";
			public const string ToolTipPostConnectedAction	= "ToolTipPostConnectedAction";
			public const string ToolTipLogo		= "ToolTipLogo";
			public const string ToolTipWizardBanner	= "ToolTipWizardBanner";
			/// <summary>
			/// Read through the formatting overload by SR.ToolTipPreview, so its stored entry is
			/// the one whose {0} receives the caller's name.
			/// </summary>
			public const string ToolTipPreview		= "ToolTipPreview";
			public const string ToolTipMhtml		= "ToolTipMhtml";
			public const string ToolTipValidate		= "ToolTipValidate";
			public const string ToolTipPanel		= "ToolTipPanel";
			public const string ToolTipCheckedByDefault	= "ToolTipCheckedByDefault";
			public const string ToolTipButtonAdd		= "ToolTipButtonAdd";
			public const string ToolTipButtonRemove	= "ToolTipButtonRemove";
			public const string ToolTipButtonRename	= "ToolTipButtonRename";
			public const string ToolTipComboBox		= "ToolTipComboBox";
			public const string ToolTipEditFieldValue	= "ToolTipEditFieldValue";
			public const string ToolTipEditFieldError	= "ToolTipEditFieldError";
			public const string ToolTipEditFieldHint	= "ToolTipEditFieldHint";
			public const string ToolTipEditFieldDisplayed= "ToolTipEditFieldDisplayed";
			public const string ToolTipEditFieldRequired= "ToolTipEditFieldRequired";
			public const string ToolTipEditFieldReadOnly= "ToolTipEditFieldReadOnly";
			public const string ToolTipEditFieldMaximumLength= "ToolTipEditFieldMaximumLength";
			public const string ToolTipGeneralTitle	= "ToolTipGeneralTitle";
			public const string ToolTipGeneralSubtitle	= "ToolTipGeneralSubtitle";
			public const string ToolTipGeneralBody	= "ToolTipGeneralBody";
			public const string ToolTipTerms		= "ToolTipTerms";
			public const string ToolTipFinishInfo		= "ToolTipFinishInfo";
			public const string ToolTipFileVersion	= "ToolTipFileVersion";
			public const string ToolTipFileUrl		= "ToolTipFileUrl";
			public const string ToolTipPostUrl		= "ToolTipPostUrl";
			public const string ToolTipTreeview		= "ToolTipTreeview";
			public const string ToolTipAddLanguage	= "ToolTipAddLanguage";
			public const string ToolTipAllLanguage	= "ToolTipAllLanguage";
			public const string ToolTipConnectionName	= "ToolTipConnectionName";
			public const string ToolTipEnableServerValidation= "ToolTipEnableServerValidation";
			public const string ToolTipEnableServerNames= "ToolTipEnableServerNames";
			public const string ToolTipServerNames	= "ToolTipServerNames";
			public const string ToolTipAddCerificates	= "ToolTipAddCerificates";
			public const string ToolTipAllCerificates	= "ToolTipAllCerificates";
			public const string ToolTipDisableUserPrompt	= "ToolTipDisableUserPrompt";
			public const string ToolTipFastReconnect	= "ToolTipFastReconnect";
			public const string ToolTipAddPanel		= "ToolTipAddPanel";
			public const string ToolTipAllPanel		= "ToolTipAllPanel";
			public const string ToolTipAddPlan		= "ToolTipAddPlan";
			public const string ToolTipAllPlan		= "ToolTipAllPlan";
			public const string ToolTipAdd		= "ToolTipAdd";
			public const string ToolTipAll		= "ToolTipAll";
			public const string ToolTipBody		= "ToolTipBody";
			public const string ToolTipSSID		= "ToolTipSSID";
			public const string ToolTipConnection		= "ToolTipConnection";
			public const string ToolTipAuthentication	= "ToolTipAuthentication";
			public const string ToolTipEncryption		= "ToolTipEncryption";
			public const string ToolTipPriority		= "ToolTipPriority";
			public const string ToolTipIEEE8021X		= "ToolTipIEEE8021X";
			public const string ToolTipNon8021X		= "ToolTipNon8021X";
			public const string ToolTipKeyIndex		= "ToolTipKeyIndex";
			public const string XmlFileFilter		= "XmlFileFilter";
			public const string WispFileFilter		= "WispFileFilter";
			public const string ImageFileFilter		= "ImageFileFilter";
			public const string MhtmlFileFilter		= "MhtmlFileFilter";
			public const string LabelFileNameWizardHeaderText= "LabelFileNameWizardHeaderText";
			public const string LabelFileNameForLogo	= "LabelFileNameForLogo";
			public const string ImageOpenDialog	= "ImageOpenDialog";
			public const string OpenFileDialogTitle	= "OpenFileDialogTitle";
			public const string SaveAsFileDialogTitle	= "SaveAsFileDialogTitle";
			public const string MhtmlFileDialogTitle	= "MhtmlFileDialogTitle";
			public const string XmlImportFileDialog	= "XmlImportFileDialog";
			public const string ExitDialogText		= "ExitDialogText";
			public const string ErrorViewDetails		= "ErrorViewDetails";
			public const string ErrorDefaultPanelRename	= "ErrorDefaultPanelRename";
			public const string ErrorDefaultPanelRemove	= "ErrorDefaultPanelRemove";
			public const string ErrorLanguageExists	= "ErrorLanguageExists";
			public const string ErrorLanguageDoesNotExist	= "ErrorLanguageDoesNotExist";
			public const string ErrorItemExists		= "ErrorItemExists";
			public const string ErrorPlanExists		= "ErrorPlanExists";
			public const string ErrorDefaultLanguageRename= "ErrorDefaultLanguageRename";
			public const string ErrorDefaultLanguageRemove= "ErrorDefaultLanguageRemove";
			public const string ErrorOpeningWispFile	= "ErrorOpeningWispFile";
			public const string ErrorSavingWispFile	= "ErrorSavingWispFile";
			public const string ErrorAddEmpty		= "ErrorAddEmpty";
			public const string ErrorNoneSelected	= "ErrorNoneSelected";
			public const string ErrorRenameOne		= "ErrorRenameOne";
			public const string ErrorXmlFile		= "ErrorXmlFile";
			public const string ErrorBase64		= "ErrorBase64";
			public const string ErrorXmlFileNameBlank	= "ErrorXmlFileNameBlank";
			public const string ErrorSsidPriority	= "ErrorSsidPriority";
			public const string ErrorRequiredFieldMissing= "ErrorRequiredFieldMissing";
			/// <summary>
			/// Formatted with two arguments by SR.ErrorLanguageHeader, so a stored text that refers
			/// to {2} or beyond throws FormatException.
			/// </summary>
			public const string ErrorLanguageHeader	= "ErrorLanguageHeader";
			public const string ErrorValidate		= "ErrorValidate";
			public const string ErrorImportBadFormat	= "ErrorImportBadFormat";
			public const string ErrorImport		= "ErrorImport";
			public const string ErrorTabLanguage		= "ErrorTabLanguage";
			public const string ErrorTabFile		= "ErrorTabFile";
			public const string ErrorGreaterThanZero	= "ErrorGreaterThanZero";
			public const string ErrorInvalidNumber	= "ErrorInvalidNumber";
			public const string ErrorCopyFile		= "ErrorCopyFile";
			public const string AssertSubFilesPublish	= "AssertSubFilesPublish";
			public const string AssertSubFilesValidate	= "AssertSubFilesValidate";
			public const string AssertPurposeUnknown	= "AssertPurposeUnknown";
			public const string AssertDialogResultUnknown= "AssertDialogResultUnknown";
			public const string AssertParentLanguageNotFound= "AssertParentLanguageNotFound";
			/// <summary>
			/// The longest key here. It is still a plain string match, so its length has no effect
			/// on how the lookup behaves.
			/// </summary>
			public const string AssertFileInformationControlInvalidField= "AssertFileInformationControlInvalidField";
			public const string PromptRename		= "PromptRename";
			public const string RenameUpdatePanelSelections= "RenameUpdatePanelSelections";
			public const string PromptLanguage		= "PromptLanguage";
			public const string ValidationSuccess		= "ValidationSuccess";
			public const string ValidationSuccessText	= "ValidationSuccessText";
			public const string ValidationFail		= "ValidationFail";
			public const string ValidationFileNotFound= "ValidationFileNotFound";
			public const string ValidationEventProblem= "ValidationEventProblem";
			public const string LogoImage		= "LogoImage";
			public const string WizardImage		= "WizardImage";
			public const string BrandingInfo		= "BrandingInfo";
			public const string BrandingFriendlyName	= "BrandingFriendlyName";
			public const string BrandingServiceDescription= "BrandingServiceDescription";
			public const string BrandingPostConnectedAction= "BrandingPostConnectedAction";
			public const string BrandingGroupBoxImageText= "BrandingGroupBoxImageText";
			public const string BrandingImageFileName	= "BrandingImageFileName";
			public const string HelpMthml		= "HelpMthml";
			public const string ConnectionName		= "ConnectionName";
			public const string ConnectionSeverValidation= "ConnectionSeverValidation";
			public const string ConnectionEnableSeverValidation= "ConnectionEnableSeverValidation";
			public const string ConnectionEnableSeverNames= "ConnectionEnableSeverNames";
			public const string ConnectionCertificates= "ConnectionCertificates";
			public const string ConnectionDisableUserPromptForServerValidation= "ConnectionDisableUserPromptForServerValidation";
			public const string ConnectionEnableFastReconnect= "ConnectionEnableFastReconnect";
			public const string Location		= "Location";
			public const string LocationOperator		= "LocationOperator";
			public const string LocationAddress		= "LocationAddress";
			public const string LocationCity		= "LocationCity";
			public const string LocationState		= "LocationState";
			public const string LocationZipcode		= "LocationZipcode";
			public const string LocationCountry		= "LocationCountry";
			public const string Languages		= "Languages";
			public const string Ssid		= "Ssid";
			public const string SsidConnection		= "SsidConnection";
			public const string SsidAuthentication	= "SsidAuthentication";
			public const string SsidEncryption		= "SsidEncryption";
			public const string SsidPriority		= "SsidPriority";
			public const string SsidIeee8021x		= "SsidIeee8021x";
			public const string SsidNon8021x		= "SsidNon8021x";
			public const string SsidKeyIndex		= "SsidKeyIndex";
			public const string WizardNNoPlanPanel	= "WizardNNoPlanPanel";
			public const string WizardNNoPlanPanelTab	= "WizardNNoPlanPanelTab";
			public const string WizardNAddTab		= "WizardNAddTab";
			public const string PlanNameToAdd		= "PlanNameToAdd";
			public const string WizardNRequiredBySchema= "WizardNRequiredBySchema";
			public const string CheckBoxCheckedByDefault= "CheckBoxCheckedByDefault";
			public const string Value		= "Value";
			public const string Hint		= "Hint";
			public const string Error		= "Error";
			public const string ReadOnly		= "ReadOnly";
			public const string Required		= "Required";
			public const string MaximumLength		= "MaximumLength";
			public const string FileName		= "FileName";
			public const string Version		= "Version";
			public const string Title		= "Title";
			public const string Subtitle		= "Subtitle";
			public const string Body		= "Body";
			public const string DomainName		= "DomainName";
			public const string TTL		= "TTL";
			public const string Url		= "Url";
			public const string PostTo		= "PostTo";
			public const string FileInformation		= "FileInformation";
			public const string Category		= "Category";
			public const string Description		= "Description";
			public const string FullDescription		= "FullDescription";
			public const string Terms		= "Terms";
			public const string Info		= "Info";
			public const string DefaultPanelName	= "DefaultPanelName";
			public const string DefaultPanelTitle	= "DefaultPanelTitle";
			public const string DefaultPanelSubTitle	= "DefaultPanelSubTitle";
			public const string DefaultPanelBody	= "DefaultPanelBody";
			public const string DefaultPlanName	= "DefaultPlanName";
			public const string DefaultPlanTitle	= "DefaultPlanTitle";
			public const string DefaultPlanCategory	= "DefaultPlanCategory";
			public const string DefaultPlanDescription= "DefaultPlanDescription";
			public const string DefaultPlanFullDescription= "DefaultPlanFullDescription";
			public const string SchemaPathMaster	= "SchemaPathMaster";
			public const string SchemaPathSsid		= "SchemaPathSsid";
			public const string SchemaPathBranding	= "SchemaPathBranding";
			public const string SchemaPathLocation	= "SchemaPathLocation";
			public const string SchemaPathHelp		= "SchemaPathHelp";
			public const string SchemaPathWizard		= "SchemaPathWizard";
			public const string SchemaPathWizardN		= "SchemaPathWizardN";
			public const string SchemaPathEapConnectionPropertiesV1= "SchemaPathEapConnectionPropertiesV1";
			public const string SchemaPathBaseEapConnectionPropertiesV1= "SchemaPathBaseEapConnectionPropertiesV1";
			public const string SchemaPathMsPeapConnectionPropertiesV1= "SchemaPathMsPeapConnectionPropertiesV1";
			public const string SchemaPathMsChapV2ConnectionPropertiesV1= "SchemaPathMsChapV2ConnectionPropertiesV1";
			public const string Add			= "Add";
			public const string Remove			= "Remove";
			public const string RemoveSelected		= "RemoveSelected";
			public const string RenameSelected		= "RenameSelected";
			public const string ChangeSelected		= "ChangeSelected";
			public const string Displayed		= "Displayed";
			public const string HttpsPrefix		= "HttpsPrefix";
			public const string Https			= "Https";
			public const string General		= "General";
			public const string Plans			= "Plans";
			public const string Imported		= "Imported";
			/// <summary>
			/// The last key. SR.PreviewFileName is its only user in SR.
			/// </summary>
			public const string PreviewFileName		= "PreviewFileName";
			/// <summary>
			/// Built once by the static field initializer when Keys is first used. The base name
			/// "WispBuilder.SR" must equal the manifest name of the embedded resources in the
			/// assembly that holds SR. The constructor does not open them, so a mismatch appears
			/// only at the first lookup, as MissingManifestResourceException.
			/// </summary>
			private static System.Resources.ResourceManager resourceManager =
				new System.Resources.ResourceManager("WispBuilder.SR", typeof(SR).Module.Assembly);

			/// <summary>
			/// A plain static field, so it is shared by every thread: one thread setting it changes
			/// lookups on all others. Null hands the choice to ResourceManager, which then uses the
			/// calling thread's CurrentUICulture.
			/// </summary>
			private static System.Globalization.CultureInfo	culture = null;

			/// <summary>
			/// Accepts any CultureInfo without checking it. A culture with no satellite resources
			/// falls back through its parent cultures to the neutral set, so setting an unsupported
			/// culture does not fail.
			/// </summary>
			public static System.Globalization.CultureInfo Culture {
				get {
					return culture;
				}
				set {
					culture = value;
				}
			}

			/// <summary>
			/// Returns the entry exactly as stored for the effective culture, with braces left as
			/// they are. SR's parameterless members land here because C# prefers this normal form
			/// over the params overload when only the key is passed.
			/// </summary>
			public static string GetString(string key) {
				return resourceManager.GetString(key, culture);
			}

			/// <summary>
			/// Looks up the entry, then formats it with args. For example, key ErrorLanguageHeader
			/// with stored text "{0}: {1}" and args ("de", "two errors") gives "de: two errors". A
			/// missing key makes resourceFormat null, and String.Format then throws
			/// ArgumentNullException.
			/// </summary>
			public static string GetString(string key, params object[] args) {            
				string resourceFormat = resourceManager.GetString(key, culture);
				
				// No IFormatProvider is passed, so String.Format formats numbers and dates in args
				// with the thread's CurrentCulture, not with the culture field above. The SR
				// methods above pass only strings, where this makes no difference. Arguments
				// beyond those the text refers to are ignored.
				string resource = String.Format(resourceFormat, args);

				return resource;
			}
  		}
    }
}
