// Stand-in for the UCClient library's packet (see README): a packet is an XML element. A value is a
// child element holding text, a subpacket a child element holding elements.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace UCClient
{
	public class dbPacket
	{
		XmlElement element;

		public dbPacket() : this("packet") { }

		public dbPacket(string name)
		{
			element = new XmlDocument().CreateElement(name);
		}

		public dbPacket(string name, string value) : this(name)
		{
			element.InnerText = value;
		}

		/// <summary>
		/// Wraps the element itself; a null element gives an empty packet.
		/// </summary>
		public dbPacket(XmlElement element) : this()
		{
			if (element != null)
				this.element = element;
		}

		IEnumerable<XmlElement> Children
		{
			get { return element.ChildNodes.OfType<XmlElement>(); }
		}

		static bool IsSubPacket(XmlElement e)
		{
			return e.SelectNodes("*").Count > 0;
		}

		/// <summary>
		/// Set adds the named value or replaces its text.
		/// </summary>
		public string this[string name]
		{
			set
			{
				XmlElement e = Children.FirstOrDefault(c => c.Name == name);
				if (e == null)
					e = (XmlElement)element.AppendChild(element.OwnerDocument.CreateElement(name));
				e.InnerText = value ?? "";
			}
		}

		/// <summary>
		/// The named value's text, or defaultValue when there is no such value.
		/// </summary>
		public object this[string name, object defaultValue]
		{
			get
			{
				XmlElement e = Children.FirstOrDefault(c => c.Name == name && !IsSubPacket(c));
				return e == null ? defaultValue : e.InnerText;
			}
		}

		public string OuterXml
		{
			get { return element.OuterXml; }
		}

		public List<dbPacket> SubPackets
		{
			get { return Children.Where(IsSubPacket).Select(c => new dbPacket(c)).ToList(); }
		}

		public bool HasSubPacket(string name)
		{
			return Children.Any(c => c.Name == name);
		}

		/// <summary>
		/// The named subpacket. When there is none, an empty one, added to this packet only when
		/// create is true.
		/// </summary>
		public dbPacket get_SubPacket(string name, bool create)
		{
			XmlElement e = Children.FirstOrDefault(c => c.Name == name);
			if (e == null)
			{
				e = element.OwnerDocument.CreateElement(name);
				if (create)
					element.AppendChild(e);
			}
			return new dbPacket(e);
		}

		/// <summary>
		/// Adds a copy of the packet as a subpacket and returns the copy.
		/// </summary>
		public dbPacket AddSubPacket(dbPacket packet)
		{
			return new dbPacket((XmlElement)element.AppendChild(element.OwnerDocument.ImportNode(packet.element, true)));
		}

		/// <summary>
		/// The values on one line as "Name=value, Name=value", then each subpacket on the lines
		/// after, indented further.
		/// </summary>
		public string DebugOutput(string indent)
		{
			StringBuilder s = new StringBuilder(indent);
			s.Append(string.Join(", ", Children.Where(c => !IsSubPacket(c)).Select(c => c.Name + "=" + c.InnerText)));
			foreach (dbPacket p in SubPackets)
				s.AppendLine().Append(p.DebugOutput(indent + "  "));
			return s.ToString();
		}

		public override string ToString()
		{
			return OuterXml;
		}
	}
}
