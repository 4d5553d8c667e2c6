/*
 * GetProperties builds a new, fixed list from the XmlNode each time the grid asks: attributes
 * first, then child elements in document order. A nested element becomes a new NodeWrapper, whose
 * own properties are built only when the grid expands it. The ExpandableObjectConverter on the
 * class gives those values an expand button, and ToString gives their caption.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml;

namespace AutoDiscoverXMLTool
{
    /// <summary>
    /// Shows an XmlNode in a PropertyGrid: its attributes and child elements are the properties.
    /// An element with child elements expands into another NodeWrapper, any other element shows
    /// its text, and repeated names are numbered, as Protocol[1] and Protocol[2].
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class NodeWrapper : CustomTypeDescriptor
    {
        private readonly XmlNode _node;

        public NodeWrapper(XmlNode node)
        {
            _node = node;
        }

        public override PropertyDescriptorCollection GetProperties() => GetProperties(null);

        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            var properties = new PropertyDescriptorCollection(null);
            // Nodes whose Attributes is null, such as the document node, contribute no attribute
            // properties.
            foreach (XmlAttribute attribute in _node.Attributes?.Cast<XmlAttribute>() ?? Enumerable.Empty<XmlAttribute>())
                properties.Add(new NodeProperty(attribute.Name, attribute.Value));

            var elements = _node.ChildNodes.OfType<XmlElement>().ToList();
            foreach (XmlElement element in elements)
            {
                // The number is the element's 1-based place among its same-named siblings: for
                // children A, B, A the two A's become A[1] and A[2], and B stays B.
                var sameName = elements.Where(e => e.Name == element.Name).ToList();
                string name = sameName.Count > 1 ? element.Name + "[" + (sameName.IndexOf(element) + 1) + "]" : element.Name;
                // An element whose children are only text, CDATA or comments is a leaf and shows
                // its InnerText. An element with any child element is wrapped, and its own text is
                // then not shown.
                object value = element.ChildNodes.OfType<XmlElement>().Any() ? new NodeWrapper(element) : (object)element.InnerText;
                properties.Add(new NodeProperty(name, value));
            }
            return properties;
        }

        public override string ToString() => _node.Name;

        private sealed class NodeProperty : PropertyDescriptor
        {
            private readonly object _value;

            public NodeProperty(string name, object value) : base(name, null)
            {
                _value = value;
            }

            public override Type ComponentType => typeof(NodeWrapper);

            /// <summary>
            /// The grid can't change the XML, since SetValue and ResetValue also do nothing.
            /// </summary>
            public override bool IsReadOnly => true;

            public override Type PropertyType => _value.GetType();

            public override bool CanResetValue(object component) => false;

            public override object GetValue(object component) => _value;

            public override void ResetValue(object component)
            {
            }

            public override void SetValue(object component, object value)
            {
            }

            public override bool ShouldSerializeValue(object component) => false;
        }
    }
}
