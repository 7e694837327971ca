/*
 * Holds one row of a report section as an ordered list of entries, one per cell or text piece. The
 * Add methods append entries in call order, choosing the entry's style from their arguments.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    public class ReportSectionRow
    {
        private List<ReportSectionRowEntry> rowEntryList = new List<ReportSectionRowEntry>();

        public List<ReportSectionRowEntry> RowEntryList
        {
            get
            {
                return rowEntryList;
            }
        }

        /// <summary>
        /// A separator entry carries empty text and only the separator style.
        /// </summary>
        public void AddSeperator()
        {
            ReportSectionRowEntry entry = new ReportSectionRowEntry(String.Empty, ReportSectionRowEntry.EntryStyle.seperator);
            rowEntryList.Add(entry);
        }

        public void AddText(String parText)
        {
            ReportSectionRowEntry entry = new ReportSectionRowEntry(parText, ReportSectionRowEntry.EntryStyle.none);
            rowEntryList.Add(entry);
        }

        /// <summary>
        /// Without an alignment argument, the entry keeps the default alignment, left.
        /// </summary>
        public void AddText(String parText, Boolean parBold)
        {
            ReportSectionRowEntry entry = new ReportSectionRowEntry(parText, parBold ? ReportSectionRowEntry.EntryStyle.bold : ReportSectionRowEntry.EntryStyle.none);
            rowEntryList.Add(entry);
        }

        /// <summary>
        /// Only this overload sets an alignment; its style is still only bold or none.
        /// </summary>
        public void AddText(String parText, Boolean parBold, ReportSectionRowEntry.TypeTableEntryAlignment parAligment)
        {
            ReportSectionRowEntry entry = new ReportSectionRowEntry(parText, parBold ? ReportSectionRowEntry.EntryStyle.bold : ReportSectionRowEntry.EntryStyle.none, parAligment);
            rowEntryList.Add(entry);
        }
    }
}
