/*
 * Holds one read-only piece of row content: its text, a style (bold or separator) and a table
 * alignment. All values are fixed by the constructors.
 */
using System;

namespace Common
{
    public class ReportSectionRowEntry
    {
        /// <summary>
        /// Values are bit flags, with none as 0, so they can be tested with a bitwise AND.
        /// </summary>
        public enum EntryStyle
        {
            none,
            bold = 0x01,
            seperator = 0x02
        }

        public enum TypeTableEntryAlignment
        {
            left,
            center,
            right
        }

        private EntryStyle style;
        private TypeTableEntryAlignment aligment;
        private String text = String.Empty;

        public String Text
        {
            get
            {
                return text;
            }
        }

        /// <summary>
        /// Tests only the bold bit, so a separator entry reports false.
        /// </summary>
        public Boolean IsBold()
        {
            return (style & EntryStyle.bold) == EntryStyle.bold ? true : false;
        }

        public TypeTableEntryAlignment Aligment
        {
            get
            {
                return aligment;
            }
        }

        /// <summary>
        /// Alignment is left unset here and therefore has its default value, left.
        /// </summary>
        public ReportSectionRowEntry(String parText, EntryStyle parStyle)
        {
            text = parText;
            style = parStyle;
        }

        public ReportSectionRowEntry(String parText, EntryStyle parStyle, TypeTableEntryAlignment parAligment)
        {
            text = parText;
            style = parStyle;
            aligment = parAligment;
        }
    }
}
