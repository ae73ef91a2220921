/*
 * Renders an HTML plot-summary table for plot type "p1" from a SelectionSets. SS2HTML is the entry
 * point: it dispatches on PlotType to DumpP1HTML, which lays out a range column plus one column
 * per selected "p1s" series, then one row per non-measure dimension listing that series'
 * constraints, plus optional point-count and timing rows. When a legend is passed, its entries
 * colour the series headers and supply point counts, looked up by series number. canPlot reports
 * whether both a range and at least one series value are selected.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Text;
using System.Web;

using ms.aq.cview.util;

using System.Collections.Generic;

namespace ms.aq.cview.query 
{
    public abstract class PInfoFactory 
    {
        /// <summary>
        /// Writes the first value under id, debracketed and HTML-encoded, or a red marker when
        /// empty; GetCollection yields an empty collection for unknown ids, so no null check is
        /// needed.
        /// </summary>
        private static void DumpRequiredSingleSelection(StringBuilder sb, string id, SelectionSets ss)
        {
            if (ss.GetCollection(id).Count > 0)
                sb.Append(HttpUtility.HtmlEncode(common.debracket(ss.GetCollection(id)[0])));
            else
                sb.Append("<font style=\"color:Red\">Selection Required</font>");
        }

        /// <summary>
        /// Requires exactly three tokens from common.UID2Tokens and renders the second and third as
        /// "second = third"; any other count throws.
        /// </summary>
        private static string UIDValue2Text(string uid)
        {
            StringCollection tl = common.UID2Tokens(uid);
            if (tl.Count != 3)
                throw new Exception("uh oh, dunno how to handle this");
            return common.debracket(tl[1]) + " = " + common.debracket(tl[2]);
        }

        private static void DumpP1HTML(table_cube_interface ci, SelectionSets ss, StringBuilder sb, Serie[] legend, int rows, double eSeconds, double rSeconds, out bool canPlot)
        {
            bool part1 = false;
            bool part2 = false;

            sb.Append("<div style=\"margin:2 0 0 2;\">");

            sb.Append("<table cellpadding=\"5\" cellspacing=\"0\">");

            //ORDER SERIES SELECTIONS
            ICollection prefixes = ss.GetPrefixes("p1s");
            ArrayList prefixesTmp = new ArrayList();
            foreach (object obj in prefixes)
            {
                string s = (string)obj;
                prefixesTmp.Add(s);
            }

            // Default string comparison sorts text, not numbers, so "p1s10" lands before "p1s2".
            prefixesTmp.Sort();
            StringCollection pOrdered = new StringCollection();

            foreach (object o in prefixesTmp)
                pOrdered.Add((string)o);

            //MAP SERIES NUMBERS TO LEGEND ENTRIES
            Hashtable legendMap = null;
            // Keys are series numbers from common.sNumFromCAlias; Hashtable.Add throws on a
            // duplicate number, and every selected series needs an entry because the lookups below
            // cast and dereference it.
            if (legend != null)
            {
                legendMap = new Hashtable();
                foreach (Serie serie in legend)
                    legendMap.Add(common.sNumFromCAlias(serie.Name), serie);
            }

            //ASSEMBLE SERIES-SUMMARY/POINTS-QUERIED ROWS
            sb.Append("<tr><th colspan=\"" + (2 + pOrdered.Count) + "\">Plot Summary</th></tr>");
            // A rows value of -1 means no count is known, so the points heading and Points row are
            // skipped.
            if (rows > -1)
                sb.Append("<tr><th colspan=\"" + (2 + pOrdered.Count) + "\"><h5>" + rows + " points</h5></th></tr>");
            sb.Append("<tr><td></td><td>Range</td>");
            // With no series prefixes, a placeholder column keeps the layout, matched by the red
            // marker in the value row.
            if (pOrdered.Count == 0) 
                sb.Append("<td>Series</td>");
            foreach (string s in pOrdered)
            {
                int serNum = PrefixDecoder.SeriesNumFromPrefix(s);
                // Only series holding at least one selection get a cell; every later loop applies
                // the same test so columns stay aligned.
                if (ss.GetCollection(s).Count > 0)
                {
                    if (legend != null)
                        sb.Append("<td style=\"color:#eeeeff;background-color:" + ((Serie)legendMap[serNum]).WColor.ToString() + "\">Series" + serNum + "</td>");
                    else
                        sb.Append("<th>Series" + serNum + "</th>");
                }
            }

            //NUMBER OF POINTS QUERIED ...
            if (rows > -1)
            {
                sb.Append("<tr><th>Points</th><th></th>");
                foreach (string s in pOrdered)
                {
                    int serNum = PrefixDecoder.SeriesNumFromPrefix(s);
                    if (ss.GetCollection(s).Count > 0)
                    {
                        if (legend != null)
                            sb.Append("<td>" + ((Serie)legendMap[serNum]).SCount + "</td>");
                        else
                            sb.Append("<th>Series" + serNum + "</th>");
                    }
                }
                sb.Append("</tr>");
            }

            sb.Append("</tr><tr><th></th>");

            sb.Append("<td>");
            // part1 records that a range is selected.
            part1 = ss.GetCollection(PrefixDecoder.P1_RANGE_PREFIX).Count > 0;
            DumpRequiredSingleSelection(sb, PrefixDecoder.P1_RANGE_PREFIX, ss);
            sb.Append("</td>");

            //ADD SERIES SELECTION VALUES TO ROWS
            if (pOrdered.Count == 0) sb.Append("<td><font style=\"color:Red\">Selection Required</font></td>");
            // Each series shows only its first value; part2 turns true as soon as any series has
            // one.
            foreach (string prefix in pOrdered)
            {
                int i = PrefixDecoder.SeriesNumFromPrefix(prefix);
                StringCollection sCollection = ss.GetCollection(prefix);
                if (sCollection.Count > 0)
                {
                    sb.Append("<td>" + HttpUtility.HtmlEncode(common.debracket(sCollection[0])) + "</td>");
                    part2 = true;
                }
            }
            // Example: a range plus a value under "p1s1" gives true; a range with every series
            // empty gives false.
            canPlot =  part1 && part2;

            sb.Append("</tr>");

            //ASSEMBLE ROWS CONTAINING DESCRIPTIONS OF POINTS
            VDimension[] dims = ci.GetDimensions();
            // Measures are skipped; each other dimension lists, per selected series, its
            // constraints whose text starts with the dimension UID, or "All" when none match.
            foreach (VDimension d in dims)
            {
                if (d.Type == VDType.MEASURE)
                    continue; //NOT A CRITERION, IGNORE IT
                sb.Append("<tr><th>");
                sb.Append(d.Name);
                sb.Append("</th>");
                sb.Append("<td>&nbsp;</td>");
                foreach (string prefix in pOrdered) { //WHOLE LOOP IS ANOTHER (SECOND) TEST IF DIMENSION IS RELEVANT TO SERIES THAT HAVE BEEN SELECTED
                    int i = PrefixDecoder.SeriesNumFromPrefix(prefix);
                    // Series prefix "p1s2" gives number 2, so its constraints are read from
                    // "p1c2".
                    StringCollection cn = ss.GetCollection(PrefixDecoder.P1_CONSTRAINT_PREFIX+i); //CONSTRAINTS FOR THIS SERIES
                    StringCollection sCollection = ss.GetCollection(prefix); //SELECTIONS FOR THIS SERIES (THE VALUES)
                    string foundValue = "";
                    if (sCollection.Count == 0)
                        continue; //THIS SERIES WASN'T SELECTED
                    sb.Append("<td>");
                    foreach (string s in cn)
                    {
                        if (s.StartsWith(d.UID))
                            foundValue += "<div>" + HttpUtility.HtmlEncode(UIDValue2Text(s)) + "</div>";
                    }
                    if (foundValue == "")
                        foundValue = "All";
                    sb.Append(foundValue);
                    sb.Append("</td>");
                }
                sb.Append("</tr>");
            }

            // eSeconds of -1 suppresses both timing rows; rSeconds is only shown alongside it.
            if (eSeconds != -1)
            {
                sb.Append("<tr><th colspan=\"" + (2 + pOrdered.Count) + "\">Query Time: " + eSeconds + " seconds</th></tr>");
                sb.Append("<tr><th colspan=\"" + (2 + pOrdered.Count) + "\"><h5>Render Time: " + rSeconds + " seconds</h5></th></tr>");
            }

            sb.Append("</table>");
            sb.Append("</div>");
        }

        /// <summary>
        /// A null ss returns a "Nothing selected." div with canPlot false; any PlotType other than
        /// "p1" throws.
        /// </summary>
        public static string SS2HTML(table_cube_interface ci, SelectionSets ss, Serie[] legend, int rows, double eSeconds, double rSeconds, out bool canPlot)
        {
            canPlot = false;
            if (ss == null)
                return "<div>Nothing selected.</div>";
            StringBuilder sb = new StringBuilder();
            sb.Append("<div id=\"plotSummary\">");
            switch (ss.PlotType)
            {
                case "p1":
                    DumpP1HTML(ci, ss, sb, legend, rows, eSeconds, rSeconds, out canPlot);
                    break;
                default:
                    throw new Exception("UNKNOWN PLOT TYPE");
            }
            sb.Append("</div>");
            return sb.ToString();
        }
    }
}
