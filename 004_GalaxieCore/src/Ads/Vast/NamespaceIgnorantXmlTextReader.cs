/*
 * XML reader reporting an empty namespace for every node, so namespaced documents deserialize as
 * unqualified.
 */
using System.IO;
using System.Xml;

namespace Galaxie.Core.Ads.Vast;

public class NamespaceIgnorantXmlTextReader : XmlTextReader
{
    public NamespaceIgnorantXmlTextReader(TextReader reader) : base(reader)
    {
    }

    public override string NamespaceURI => "";
}
