/*
 * Fills combo boxes from a list file: each <Combo Key="..."> holds <Item Value="..." Text="..."/>
 * entries, shown by their text and selected or read by their value.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace System.Windows.Forms.Components
{
    public class ComboxUtil
    {
        public enum ComboFieldType
        {
            Text,
            Value,
        }

        public class ComboItem
        {
            public string Text { get; set; }
            public string Value { get; set; }

            public override string ToString()
            {
                return Text;
            }
        }

        private readonly Dictionary<string, List<ComboItem>> m_Lists = new Dictionary<string, List<ComboItem>>();

        /// <summary>
        /// Throws when the list file is missing or unreadable.
        /// </summary>
        public ComboxUtil(string xmlPath)
        {
            XDocument doc;
            using (Stream stream = File.OpenRead(xmlPath))
            {
                doc = XDocument.Load(stream);
            }
            foreach (XElement combo in doc.Root.Elements("Combo"))
            {
                m_Lists[(string)combo.Attribute("Key")] = combo.Elements("Item")
                    .Select(e => new ComboItem { Value = (string)e.Attribute("Value"), Text = (string)e.Attribute("Text") })
                    .ToList();
            }
        }

        /// <summary>
        /// Replaces the box's items with the key's list; selectFirst selects its first item.
        /// </summary>
        public void ConstructCombox(ComboBox cmb, string key, bool selectFirst)
        {
            cmb.Items.Clear();
            cmb.Items.AddRange(m_Lists[key].ToArray());
            if (selectFirst && cmb.Items.Count > 0) cmb.SelectedIndex = 0;
        }

        public string GetSelectedValue(ComboBox cmb)
        {
            ComboItem item = cmb.SelectedItem as ComboItem;
            return null == item ? string.Empty : item.Value;
        }

        /// <summary>
        /// Selects the first item whose field equals text; with none, the selection stays.
        /// </summary>
        public void SetSelectedItem(ComboBox cmb, ComboFieldType field, string text)
        {
            for (int i = 0; i < cmb.Items.Count; i++)
            {
                ComboItem item = cmb.Items[i] as ComboItem;
                if (null != item && (field == ComboFieldType.Value ? item.Value : item.Text) == text)
                {
                    cmb.SelectedIndex = i;
                    return;
                }
            }
        }
    }
}
