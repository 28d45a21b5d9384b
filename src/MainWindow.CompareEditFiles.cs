/*
 * Collects the existing entity and icon files that belong to the item described by the tagged text
 * in currentItem, adding each full path to the shared deleteItems list. The method cuts
 * currentItem into a female section, a male section and a slot section. For each tag present in a
 * section, it checks whether the matching file exists under filePath plus the item-specific
 * folder. It only gathers paths and deletes nothing itself. It reads fields it does not assign
 * here (currentItem, fileName, filePath, path_ENT, path_Icons) and writes ent_Path, icon_Path,
 * hairCount_F, hairCount_M and deleteItems.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace EasyItemAdditions
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Each check joins filePath, the folder, fileName and a suffix by plain concatenation
        /// without inserting a separator, so any slashes must already be part of those strings.
        /// </summary>
        private void CompareEditFiles()
        {
            // Emptying the list first means the result holds only the files found by this call,
            // not those from an earlier item.
            deleteItems.Clear();
            // Replace returns a new string, so path_ENT and path_Icons keep their "[item]"
            // placeholder and can be reused for the next item ID.
            ent_Path = path_ENT.Replace("[item]", txtItemID.Text);
            icon_Path = path_Icons.Replace("[item]", txtItemID.Text);

            //Extraction of female equipment line
            var begin = currentItem.IndexOf("[F]") + 3;
            // IndexOf finds the first "[F]" and "[/F]", and the +3 skips the three characters of
            // "[F]". If either tag is missing or out of order, the range below throws instead of
            // returning an empty section.
            var end = currentItem.IndexOf("[/F]");
            // Everything later in the female part searches only this slice, so tags outside
            // "[F]...[/F]" do not count for the female files.
            var line_F = currentItem[begin..end];

            //Testing for existing items
            if (line_F.Contains("[ISHR]")) //Collecting hair count
            {
                // The +6 skips the six characters of "[ISHR]".
                begin = line_F.IndexOf("[ISHR]") + 6;
                end = line_F.IndexOf("[/ISHR]");
                // Counts the '1' characters between the tags by comparing lengths before and after
                // removing them. For example, "1101" has length 4, and removing the '1's leaves
                // "0" with length 1, so the count is 3. Other characters in the segment do not
                // count.
                hairCount_F = line_F[begin..end].Length - line_F[begin..end].Replace("1", "").Length;
            }
            if (line_F.Contains("[TPP]"))
            {
                // Each file kind is checked in both its ".ent.json" and its ".ent" form, and only
                // the forms that exist now are listed.
                if (System.IO.File.Exists(filePath + ent_Path + fileName + "_f.ent.json"))
                {
                    deleteItems.Add(filePath + ent_Path + fileName + "_f.ent.json");
                }
                if (System.IO.File.Exists(filePath + ent_Path + fileName + "_f.ent"))
                {
                    deleteItems.Add(filePath + ent_Path + fileName + "_f.ent");
                }
                // The unnumbered file above covers the first variant, so numbering starts at 2. A
                // count of 0 or 1 adds no numbered files.
                if (hairCount_F > 1)
                {
                    // The "00" format pads to two digits, so with a count of 3 this checks "_f_02"
                    // and "_f_03" files, and 10 would give "_f_10".
                    for (int i = 2; i <= hairCount_F; i++)
                    {
                        if (System.IO.File.Exists(filePath + ent_Path + fileName + "_f_" + i.ToString("00") + ".ent.json"))
                        {
                            deleteItems.Add(filePath + ent_Path + fileName + "_f_" + i.ToString("00") + ".ent.json");
                        }
                        if (System.IO.File.Exists(filePath + ent_Path + fileName + "_f_" + i.ToString("00") + ".ent"))
                        {
                            deleteItems.Add(filePath + ent_Path + fileName + "_f_" + i.ToString("00") + ".ent");
                        }
                    }
                }
            }
            // The remaining tags each map to one fixed suffix and are independent, so a section
            // may list any combination of them.
            if (line_F.Contains("[FPP]"))
            {
                if (System.IO.File.Exists(filePath + ent_Path + fileName + "_f_fpp.ent.json"))
                {
                    deleteItems.Add(filePath + ent_Path + fileName + "_f_fpp.ent.json");
                }
                if (System.IO.File.Exists(filePath + ent_Path + fileName + "_f_fpp.ent"))
                {
                    deleteItems.Add(filePath + ent_Path + fileName + "_f_fpp.ent");
                }
            }
            if (line_F.Contains("[TPRT]"))
            {
                if (System.IO.File.Exists(filePath + ent_Path + fileName + "_f_partial.ent.json"))
                {
                    deleteItems.Add(filePath + ent_Path + fileName + "_f_partial.ent.json");
                }
                if (System.IO.File.Exists(filePath + ent_Path + fileName + "_f_partial.ent"))
                {
                    deleteItems.Add(filePath + ent_Path + fileName + "_f_partial.ent");
                }
            }
            if (line_F.Contains("[FPRT]"))
            {
                if (System.IO.File.Exists(filePath + ent_Path + fileName + "_f_fpp_partial.ent.json"))
                {
                    deleteItems.Add(filePath + ent_Path + fileName + "_f_fpp_partial.ent.json");
                }
                if (System.IO.File.Exists(filePath + ent_Path + fileName + "_f_fpp_partial.ent"))
                {
                    deleteItems.Add(filePath + ent_Path + fileName + "_f_fpp_partial.ent");
                }
            }
            if (line_F.Contains("[HAIR]"))
            {
                if (System.IO.File.Exists(filePath + ent_Path + fileName + "_f_hair.ent.json"))
                {
                    deleteItems.Add(filePath + ent_Path + fileName + "_f_hair.ent.json");
                }
                if (System.IO.File.Exists(filePath + ent_Path + fileName + "_f_hair.ent"))
                {
                    deleteItems.Add(filePath + ent_Path + fileName + "_f_hair.ent");
                }
            }
            //Extraction of male equipment line
            begin = currentItem.IndexOf("[M]") + 3;
            // The male section is cut the same way as the female one, with the +3 skipping "[M]".
            // It has the same requirement that both tags are present and in order.
            end = currentItem.IndexOf("[/M]");
            var line_M = currentItem[begin..end];

            //Testing for existing items
            if (line_M.Contains("[ISHR]")) //Collecting hair count
            {
                begin = line_M.IndexOf("[ISHR]") + 6;
                end = line_M.IndexOf("[/ISHR]");
                // The same '1' count as for the female section, stored separately in hairCount_M.
                hairCount_M = line_M[begin..end].Length - line_M[begin..end].Replace("1", "").Length;
            }
            if (line_M.Contains("[TPP]"))
            {
                if (System.IO.File.Exists(filePath + ent_Path + fileName + "_m.ent.json"))
                {
                    deleteItems.Add(filePath + ent_Path + fileName + "_m.ent.json");
                }
                if (System.IO.File.Exists(filePath + ent_Path + fileName + "_m.ent"))
                {
                    deleteItems.Add(filePath + ent_Path + fileName + "_m.ent");
                }
                // The loop uses the count just read above, so the "[ISHR]" step must stay before
                // this "[TPP]" block.
                if (hairCount_M > 1)
                {
                    for (int i = 2; i <= hairCount_M; i++)
                    {
                        if (System.IO.File.Exists(filePath + ent_Path + fileName + "_m_" + i.ToString("00") + ".ent.json"))
                        {
                            deleteItems.Add(filePath + ent_Path + fileName + "_m_" + i.ToString("00") + ".ent.json");
                        }
                        if (System.IO.File.Exists(filePath + ent_Path + fileName + "_m_" + i.ToString("00") + ".ent"))
                        {
                            deleteItems.Add(filePath + ent_Path + fileName + "_m_" + i.ToString("00") + ".ent");
                        }
                    }
                }
            }
            // These checks mirror the female ones, with "_m" in place of "_f" in every suffix.
            if (line_M.Contains("[FPP]"))
            {
                if (System.IO.File.Exists(filePath + ent_Path + fileName + "_m_fpp.ent.json"))
                {
                    deleteItems.Add(filePath + ent_Path + fileName + "_m_fpp.ent.json");
                }
                if (System.IO.File.Exists(filePath + ent_Path + fileName + "_m_fpp.ent"))
                {
                    deleteItems.Add(filePath + ent_Path + fileName + "_m_fpp.ent");
                }
            }
            if (line_M.Contains("[TPRT]"))
            {
                if (System.IO.File.Exists(filePath + ent_Path + fileName + "_m_partial.ent.json"))
                {
                    deleteItems.Add(filePath + ent_Path + fileName + "_m_partial.ent.json");
                }
                if (System.IO.File.Exists(filePath + ent_Path + fileName + "_m_partial.ent"))
                {
                    deleteItems.Add(filePath + ent_Path + fileName + "_m_partial.ent");
                }
            }
            if (line_M.Contains("[FPRT]"))
            {
                if (System.IO.File.Exists(filePath + ent_Path + fileName + "_m_fpp_partial.ent.json"))
                {
                    deleteItems.Add(filePath + ent_Path + fileName + "_m_fpp_partial.ent.json");
                }
                if (System.IO.File.Exists(filePath + ent_Path + fileName + "_m_fpp_partial.ent"))
                {
                    deleteItems.Add(filePath + ent_Path + fileName + "_m_fpp_partial.ent");
                }
            }
            if (line_M.Contains("[HAIR]"))
            {
                if (System.IO.File.Exists(filePath + ent_Path + fileName + "_m_hair.ent.json"))
                {
                    deleteItems.Add(filePath + ent_Path + fileName + "_m_hair.ent.json");
                }
                if (System.IO.File.Exists(filePath + ent_Path + fileName + "_m_hair.ent"))
                {
                    deleteItems.Add(filePath + ent_Path + fileName + "_m_hair.ent");
                }
            }
            //Extraction of slot line
            begin = currentItem.IndexOf("[SLOT]") + 6;
            // The +6 skips the six characters of "[SLOT]".
            end = currentItem.IndexOf("[/SLOT]");
            var line_Slot = currentItem[begin..end];
            // Both halves stay empty unless the slot section contains a comma, so without a comma
            // the female and male comparisons below are never true.
            var slot_F = "";
            var slot_M = "";
            // The split happens at the first comma. "icon,body" gives slot_F "icon" and slot_M
            // "body", and "a,b,c" gives slot_M "b,c".
            if (line_Slot.Contains(','))
            {
                end = line_Slot.IndexOf(',');
                slot_F = line_Slot[..end];
                // Stepping past the comma keeps it out of slot_M.
                end++;
                // When the comma is the last character, slot_M is an empty string.
                slot_M = line_Slot[end..line_Slot.Length];
            }

            //Testing for existing icons
            if (System.IO.File.Exists(filePath + icon_Path + fileName + ".inkatlas.json") && (line_Slot == "icon" || slot_F == "icon"))
            {
                // Unsuffixed icon files are listed when the whole slot section is exactly "icon"
                // or its female half is "icon". A section of "x,icon" therefore skips them.
                deleteItems.Add(filePath + icon_Path + fileName + ".inkatlas.json");
            }
            // The same condition is repeated for each extension: the atlas in ".inkatlas.json" and
            // ".inkatlas" form, ".xbm", and the image formats ".png", ".dds", ".tga", ".bmp" and
            // ".jpg".
            if (System.IO.File.Exists(filePath + icon_Path + fileName + ".inkatlas") && (line_Slot == "icon" || slot_F == "icon"))
            {
                deleteItems.Add(filePath + icon_Path + fileName + ".inkatlas");
            }
            if (System.IO.File.Exists(filePath + icon_Path + fileName + ".xbm") && (line_Slot == "icon" || slot_F == "icon"))
            {
                deleteItems.Add(filePath + icon_Path + fileName + ".xbm");
            }
            if (System.IO.File.Exists(filePath + icon_Path + fileName + ".png") && (line_Slot == "icon" || slot_F == "icon"))
            {
                deleteItems.Add(filePath + icon_Path + fileName + ".png");
            }
            if (System.IO.File.Exists(filePath + icon_Path + fileName + ".dds") && (line_Slot == "icon" || slot_F == "icon"))
            {
                deleteItems.Add(filePath + icon_Path + fileName + ".dds");
            }
            if (System.IO.File.Exists(filePath + icon_Path + fileName + ".tga") && (line_Slot == "icon" || slot_F == "icon"))
            {
                deleteItems.Add(filePath + icon_Path + fileName + ".tga");
            }
            if (System.IO.File.Exists(filePath + icon_Path + fileName + ".bmp") && (line_Slot == "icon" || slot_F == "icon"))
            {
                deleteItems.Add(filePath + icon_Path + fileName + ".bmp");
            }
            if (System.IO.File.Exists(filePath + icon_Path + fileName + ".jpg") && (line_Slot == "icon" || slot_F == "icon"))
            {
                deleteItems.Add(filePath + icon_Path + fileName + ".jpg");
            }
            // Files with the "_f" suffix depend only on the female half being "icon", which
            // happens only when the slot section contains a comma.
            if (System.IO.File.Exists(filePath + icon_Path + fileName + "_f.inkatlas.json") && slot_F == "icon")
            {
                deleteItems.Add(filePath + icon_Path + fileName + "_f.inkatlas.json");
            }
            if (System.IO.File.Exists(filePath + icon_Path + fileName + "_f.inkatlas") && slot_F == "icon")
            {
                deleteItems.Add(filePath + icon_Path + fileName + "_f.inkatlas");
            }
            if (System.IO.File.Exists(filePath + icon_Path + fileName + "_f.xbm") && slot_F == "icon")
            {
                deleteItems.Add(filePath + icon_Path + fileName + "_f.xbm");
            }
            if (System.IO.File.Exists(filePath + icon_Path + fileName + "_f.png") && slot_F == "icon")
            {
                deleteItems.Add(filePath + icon_Path + fileName + "_f.png");
            }
            if (System.IO.File.Exists(filePath + icon_Path + fileName + "_f.dds") && slot_F == "icon")
            {
                deleteItems.Add(filePath + icon_Path + fileName + "_f.dds");
            }
            if (System.IO.File.Exists(filePath + icon_Path + fileName + "_f.tga") && slot_F == "icon")
            {
                deleteItems.Add(filePath + icon_Path + fileName + "_f.tga");
            }
            if (System.IO.File.Exists(filePath + icon_Path + fileName + "_f.bmp") && slot_F == "icon")
            {
                deleteItems.Add(filePath + icon_Path + fileName + "_f.bmp");
            }
            if (System.IO.File.Exists(filePath + icon_Path + fileName + "_f.jpg") && slot_F == "icon")
            {
                deleteItems.Add(filePath + icon_Path + fileName + "_f.jpg");
            }
            // Files with the "_m" suffix depend only on the male half, so "x,icon" lists only
            // these files and "icon,icon" lists the unsuffixed, female and male sets.
            if (System.IO.File.Exists(filePath + icon_Path + fileName + "_m.inkatlas.json") && slot_M == "icon")
            {
                deleteItems.Add(filePath + icon_Path + fileName + "_m.inkatlas.json");
            }
            if (System.IO.File.Exists(filePath + icon_Path + fileName + "_m.inkatlas") && slot_M == "icon")
            {
                deleteItems.Add(filePath + icon_Path + fileName + "_m.inkatlas");
            }
            if (System.IO.File.Exists(filePath + icon_Path + fileName + "_m.xbm") && slot_M == "icon")
            {
                deleteItems.Add(filePath + icon_Path + fileName + "_m.xbm");
            }
            if (System.IO.File.Exists(filePath + icon_Path + fileName + "_m.png") && slot_M == "icon")
            {
                deleteItems.Add(filePath + icon_Path + fileName + "_m.png");
            }
            if (System.IO.File.Exists(filePath + icon_Path + fileName + "_m.dds") && slot_M == "icon")
            {
                deleteItems.Add(filePath + icon_Path + fileName + "_m.dds");
            }
            if (System.IO.File.Exists(filePath + icon_Path + fileName + "_m.tga") && slot_M == "icon")
            {
                deleteItems.Add(filePath + icon_Path + fileName + "_m.tga");
            }
            if (System.IO.File.Exists(filePath + icon_Path + fileName + "_m.bmp") && slot_M == "icon")
            {
                deleteItems.Add(filePath + icon_Path + fileName + "_m.bmp");
            }
            if (System.IO.File.Exists(filePath + icon_Path + fileName + "_m.jpg") && slot_M == "icon")
            {
                deleteItems.Add(filePath + icon_Path + fileName + "_m.jpg");
            }
        }
    }
}
