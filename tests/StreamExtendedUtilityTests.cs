/*
 * xUnit tests for StreamExtendedUtility: enumerating a list in order, and reading string records
 * from a SOAP 1.1 message body parsed from XML text, which throws XmlException when the root
 * element isn't datas.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel.Channels;
using System.Xml;
using R_StreamExtendedLibrary;
using Xunit;

public class StreamExtendedUtilityTests
{
    static IEnumerable<string> Read(string body)
    {
        var message = Message.CreateMessage(MessageVersion.Soap11, "a", XmlReader.Create(new StringReader(body)));
        return StreamExtendedUtility<string>.GetAllDatas(message);
    }

    [Fact]
    public void GetDatasImplYieldsItemsInOrder()
    {
        Assert.Equal(new[] { 1, 2 }, StreamExtendedUtility<int>.GetDatasImpl(new List<int> { 1, 2 }));
    }

    [Fact]
    public void GetAllDatasYieldsEachRecord()
    {
        // Take(3) over a two-record body must still yield exactly two items, and the whitespace
        // between elements adds none.
        Assert.Equal(new[] { "a", "b" }, Read("<datas><string>a</string> <string>b</string></datas>").Take(3));
    }

    [Fact]
    public void GetAllDatasThrowsWithoutDatas()
    {
        // ToList forces enumeration, so the exception surfaces even if GetAllDatas is lazy.
        Assert.Throws<XmlException>(() => Read("<other/>").ToList());
    }
}
