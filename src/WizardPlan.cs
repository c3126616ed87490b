/*
 * WizardPlan holds a plan's descriptive text and, for each of eleven panel kinds, the name of the
 * panel chosen for it. Its fields can be saved as XML, with the full description routed through a
 * Regex-escaped property. Publish writes the plan into a caller-supplied XmlTextWriter as a "plan"
 * element. That element carries the category, title, descriptions and an includePanels list, and
 * each selected panel name is resolved through PanelColl.Get. Each resolved panel is also moved to
 * the end of a shared list the caller passes in. CompareTo orders plans by planName, so sorting
 * plans sorts them by name.
 */
using System;
using System.Collections;
using System.Xml;
using System.Text.RegularExpressions;

namespace WispBuilder
{
    /// <summary>
    /// A class to hold details for the WizardPlan class
    /// </summary>
    [Serializable()]
    public class WizardPlan : IComparable
    {
        /// <summary>
        /// planName is the key CompareTo sorts on; Publish never writes it into the output.
        /// </summary>
        public string planName = SR.DefaultPlanName;
        public string title = SR.DefaultPlanTitle;
        public string category = SR.DefaultPlanCategory;
        public string description = SR.DefaultPlanDescription;
        /// <summary>
        /// The raw text is kept out of XML serialization; it is saved only through
        /// EscapeFullDescriptionText under the element name "fullDescription".
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string fullDescription = SR.DefaultPlanFullDescription;

