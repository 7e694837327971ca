/*
 * Checks two JSON converters, the one in Common and the one in RemoteLibrary, by building messages
 * and parsing texts with escapes, nested arrays, brackets inside strings and input that arrives in
 * two parts. Each test makes a fresh converter, except the split-input test, which reuses one
 * instance for two Parse calls on the same string variable. The last test judges the builder's
 * output with the framework's own JSON reader instead of either converter.
 */
using Common;
using Xunit;

namespace DaliProfessional.Tests
{
    // The REST and virtual-wiring replies of a controller are read through Common.JsonConverter.
    public class JsonConverterTests
    {
        [Fact]
        public void BuiltMessageParsesBackWithItsValues()
        {
            JsonItem message = new JsonItem();
            message.BuildAddProperty("command", "getAppConfiguration");
            message.BuildAddProperty("port", 27016);
            message.BuildAddProperty("online", true);
            string text = message.ToJsonString();

            // A separate converter parses the built text, so the test covers both the builder's
            // output and the reader.
            JsonItem parsed = new JsonConverter().Parse(ref text);

            Assert.NotNull(parsed);
            Assert.Equal("getAppConfiguration", parsed.GetPropertyString("command"));
            // The default -1 stands for a missing or unreadable property, so getting 27016 shows
            // the number came through.
            Assert.Equal(27016, parsed.GetPropertyInt("port", -1));
            Assert.True(parsed.GetPropertyBool("online", false));
        }

        [Fact]
        public void IncompleteBlockYieldsNothingUntilItIsClosed()
        {
            JsonConverter converter = new JsonConverter();
            string text = "{\"state\":\"ok\",\"list\":[1,2";
            // The list is still open after 2, so no object is returned yet.
            Assert.Null(converter.Parse(ref text));

            // The appended text closes the array and the object, and the same converter then
            // yields the whole object.
            text += ",3]}";
            JsonItem parsed = converter.Parse(ref text);
            Assert.NotNull(parsed);
            Assert.Equal(3, parsed.GetPropertyArray("list").GetArrayCount());
            // Index 2 is the third element, the 3 from the appended part.
            Assert.Equal(3, parsed.GetPropertyArray("list").GetArrayItemAsNumber(2, -1));
        }

        [Fact]
        public void StringEndingInAnEscapedBackslashEndsAtItsQuote()
        {
            string text = "{\"folder\":\"C:\\\\data\\\\\",\"port\":27016}";   // {"folder":"C:\\data\\","port":27016}
            JsonItem parsed = new JsonConverter().Parse(ref text);

            Assert.NotNull(parsed);
            Assert.Equal(27016, parsed.GetPropertyInt("port", -1));
        }

        [Fact]
        public void ArrayOfArraysKeepsTheContentAroundIt()
        {
            string text = "{\"state\":\"ok\",\"rows\":[[1,2],[3]],\"port\":27016}";
            JsonItem parsed = new JsonConverter().Parse(ref text);

            Assert.NotNull(parsed);
            Assert.Equal("ok", parsed.GetPropertyString("state"));
            // The outer array holds two inner arrays, so the count is 2 and not the three numbers;
            // reading port afterwards shows the reader went on past the nested closing brackets.
            Assert.Equal(2, parsed.GetPropertyArray("rows").GetArrayCount());
            Assert.Equal(27016, parsed.GetPropertyInt("port", -1));
        }

        [Fact]
        public void EmptyArrayOfAControllerDescriptionCountsNoElements()
        {
            string text = "{\"unitItems\":[]}";
            var parsed = new Syrovio.DaliProControl.RemoteLibrary.Util.JsonConverter().Parse(ref text);

            Assert.NotNull(parsed);
            Assert.Equal(0, parsed.GetPropertyArray("unitItems").GetArrayCount());
        }

        [Fact]
        public void CompactReplyKeepsBracketsInAStringAndItsLastValue()
        {
            // The control device connection reads its replies through the RemoteLibrary converter.
            string text = "{\"name\":\"Lamp [1] {2}\",\"ok\":true}";
            var parsed = new Syrovio.DaliProControl.RemoteLibrary.Util.JsonConverter().Parse(ref text);

            // Brackets inside a quoted value stay part of the string, and ok still being read
            // shows the last value before the closing brace is kept.
            Assert.Equal("Lamp [1] {2}", parsed.GetPropertyString("name"));
            Assert.True(parsed.GetPropertyBool("ok", false));
        }

        [Fact]
        public void ControllerDescriptionTextWithQuotesAndLineBreaksIsValidJson()
        {
            // AppData.json carries the project's titles to the controller, which reads it as plain JSON.
            const string title = "Room \"A\" C:\\light\r\nsecond line";
            var message = new Syrovio.DaliProControl.RemoteLibrary.Util.JsonItem();
            message.BuildAddProperty("title", title);
            message.BuildAddProperty("port", 27016);

            byte[] text = System.Text.Encoding.UTF8.GetBytes(message.ToJsonString());
            // CreateJsonReader maps each property to an XML element of the same name and throws on
            // invalid JSON, such as an unescaped quote or a raw line break.
            var root = System.Xml.Linq.XElement.Load(System.Runtime.Serialization.Json.JsonReaderWriterFactory.CreateJsonReader(text, System.Xml.XmlDictionaryReaderQuotas.Max));

            // Equality shows the quotes, the backslash and the CR LF were escaped and decoded back
            // exactly.
            Assert.Equal(title, (string)root.Element("title"));
            Assert.Equal(27016, (int)root.Element("port"));
        }
    }
}
