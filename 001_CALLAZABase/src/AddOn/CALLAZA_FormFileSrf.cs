/*
 * Loads an XML file when constructed and exposes the visible, left, top, width and height
 * attributes of the first "form" element as typed properties. The properties read and write the
 * in-memory document directly, and each access looks the element up again. Changes reach disk only
 * when Save is called, either back to the path that was loaded or to another path. Every property
 * assumes the document has a form element carrying that attribute; if either is absent, the access
 * throws.
 */
using System;
using System.Xml;

namespace CALLAZA.Base.AddOn {
    public class CALLAZA_FormFileSrf {
        private XmlDocument callaza_i_clsDocument;
        private string callaza_i_sFileName;

        public CALLAZA_FormFileSrf(string callaza_a_sFileName) {
            this.callaza_i_sFileName = callaza_a_sFileName;
            this.callaza_i_clsDocument = new XmlDocument();
            // XmlDocument.Load reads and parses the file at once, so a missing or malformed file
            // makes the constructor throw.
            this.callaza_i_clsDocument.Load(this.callaza_i_sFileName);
        }

        public bool Visible {
            get {
                bool bVisible = false;
                // Only the exact text "1" reads as visible; any other text, such as "0", "true" or
                // " 1", reads as false.
                if (this.callaza_i_clsDocument.GetElementsByTagName("form")[0].Attributes["visible"].InnerText == "1") {
                    bVisible = true;
                }
                return bVisible;
            }
            set {
                if (value == true) {
                    // The setter always writes "1" or "0", so a value set here reads back the same
                    // through the getter.
                    this.callaza_i_clsDocument.GetElementsByTagName("form")[0].Attributes["visible"].InnerText = "1";
                }
                else {
                    this.callaza_i_clsDocument.GetElementsByTagName("form")[0].Attributes["visible"].InnerText = "0";
                }
            }
        }

        public Int32 Left {
            get {
                // Convert.ToInt32 parses the attribute text. For example, "120" gives 120,
                // non-numeric text throws FormatException, and a number outside Int32 range throws
                // OverflowException.
                Int32 iLeft = Convert.ToInt32(this.callaza_i_clsDocument.GetElementsByTagName("form")[0].Attributes["left"].InnerText);
                return iLeft;
            }
            set {
                this.callaza_i_clsDocument.GetElementsByTagName("form")[0].Attributes["left"].InnerText = Convert.ToString(value);
            }
        }

        public Int32 Top {
            get {
                Int32 iTop = Convert.ToInt32(this.callaza_i_clsDocument.GetElementsByTagName("form")[0].Attributes["top"].InnerText);
                return iTop;
            }
            set {
                this.callaza_i_clsDocument.GetElementsByTagName("form")[0].Attributes["top"].InnerText = Convert.ToString(value);
            }
        }
        
        public Int32 Width {
            get {
                Int32 iWidth = Convert.ToInt32(this.callaza_i_clsDocument.GetElementsByTagName("form")[0].Attributes["width"].InnerText);
                return iWidth;
            }
            set {
                this.callaza_i_clsDocument.GetElementsByTagName("form")[0].Attributes["width"].InnerText = Convert.ToString(value);
            }
        }

        public Int32 Height {
            get {
                Int32 iHeight = Convert.ToInt32(this.callaza_i_clsDocument.GetElementsByTagName("form")[0].Attributes["height"].InnerText);
                return iHeight;
            }
            set {
                this.callaza_i_clsDocument.GetElementsByTagName("form")[0].Attributes["height"].InnerText = Convert.ToString(value);
            }
        }

        /// <summary>
        /// Writes back to the path given to the constructor and overwrites that file.
        /// </summary>
        public void Save() {
            this.Save(this.callaza_i_sFileName);
        }

        /// <summary>
        /// Writing to another path leaves the loaded file as it was, and the parameterless Save
        /// still targets the original path.
        /// </summary>
        public void Save(string callaza_a_sFileName) {
            this.callaza_i_clsDocument.Save(callaza_a_sFileName);
        }
    }
}