        /// <summary>
        /// Each selected field holds a panel name for one panel kind, and an empty string leaves
        /// that kind out of Publish; a null value would throw at the Length check.
        /// </summary>
        public string selectedPromo = "";
        public string selectedPersonal = "";
        public string selectedContact = "";
        public string selectedPrivacy = "";
        public string selectedCreditCard = "";
        public string selectedBilling = "";
        public string selectedCoupon = "";
        public string selectedCredentials = "";
        public string selectedTerms = "";
        public string selectedPost = "";
        public string selectedFinish = "";

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "fullDescription")]
        public string EscapeFullDescriptionText
        {
            get
            {
                // Regex.Escape turns whitespace and regex metacharacters into backslash sequences,
                // so "a.b" plus a line break is stored as the literal text a\.b\r\n on one line.
                return System.Text.RegularExpressions.Regex.Escape(this.fullDescription);
            }
            set
            {
                // Unescape reverses Escape when loading; text with an unrecognized escape sequence
                // makes it throw.
                this.fullDescription = System.Text.RegularExpressions.Regex.Unescape(value);
            }
        }

        /// <summary>
        /// A method to publish the WizardPlan
        /// </summary>
        public string Publish(XmlTextWriter xmlDoc, PanelColl panelCollection, ArrayList wizardSubPanelsToPublish)
        {
            // Opened here and closed by the last WriteEndElement, so the caller receives one
            // balanced element; the writer must be at a point where an element may start.
            xmlDoc.WriteStartElement("plan");
            // The category attribute must be written before any child element, which is why it
            // comes first; an empty category omits it.
            if (this.category.Length > 0)
            {
                xmlDoc.WriteAttributeString("category", this.category);
            }
            if (this.title.Length > 0)
            {
                xmlDoc.WriteElementString("title", this.title);
            }
            if (this.description.Length > 0)
            {
                xmlDoc.WriteElementString("description", this.description);
            }
            if (this.fullDescription.Length > 0)
            {
                xmlDoc.WriteStartElement("fulldescription");
                xmlDoc.WriteStartElement("MHTML");
                string fd = "";
                // The description is first encoded by Tools.EncodeXmlFile, and WriteString then
                // escapes XML special characters in that result again.
                Tools.EncodeXmlFile(this.fullDescription, out fd);
                xmlDoc.WriteString(fd);
                xmlDoc.WriteEndElement();
                xmlDoc.WriteEndElement();
            }
            // includePanels is always written, even as an empty element when no panel is selected.
            xmlDoc.WriteStartElement("includePanels");

            if (this.selectedPromo.Length > 0)
            {
                // The selected name is looked up in that kind's collection and the result is used
                // directly, so Get must return a panel for every non-empty selection.
                WizardSubPanel wsp = panelCollection.Get(panelCollection.panelPromo, this.selectedPromo);

                xmlDoc.WriteStartElement("includePanel");
                xmlDoc.WriteAttributeString("name", "panel-promotion");
                // The id written is the found panel's panelName, not the selected string itself.
                xmlDoc.WriteAttributeString("id", wsp.panelName);
                xmlDoc.WriteEndElement();

                // Remove then Add moves the panel to the end of the caller's list, or appends it
                // if absent, so each panel appears once. For example, with the list [A, B] and
                // this plan selecting A, the list becomes [B, A].
                wizardSubPanelsToPublish.Remove(wsp);
                wizardSubPanelsToPublish.Add(wsp);
            }

            // The same lookup, write and reorder steps repeat for each kind. The order of these
            // blocks fixes both the includePanel order and the order in which panels land at the
            // end of wizardSubPanelsToPublish.
            if (this.selectedPersonal.Length > 0)
            {
                WizardSubPanel wsp = panelCollection.Get(panelCollection.panelPersonal, this.selectedPersonal);

                xmlDoc.WriteStartElement("includePanel");
                xmlDoc.WriteAttributeString("name", "panel-personal");
                xmlDoc.WriteAttributeString("id", wsp.panelName);
                xmlDoc.WriteEndElement();

                wizardSubPanelsToPublish.Remove(wsp);
                wizardSubPanelsToPublish.Add(wsp);
            }
            if (this.selectedContact.Length > 0)
            {
                WizardSubPanel wsp = panelCollection.Get(panelCollection.panelContact, this.selectedContact);

                xmlDoc.WriteStartElement("includePanel");
                xmlDoc.WriteAttributeString("name", "panel-contact");
                xmlDoc.WriteAttributeString("id", wsp.panelName);
                xmlDoc.WriteEndElement();

                wizardSubPanelsToPublish.Remove(wsp);
                wizardSubPanelsToPublish.Add(wsp);
            }
            if (this.selectedPrivacy.Length > 0)
            {
                WizardSubPanel wsp = panelCollection.Get(panelCollection.panelPrivacy, this.selectedPrivacy);

                xmlDoc.WriteStartElement("includePanel");
                xmlDoc.WriteAttributeString("name", "panel-privacy");
                xmlDoc.WriteAttributeString("id", wsp.panelName);
                xmlDoc.WriteEndElement();

                wizardSubPanelsToPublish.Remove(wsp);
                wizardSubPanelsToPublish.Add(wsp);
            }
            if (this.selectedCreditCard.Length > 0)
            {
                WizardSubPanel wsp = panelCollection.Get(panelCollection.panelCreditCard, this.selectedCreditCard);

                xmlDoc.WriteStartElement("includePanel");
                xmlDoc.WriteAttributeString("name", "panel-creditcard");
                xmlDoc.WriteAttributeString("id", wsp.panelName);
                xmlDoc.WriteEndElement();

                wizardSubPanelsToPublish.Remove(wsp);
                wizardSubPanelsToPublish.Add(wsp);
            }
            // Billing follows credit card here, so a plan selecting both lists panel-creditcard
            // before panel-billing.
            if (this.selectedBilling.Length > 0)
            {
                WizardSubPanel wsp = panelCollection.Get(panelCollection.panelBilling, this.selectedBilling);

                xmlDoc.WriteStartElement("includePanel");
                xmlDoc.WriteAttributeString("name", "panel-billing");
                xmlDoc.WriteAttributeString("id", wsp.panelName);
                xmlDoc.WriteEndElement();

                wizardSubPanelsToPublish.Remove(wsp);
                wizardSubPanelsToPublish.Add(wsp);
            }
            if (this.selectedCoupon.Length > 0)
            {
                WizardSubPanel wsp = panelCollection.Get(panelCollection.panelCoupon, this.selectedCoupon);

                xmlDoc.WriteStartElement("includePanel");
                xmlDoc.WriteAttributeString("name", "panel-coupon");
                xmlDoc.WriteAttributeString("id", wsp.panelName);
                xmlDoc.WriteEndElement();

                wizardSubPanelsToPublish.Remove(wsp);
                wizardSubPanelsToPublish.Add(wsp);
            }
            if (this.selectedCredentials.Length > 0)
            {
                WizardSubPanel wsp = panelCollection.Get(panelCollection.panelCredentials, this.selectedCredentials);

                xmlDoc.WriteStartElement("includePanel");
                xmlDoc.WriteAttributeString("name", "panel-credentials");
                xmlDoc.WriteAttributeString("id", wsp.panelName);
                xmlDoc.WriteEndElement();

                wizardSubPanelsToPublish.Remove(wsp);
                wizardSubPanelsToPublish.Add(wsp);
            }
            if (this.selectedTerms.Length > 0)
            {
                WizardSubPanel wsp = panelCollection.Get(panelCollection.panelTerms, this.selectedTerms);

                xmlDoc.WriteStartElement("includePanel");
                xmlDoc.WriteAttributeString("name", "panel-terms");
                xmlDoc.WriteAttributeString("id", wsp.panelName);
                xmlDoc.WriteEndElement();

                wizardSubPanelsToPublish.Remove(wsp);
                wizardSubPanelsToPublish.Add(wsp);
            }
            if (this.selectedPost.Length > 0)
            {
                WizardSubPanel wsp = panelCollection.Get(panelCollection.panelPost, this.selectedPost);

                xmlDoc.WriteStartElement("includePanel");
                xmlDoc.WriteAttributeString("name", "panel-post");
                xmlDoc.WriteAttributeString("id", wsp.panelName);
                xmlDoc.WriteEndElement();

                wizardSubPanelsToPublish.Remove(wsp);
                wizardSubPanelsToPublish.Add(wsp);
            }
            // The finish panel, when selected, is always the last includePanel and the last entry
            // this plan moves in the shared list.
            if (this.selectedFinish.Length > 0)
            {
                WizardSubPanel wsp = panelCollection.Get(panelCollection.panelFinish, this.selectedFinish);

                xmlDoc.WriteStartElement("includePanel");
                xmlDoc.WriteAttributeString("name", "panel-finish");
                xmlDoc.WriteAttributeString("id", wsp.panelName);
                xmlDoc.WriteEndElement();

                wizardSubPanelsToPublish.Remove(wsp);
                wizardSubPanelsToPublish.Add(wsp);
            }

            // The first end closes includePanels and the second closes plan; removing either
            // leaves the writer's element nesting open for the caller.
            xmlDoc.WriteEndElement();
            xmlDoc.WriteEndElement();

            // The result is always an empty string; all output goes to the writer and the shared
            // list.
            return "";

        }

        ///<summary>
        ///The default comparer for an WizardPlan class.
        ///</summary>
        ///<param name="obj">The instance of the object to compare to.</param>
        ///<returns>
        /// A positive or negative integer greater than or equal to 1,
        /// a 0 if the strings are equal,
        /// or a positive or negative integer less than or equal to -1
        /// depending on the results of the comparison.
        ///</returns>
        public int CompareTo(object obj)
        {
            // A non-WizardPlan argument throws InvalidCastException. The cast value has static
            // type WizardPlan, so the next call picks the typed overload rather than recursing. A
            // null argument throws when wp.planName is read.
            WizardPlan wp = (WizardPlan)obj;
            return this.CompareTo(wp);
        }

        ///<summary>
        ///A custom strongly-typed comparer for an WizardPlanClass.
        ///</summary>
        ///<param name="wp">The instance of the object to compare to.</param>
        ///<returns>
        /// A positive or negative integer greater than or equal to 1,
        /// a 0 if the strings are equal,
        /// or a positive or negative integer less than or equal to -1
        /// depending on the results of the comparison.
        ///</returns>
        public int CompareTo(WizardPlan wp)
        {
            // This is string.CompareTo, a culture-sensitive comparison under the current culture;
            // for example "Basic" against "Premium" gives a negative result.
            return this.planName.CompareTo(wp.planName);
        }
    }
}
