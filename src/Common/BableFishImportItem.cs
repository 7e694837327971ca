using System;
using System.Xml.Serialization;
using System.IO;
using BabelFish;

namespace Common
{
    public class BableFishImportItem
    {
        public string textId; // IDS_XYZ
        public string textDe; // Text need to be translated

        public string textEng; // Text is present
        public string textKontext;

        public string textNameSpace;

        public BableFishImportItem(string textId)
        {
            this.textId = textId;
        }

        public void DebugOut()
        {
            Console.WriteLine(textId + " - " + textDe + " - " + textEng + " - " + textKontext);
        }

        /// <summary>
        /// Emits code that adds the English and German texts under the id. The ContainsKey guard
        /// keeps the first text for a repeated id. Empty fields emit nothing. Texts are written
        /// between quotes with backslashes and quotes escaped.
        /// </summary>
        public void WriteToFile(StreamWriter file)
        {
            if (file == null)
                return;

            if (textEng != null && textEng != "")
            {
				file.WriteLine("          if( !self.texts[\"eng\"].ContainsKey( \"" + textId + "\" ) )");
                file.WriteLine("            self.texts[\"eng\"].Add( \"" + textId + "\", \"" + textEng.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\" );");
            }

			if (textDe != null && textDe != "")
            {
				file.WriteLine("          if( !self.texts[\"deu\"].ContainsKey( \"" + textId + "\" ) )");
				file.WriteLine("            self.texts[\"deu\"].Add( \"" + textId + "\", \"" + textDe.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\" );");
			}
		}

        /// <summary>
        /// Emits a switch case that returns the German text. A namespace prefix, when set,
        /// qualifies TxtId.
        /// </summary>
        public void WriteToFile2_de(StreamWriter file)
        {
            if (file == null)
                return;

            if (textDe != null && textDe != "")
            {
                if (textNameSpace != null && textNameSpace != string.Empty)
                    file.WriteLine("            case " + textNameSpace + ".TxtId." + this.textId + ":");
                else
                    file.WriteLine("            case TxtId." + this.textId + ":");

                // Inside a verbatim string, a double quote must be doubled. Quotes in the text
                // are doubled accordingly.
                file.WriteLine("            result = @\"" + textDe.Replace("\"", "\"\"") + "\";");
                file.WriteLine("            break;");
            }
        }

        public void WriteToFile2_en(StreamWriter file)
        {
            if (file == null)
                return;

            // The condition tests the German text, the same as the _de variant, so both switches
            // get the same cases. A null English text is written as @"".
            if (textDe != null && textDe != "")
            {
                if (textNameSpace != null && textNameSpace != string.Empty)
                    file.WriteLine("            case " + textNameSpace + ".TxtId." + this.textId + ":");
                else
                    file.WriteLine("            case TxtId." + this.textId + ":");

                file.WriteLine("            result = @\"" + (textEng ?? "").Replace("\"", "\"\"") + "\";");
                file.WriteLine("            break;");
            }
        }
    }
}
