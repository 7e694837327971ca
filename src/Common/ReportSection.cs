/*
 * Builds a tree of report content for a renderer. Each section has a title, a style (plain, table
 * or borderless table), numbering and table-of-contents flags, a list of rows and a list of child
 * sections. Rows hold ReportSectionRowEntry items with text, bold or separator style, and
 * alignment. The Add helpers append to the lists, and AddMakeChapter returns the new child so
 * callers can fill it in.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    public class ReportSection
    {
        public enum SectionStyle
        {
            none,
            Table,
            TableWithoutBorder
        }

        /// <summary>
        /// Set only by the constructors; there is no setter, so the style is fixed once the section
        /// exists.
        /// </summary>
        private SectionStyle secStyle;
        private bool tableOfContents;
        private bool emptyLineAfterSection;
        private bool titleWithNumber;
        /// <summary>
        /// Never assigned in this class, so it always stays false.
        /// </summary>
        private bool readOnly;
        /// <summary>
        /// Defaults to 0 unless set.
        /// </summary>
        private int tableOfContentsDepth;

        /// <summary>
        /// Depth of question header that will be illustrated in table of contents
        /// </summary>
        public int TableOfContentsDepth
        {
            get
            {
                return tableOfContentsDepth;
            }
            set
            {
                tableOfContentsDepth = value;
            }
        }

        public bool TableOfContents
        {
            get
            {
                return tableOfContents;
            }
            set
            {
                tableOfContents = value;
            }
        }

        public bool TitleWithNumber
        {
            get
            {
                return titleWithNumber;
            }
            set
            {
                titleWithNumber = value;
            }
        }

        /// <summary>
        /// Starts empty rather than null, so ToString takes the untitled branch only if Title is
        /// set to null.
        /// </summary>
        private string title = String.Empty;

        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                title = value;
            }
        }

        public SectionStyle SecStyle
        {
            get
            {
                return secStyle;
            }
        }

        public bool EmptyLineAfterSection
        {
            get
            {
                return emptyLineAfterSection;
            }
        }

        private string titlePreFix = String.Empty;

        public string TitlePreFix
        {
            get
            {
                return titlePreFix;
            }
            set
            {
                titlePreFix = value;
            }
        }

        /// <summary>
        /// The list itself is returned by RowList, so callers can add or remove rows without going
        /// through AddRow.
        /// </summary>
        private List<ReportSectionRow> rowList = new List<ReportSectionRow>();

        public List<ReportSectionRow> RowList
        {
            get
            {
                return rowList;
            }
        }

        private List<ReportSection> subSectionList = new List<ReportSection>();

        public List<ReportSection> SubSectionList
        {
            get
            {
                return subSectionList;
            }
        }

        public bool ReadOnly
        {
            get
            {
                return readOnly;
            }
        }

        /// <summary>
        /// Plain style and no empty line after the section.
        /// </summary>
        public ReportSection()
        {
            secStyle = (SectionStyle.none);
        }

        /// <summary>
        /// true maps to Table and false to none; TableWithoutBorder can only be chosen through the
        /// SectionStyle overloads.
        /// </summary>
        public ReportSection(bool parIsTable)
            : this(parIsTable ? SectionStyle.Table : SectionStyle.none)
        {
            secStyle = (parIsTable ? SectionStyle.Table : SectionStyle.none);
        }

        /// <summary>
        /// Constructor of a section
        /// </summary>
        /// <param name="parSectionStyle">Parameter indicates the Section Style</param>
        public ReportSection(SectionStyle parSectionStyle)
        {
            secStyle = (parSectionStyle);
        }

        public ReportSection(bool parIsTable, bool parEmptyLineAfterSection)
            : this(parIsTable ? SectionStyle.Table : SectionStyle.none, parEmptyLineAfterSection)
        {
            secStyle = (parIsTable ? SectionStyle.Table : SectionStyle.none);
            emptyLineAfterSection = parEmptyLineAfterSection;
        }

        public ReportSection(SectionStyle parSectionStyle, bool parEmptyLineAfterSection)
        {
            secStyle = (parSectionStyle);
            emptyLineAfterSection = parEmptyLineAfterSection;
        }

        public void AddRow(ReportSectionRow parRow)
        {
            rowList.Add(parRow);
        }

        public void AddSubSection(ReportSection parSubSection)
        {
            subSectionList.Add(parSubSection);
        }

        /// <summary>
        /// The chapter is plain, followed by an empty line, numbered and kept out of the table of
        /// contents; it is attached to this section before being returned.
        /// </summary>
        public ReportSection AddMakeChapter(String parTitle)
        {
            ReportSection newSec = new ReportSection(SectionStyle.none, true);
            newSec.Title = parTitle;
            newSec.TableOfContents = false;
            newSec.TitleWithNumber = true;
            AddSubSection(newSec);
            return newSec;
        }

        /// <summary>
        /// Produces a row with a single plain, left-aligned entry.
        /// </summary>
        public void AddMakeText(String parText)
        {
            ReportSectionRow row = new ReportSectionRow();
            row.AddText(parText);
            AddRow(row);
        }

        /// <summary>
        /// Both cells are non-bold and get the default left alignment, because the two-argument
        /// entry constructor does not set alignment.
        /// </summary>
        public void AddTwoColumn(String parTextColumn_1, String parTextColumn_2)
        {
            ReportSectionRow row = new ReportSectionRow();
            row.AddText(parTextColumn_1, false);
            row.AddText(parTextColumn_2, false);
            AddRow(row);
        }

        /// <summary>
        /// Returns "Titel: " plus the title, including an empty one; the "Kein Titel" fallback
        /// appears only when the title is null.
        /// </summary>
        public string ToString()
        {
            if (title != null)
            {
                return "Titel: " + title;
            }
            return "Kein Titel: " + base.ToString();
        }
    }
}
