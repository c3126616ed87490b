/*
 * Holds one wizard panel's title, subtitle and body text, orders panels by panelOrder and then by
 * name, and moves the text to and from XML. XML serialization writes the body only through the
 * escaped EscapeBody property. PublishGeneral writes each non-empty text as an element, and
 * ImportGeneral reads them back. Publish and Import are virtual, with Import defaulting to
 * ImportGeneral.
 */
using System;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

namespace WispBuilder {
    [Serializable]
    public class WizardSubPanel : IComparable {
        [XmlIgnore()]
        public string body = SR.DefaultPanelBody;
        public bool bodyExists = true;
        public string panelName = SR.DefaultPanelName;
        public int panelOrder;
        public string subtitle = SR.DefaultPanelSubTitle;
        public string title = SR.DefaultPanelTitle;

        /// <summary>
        /// The raw body field is ignored by serialization, so the body is written under the element
        /// name "body" with Regex escaping (a newline becomes \n) and is unescaped when read back.
        /// </summary>
        [XmlElement(ElementName = "body")]
        public string EscapeBody {
            get { return Regex.Escape(body); }
            set { body = Regex.Unescape(value); }
        }

        public virtual string Publish(XmlTextWriter xmlDoc) {
            return "";
        }

        public int CompareTo(object obj) {
            return this.CompareTo((WizardSubPanel) obj);
        }

        /// <summary>
        /// Panels with equal panelOrder compare by name, so panels "B" and "A" at order 1 sort as
        /// A, then B.
        /// </summary>
        public int CompareTo(WizardSubPanel y) {
            if (panelOrder == y.panelOrder)
                return panelName.CompareTo(y.panelName);
            return panelOrder.CompareTo(y.panelOrder);
        }

        public string PublishGeneral(XmlTextWriter xmlDoc) {
            if (title.Length > 0)
                xmlDoc.WriteElementString("title", title);
            if (subtitle.Length > 0)
                xmlDoc.WriteElementString("subtitle", subtitle);
            if (body.Length > 0)
                xmlDoc.WriteElementString("body", body);
            return "";
        }

        public virtual void Import(XmlNode panelNode) {
            ImportGeneral(panelNode);
        }

        /// <summary>
        /// All three texts are cleared first, so a missing element leaves that text empty instead
        /// of its default value, and a repeated element name keeps its last value.
        /// </summary>
        public void ImportGeneral(XmlNode panelNode) {
            title = "";
            subtitle = "";
            body = "";
            foreach (XmlNode node in panelNode.ChildNodes) {
                if (node.Name == "title") {
                    title = node.InnerText;
                } else if (node.Name == "subtitle") {
                    subtitle = node.InnerText;
                } else if (node.Name == "body") {
                    body = node.InnerText;
                }
            }
        }
    }
}
