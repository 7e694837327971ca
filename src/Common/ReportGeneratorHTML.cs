using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Common
{
    /// <summary>
    /// Class that provides functions to generate an HTML report from a ReportSection.
    /// </summary>
    public class ReportGeneratorHTML
    {
        /// <summary>
        /// Generates a HTML file for a ReportSection.
        /// </summary>
        /// <param name="parSection">ReportSection to get with the information to generate the HTML file.</param>
        /// <returns>String with the HTML file already generated.</returns>
        public string GenerateHTML(ReportSection parSection)
        {
            // Variable where the HTML file will be generated.
            string result = string.Empty;

            // List to store the items for the table of content.
            List<string> tableOfContent = new List<string>();

            // A null section gives an empty string, not a page.
            if (parSection != null)
            {
                // Generate the numbering for the table of content.
                GenerateTableOfContentNumbering(parSection, string.Empty, 1, 0, tableOfContent);

                // Call the function to generate the HTML file.
                result += AddHtmlCode("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\"");
                // This line and the one before it form a single DOCTYPE declaration, split across
                // two lines.
                result += AddHtmlCode("\"http://www.w3.org/TR/html4/loose.dtd\">");
                result += AddHtmlCode("<HTML>");
                result += GenerateHTMLHeader();
                // The body reads TitlePreFix and TableOfContentsDepth, so the numbering pass above
                // must run before this call.
                result += GenerateHTMLBody(parSection, tableOfContent);
                result += AddHtmlCode("</HTML>");
            }

            return result;
        }

        /// <summary>
        /// Adds the string of HTML code to the report with a newline at the end.
        /// </summary>
        /// <param name="parHtml">String to add to the HTML string.</param>
        /// <returns>The string with the HTML code already added.</returns>
        private string AddHtmlCode(string parHtml)
        {
            return AddHtmlCode(parHtml, true);
        }

        /// <summary>
        /// Adds the string of HTML code to the report with or without an endline at the end
        /// depending on the parameter parAddNewLine.
        /// </summary>
        /// <param name="parHtml">String to add to the HTML string.</param>
        /// <param name="parAddNewLine">Boolean to set if you want to add an endline at the end.</param>
        /// <returns>The string with the HTML code already added.</returns>
        private string AddHtmlCode(string parHtml, bool parAddNewLine)
        {
            string result = string.Empty;

            result += parHtml;

            if (parAddNewLine)
            {
                result += Environment.NewLine;
            }

            return result;
        }

        /// <summary>
        /// Generates the table of content numbering and store them in the ReportSection.
        /// The function is called form itself recursively to generate the numbering also for
        /// all the subsections inside the main section.
        /// </summary>
        /// <param name="parSection">The ReportSection to add the item in the table of content.</param>
        /// <param name="parPrefix">Prefix number to add in the numbering.</param>
        /// <param name="parNumber">Number that we are currently using to add.</param>
        /// <param name="parDepth">Depth of the table of content.</param>
        /// <param name="parTableOfContent">List where the numbering is stored.</param>
        /// <returns>Number incremented with 1 if the section got a number.</returns>
        private int GenerateTableOfContentNumbering(ReportSection parSection, string parPrefix, int parNumber, int parDepth, List<string> parTableOfContent)
        {
            // Starting at 1 here, rather than continuing from the parent's number, makes every
            // child list count from 1 under its parent's prefix.
            int result = 1;
            string strHotLink = string.Empty;

            // The prefix is cleared first so that a section that takes no number keeps no prefix
            // from an earlier run. Its children then get plain numbers starting again at 1, with
            // no parent part.
            parSection.TitlePreFix = string.Empty;
            // The depth stored here later picks the heading level. The root gets 0 and its direct
            // subsections get 1, so they render as h1.
            parSection.TableOfContentsDepth = parDepth;

            if (parSection.TitleWithNumber && !string.IsNullOrEmpty(parSection.Title))
            {
                parSection.TitlePreFix = parPrefix;
                // Joins parent and own number with a dot. An empty prefix with 1 gives "1", and a
                // prefix of "1.2" with 3 gives "1.2.3".
                if (parSection.TitlePreFix.Length > 0)
                {
                    parSection.TitlePreFix += ".";
                }

                parSection.TitlePreFix += parNumber.ToString();

                parNumber = parNumber + 1;

                // The link target is the bare prefix, and it must match the anchor name written in
                // GenerateHTMLSection. A section numbered "2.3" links to "#2.3" and shows "2.3
                // Title".
                strHotLink = string.Format("<li><a href=\"#{0}\">{1}</a></li>", parSection.TitlePreFix, parSection.TitlePreFix + " " + parSection.Title);
                parTableOfContent.Add(strHotLink);
            }

            foreach (ReportSection oSection in parSection.SubSectionList)
            {
                // Each child returns the next free number, so a child that takes no number does
                // not use one up. Its numbered siblings carry on without a gap.
                result = GenerateTableOfContentNumbering(oSection, parSection.TitlePreFix, result, parDepth + 1, parTableOfContent);
            }

            // Returns the number the next sibling should use. It is one higher only when this
            // section got a number, for example 3 becomes 4.
            return parNumber;
        }

        /// <summary>
        /// Generates the HTML headers code of the report.
        /// </summary>
        /// <returns>The HTML code with the headers already generated.</returns>
        private string GenerateHTMLHeader()
        {
            string result = string.Empty;

            result += AddHtmlCode("<HEAD>");
            result += GenerateHTMLHeaderMeta();
            result += AddHtmlCode("<title>Report</title>");
            result += GenerateHTMLHeaderStyle();
            result += AddHtmlCode("</HEAD>");

            return result;
        }

        /// <summary>
        /// Generates the meta tags for the HTML header.
        /// </summary>
        /// <returns>The HTML meta tags code already generated.</returns>
        private string GenerateHTMLHeaderMeta()
        {
            string result = string.Empty;

            result += AddHtmlCode("<meta http-equiv=\"content-type\" content=\"text/html; charset=UTF-8\">");
            // The language code comes from the current thread's UI culture at the time the page is
            // built, for example "de" for German.
            result += AddHtmlCode(string.Format("<meta http-equiv=\"content-language\" content=\"{0}\">", Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName));

            return result;
        }

        /// <summary>
        /// Generates the HTML style tags for the HTML header.
        /// </summary>
        /// <returns>The header HTML style tags code already generated.</returns>
        private string GenerateHTMLHeaderStyle()
        {
            string result = string.Empty;

            result += AddHtmlCode("<style type=\"text/css\">");
            // The style rules are wrapped in an HTML comment so that browsers that do not know the
            // style tag do not show the CSS as page text.
            result += AddHtmlCode("<!--");
            result += AddHtmlCode("body {");
            result += AddHtmlCode("font-family: Verdana,Helvetica,Arial,sans-serif;");
            // The base size is very small. Heading sizes are percentages of it, with h1 at 140%,
            // h2 at 120% and h3 to h6 at the base size.
            result += AddHtmlCode("font-size: xx-small;");
            result += AddHtmlCode("}");
            result += AddHtmlCode("code,pre {");
            result += AddHtmlCode("font-family: \"Courier New\",Courier,monospace;");
            result += AddHtmlCode("font-size: 1em;");
            result += AddHtmlCode("}");
            result += AddHtmlCode("h1 {");
            result += AddHtmlCode("padding: 2px;");
            result += AddHtmlCode("font-size:140%;");
            result += AddHtmlCode("border-left: 4px solid #FFCC00;");
            result += AddHtmlCode("border-bottom: 1px solid #FFCC00;");
            result += AddHtmlCode("}");
            result += AddHtmlCode("h2 {");
            result += AddHtmlCode("padding: 2px;");
            result += AddHtmlCode("font-size:120%;");
            result += AddHtmlCode("border-left: 4px solid #FFCC00;");
            result += AddHtmlCode("border-bottom: 1px solid #FFCC00;");
            result += AddHtmlCode("}");
            result += AddHtmlCode("h3 {");
            result += AddHtmlCode("padding: 2px;");
            result += AddHtmlCode("font-size:100%;");
            result += AddHtmlCode("border-left: 4px solid #FFCC00;");
            result += AddHtmlCode("border-bottom: 1px solid #FFCC00;");
            result += AddHtmlCode("}");
            result += AddHtmlCode("h4 {");
            result += AddHtmlCode("padding: 2px;");
            result += AddHtmlCode("font-size:100%;");
            result += AddHtmlCode("border-left: 4px solid #FFCC00;");
            result += AddHtmlCode("border-bottom: 1px solid #FFCC00;");
            result += AddHtmlCode("}");
            result += AddHtmlCode("h5 {");
            result += AddHtmlCode("padding: 2px;");
            result += AddHtmlCode("font-size:100%;");
            result += AddHtmlCode("border-left: 4px solid #FFCC00;");
            result += AddHtmlCode("border-bottom: 1px solid #FFCC00;");
            result += AddHtmlCode("}");
            result += AddHtmlCode("h6 {");
            result += AddHtmlCode("padding: 2px;");
            result += AddHtmlCode("font-size:100%;");
            result += AddHtmlCode("border-left: 4px solid #FFCC00;");
            result += AddHtmlCode("border-bottom: 1px solid #FFCC00;");
            result += AddHtmlCode("}");
            result += AddHtmlCode("pre {");
            result += AddHtmlCode("margin-left: 25px;");
            result += AddHtmlCode("margin-right: 25px;");
            result += AddHtmlCode("padding: 5px;");
            result += AddHtmlCode("background-color: #EEEEEE;");
            result += AddHtmlCode("border: 1px solid black;");
            result += AddHtmlCode("}");
            result += AddHtmlCode("p.note {");
            result += AddHtmlCode("padding: 5px;");
            result += AddHtmlCode("background-color: #DDDDFF;");
            result += AddHtmlCode("border: 1px solid blue;");
            result += AddHtmlCode("}");
            result += AddHtmlCode("acronym {");
            result += AddHtmlCode("cursor: help;");
            result += AddHtmlCode("border-bottom: 1px dotted black;");
            result += AddHtmlCode("}");
            result += AddHtmlCode("-->");
            result += AddHtmlCode("</style>");

            return result;
        }

        /// <summary>
        /// Generates the HTML code for all the report body from the main ReportSection.
        /// </summary>
        /// <param name="parSection">The ReportSection to take the data from.</param>
        /// <param name="parTableOfContent">List with the numbering strings for the table of content.</param>
        /// <returns>The HTML code already generated from du ReportSection.</returns>
        private string GenerateHTMLBody(ReportSection parSection, List<string> parTableOfContent)
        {
            string result = string.Empty;

            result += AddHtmlCode("<BODY>");

            // The root title is the single top heading. It carries no anchor and shows no number,
            // even when a number was given to it.
            if (parSection.Title.Length > 0)
            {
                result += AddHtmlCode("<h1>", false);
                result += AddHtmlCode(parSection.Title, false);
                result += AddHtmlCode("</h1>");
            }

            // If you need to generate a table of content, generate them here.
            if (parTableOfContent.Count > 0)
            {
                result += AddHtmlCode("<ul>");
                foreach (string sHotLink in parTableOfContent)
                {
                    result += AddHtmlCode(sHotLink);
                }

                result += AddHtmlCode("</ul>");
            }

            // Global check for table to set before generating section rows.
            bool bHasTable = false;

            // The root lays out its own rows the same way as any section. Styles other than the
            // two table styles leave bHasTable false, so rows come out as plain lines ending in a
            // line break.
            switch (parSection.SecStyle)
            {
                case ReportSection.SectionStyle.Table:
                    result += AddHtmlCode("<table border=\"1\" cellpadding=\"4\" rules=\"all\">");
                    bHasTable = true;
                    break;

                case ReportSection.SectionStyle.TableWithoutBorder:
                    bHasTable = true;
                    result += AddHtmlCode("<table border:none bgcolor=\"\">");
                    break;
            }

            // Generate the row data.
            foreach (ReportSectionRow row in parSection.RowList)
            {
                result += GenerateHTMLSectionRow(row, bHasTable);
            }

            if (bHasTable)
            {
                result += AddHtmlCode("</table>");
            }

            // If the section has sub sections, generate each subsection also.
            foreach (ReportSection oSection in parSection.SubSectionList)
            {
                // Only top-level subsections are walked here. GenerateHTMLSection handles the
                // deeper levels itself, and the root's own EmptyLineAfterSection setting is not
                // read.
                result += GenerateHTMLSection(oSection);
            }

            result += AddHtmlCode("</BODY>");

            return result;
        }

        /// <summary>
        /// Generates the HTML code for the ReportSection. This function is recursive to also
        /// create the subsections if the main ReportSection has subsections.
        /// </summary>
        /// <param name="parSection">The ReportSection to get the info from.</param>
        /// <returns>The HTML code already generated for the ReportSection.</returns>
        private string GenerateHTMLSection(ReportSection parSection)
        {
            string result = string.Empty;

            // Generate the title of the section with the style depending on the depth.
            string strTag;
            int iTitleSize = 0;

            if (parSection.Title.Length > 0)
            {
                // HTML has only h1 to h6, so deeper sections are capped. A depth of 9 still
                // renders as h6.
                iTitleSize = parSection.TableOfContentsDepth > 6 ? 6 : parSection.TableOfContentsDepth;

                strTag = string.Format("<h{0}>", iTitleSize.ToString());
                result += AddHtmlCode(strTag, false);
                // The anchor is written even for sections without a number. Its name is then
                // empty, and no entry in the table of contents points to it.
                strTag = string.Format("<a name=\"{0}\">", parSection.TitlePreFix);
                result += AddHtmlCode(strTag, false);

                strTag = string.Empty;
                // A section without a number shows only its title, with no leading space.
                if (parSection.TitlePreFix.Length > 0)
                {
                    strTag = parSection.TitlePreFix;
                    strTag += " ";
                }

                strTag += parSection.Title;
                result += AddHtmlCode(strTag, false);

                result += AddHtmlCode("</a>", false);
                strTag = string.Format("</h{0}>", iTitleSize.ToString());
                result += AddHtmlCode(strTag, false);
            }

            // Global result to set before looping the sub rows.
            bool bHasTable = false;

            switch (parSection.SecStyle)
            {
                case ReportSection.SectionStyle.Table:
                    result += AddHtmlCode("<table border=\"1\" cellpadding=\"4\" rules=\"all\">");
                    bHasTable = true;
                    break;

                case ReportSection.SectionStyle.TableWithoutBorder:
                    bHasTable = true;
                    result += AddHtmlCode("<table border:none bgcolor=\"\">");
                    break;
            }

            // Generate the row data.
            foreach (ReportSectionRow row in parSection.RowList)
            {
                result += GenerateHTMLSectionRow(row, bHasTable);
            }

            if (bHasTable)
            {
                result += AddHtmlCode("</table>");
            }

            // Add a line with an endline after the section if it should have.
            if (parSection.EmptyLineAfterSection)
            {
                // The line break comes after the rows and any closing table tag, before the
                // subsections. The gap therefore sits between this section's content and the next
                // heading.
                result += AddHtmlCode("<br />");
            }

            // If the section has sub sections, generate each subsection.
            // This method calls himself recursively until finish generating all the sub sections.
            foreach (ReportSection oSection in parSection.SubSectionList)
            {
                // Recursion depth follows the nesting of the section tree. Each level's HTML is
                // fully built as a string before it is added to the parent's result.
                result += this.GenerateHTMLSection(oSection);
            }

            return result;
        }

        /// <summary>
        /// Generates the HTML code for the ReportSectionRow.
        /// </summary>
        /// <param name="parRow">The ReportSectionRow to get the info from.</param>
        /// <param name="parTable">Boolean to check if the row will be inside a table or not.</param>
        /// <returns>THe HTML code already generated for the ReportSectionRow.</returns>
        private string GenerateHTMLSectionRow(ReportSectionRow parRow, bool parTable)
        {
            string result = string.Empty;

            // If the row should be inside a table, generate the start of the row code.
            if (parTable)
            {
                // The row tags get no newline. Each entry ends its own line, so a row's cells sit
                // on separate lines and the closing tag starts the next one.
                result += AddHtmlCode("<tr>", false);
            }

            // Generate the entry rows text that the current row contains.
            foreach (ReportSectionRowEntry entry in parRow.RowEntryList)
            {
                // A ReportSectionRowEntry argument selects the entry overload below, not this
                // method.
                result += GenerateHTMLSectionRow(entry, parTable);
            }

            // Generate the end of the row if it is inside a table or if not the <br />
            // line for enter.
            if (parTable)
            {
                result += AddHtmlCode("</tr>", false);
            } else
            {
                // Outside a table, each row becomes one line. Its entries run together on that
                // line, with only the source newlines between them.
                result += AddHtmlCode("<br />", false);
            }

            AddHtmlCode(string.Empty);

            return result;
        }

        /// <summary>
        /// Generates the HTML code for a ReportSectionRow entry.
        /// </summary>
        /// <param name="parEntry">The ReportSectionRow entry to get the info from.</param>
        /// <param name="parTable">Boolean to check if the row will be inside a table or not.</param>
        /// <returns>The HTML code already generated for the ReportSectionRow entry.</returns>
        private string GenerateHTMLSectionRow(ReportSectionRowEntry parEntry, bool parTable)
        {
            string result = string.Empty;

            if (parTable)
            {
                switch (parEntry.Aligment)
                {
                    case ReportSectionRowEntry.TypeTableEntryAlignment.left:
                        result += AddHtmlCode("<td align=\"left\">", false);
                        break;
                    case ReportSectionRowEntry.TypeTableEntryAlignment.center:
                        result += AddHtmlCode("<td align=\"center\">", false);
                        break;
                    case ReportSectionRowEntry.TypeTableEntryAlignment.right:
                        result += AddHtmlCode("<td align=\"right\">", false);
                        break;
                    default:
                        break;
                }
            }

            // Bold if needed.
            if (parEntry.IsBold() == true)
            {
                // The bold tags wrap only the text, inside the cell, so the cell alignment is not
                // affected.
                result += AddHtmlCode("<b>", false);
            }

            // No text case (blank line).
            if (string.IsNullOrEmpty(parEntry.Text))
            {
                result += AddHtmlCode("&nbsp;", false);
            } else
            {
                result += AddHtmlCode(parEntry.Text, false);
            }

            if (parEntry.IsBold() == true)
            {
                result += AddHtmlCode("</b>", false);
            }

            if (parTable)
            {
                result += AddHtmlCode("</td>", false);
            }

            // Add an endline at the end of the current entry.
            result += AddHtmlCode(string.Empty);

            return result;
        }
    }
}
