// Stand-in for the UCClient library's XML helper (see README).
using System.Xml;

namespace UCClient
{
	public static class XmlHelper
	{
		/// <summary>
		/// The document element of the text, or null for empty text. Malformed text throws.
		/// </summary>
		public static XmlElement StringToElement(string xml)
		{
			if (string.IsNullOrWhiteSpace(xml))
				return null;
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(xml);
			return doc.DocumentElement;
		}
	}
}
