/*
 * Turns the loaded project into output files by filling text templates exposed by the App object.
 * Each template carries <UPPERCASE> markers that are replaced with string.Replace. All generators
 * build their text in the shared editFile field and reset it at their start, so one generator's
 * output must be written before the next begins. CreateYAML and CreateScript walk saveItems
 * together with the index-aligned field lists. CreateXL scans every record for language tags.
 * CreateRedmod and CreateCSV fill single templates, and CreateCSV then runs a conversion command.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;

namespace EasyItemAdditions
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Builds one YAML document for all items. Each item after the first is spliced in at the
        /// &lt;NEXT_ITEM&gt; marker of the text built so far. Each item's own markers are filled in
        /// the same pass. Project-wide markers (&lt;AUTHOR&gt;, &lt;P_ID&gt;) and the vendor and
        /// next-item markers are filled or cleared once after the loop.
        /// </summary>
        private void CreateYAML()
        {
            bool first_Item = true;
            int itemcount = saveItems.Count;

            for (int i = 0; i < itemcount; i++)
            {
                // These shared fields are set to this item before ConfirmSuffix runs, so it works
                // on the current item.
                itemType = lstItemType[i];
                currentItem = saveItems[i];
                ConfirmSuffix();

                // Remove <NEXT_ITEM> from previous YAML.
                string tempItemFix;
                if (first_Item)
                {
                    editFile = ((App)Application.Current)._YAML;
                }
                else
                {
                    // The <VENDOR> marker is stripped from appended copies, so new vendor blocks
                    // go into the marker that is already in the accumulated text instead of into
                    // every item.
                    tempItemFix = ((App)Application.Current)._YAML;
                    tempItemFix = tempItemFix.Replace("<VENDOR>", "");
                    editFile = editFile.Replace("<NEXT_ITEM>", tempItemFix);

                }

                // For Localizations, such as [ESES][/ESES]/[ENUS][/ENUS] for the English text.
                int nameStart, nameEnd;
                string nameENUS;
                // For localized names the [ENUS] text is used. "[ENUS]Jacket[/ENUS]…" puts
                // "Jacket" in the YAML, and the plain Replace that follows finds no <NAME> left.
                if (lstItemName[i].Contains("[ENUS]"))
                {
                    nameStart = lstItemName[i].IndexOf("[ENUS]") + 6;              // Adds 6 to the start position.
                    nameEnd = lstItemName[i].IndexOf("[/ENUS]");                 // Gets the end position.
                    nameENUS = lstItemName[i];
                    nameENUS = nameENUS.Substring(nameStart, nameEnd - nameStart);
                    editFile = editFile.Replace("<NAME>", nameENUS);               // Adds the ItemName to the file.
                }

                editFile = editFile.Replace("<NAME>", lstItemName[i]);      // Adds the ItemName to the file.
                editFile = editFile.Replace("<ITEM_TYPE>", lstItemType[i]); // Adds the ItemType to the file.
                editFile = editFile.Replace("<QUALITY>", lstItemQuality[i]);// Adds the ItemQuality to the file.

                // A comma means separate female and male icons, written as "female,male". The YAML
                // takes only the part before the first comma, and the icon slot is split by its
                // own comma.
                if (lstIconPath[i].Contains(','))
                {
                    int comma = lstIconPath[i].IndexOf(',');
                    string iconPath = lstIconPath[i].Substring(0, comma);
                    editFile = editFile.Replace("<ICON_PATH>", iconPath);       // Adds IconPath to YAML file.

                    comma = lstIconSlot[i].IndexOf(',');
                    string iconSlot = lstIconSlot[i].Substring(0, comma);
                    editFile = editFile.Replace("<ICON_NAME>", iconSlot);       // Adds IconName to file.
                }
                else
                {
                    editFile = editFile.Replace("<ICON_PATH>", lstIconPath[i]); // Adds IconPath to YAML file.
                    editFile = editFile.Replace("<ICON_NAME>", lstIconSlot[i]); // Adds IconName to file.
                }

                // The suffix cases are chosen from the create_ flags. The <APPEND> and
                // <NEW_SUFFIX> markers are presumably brought in by the suffix template. The last
                // line of the case always clears any <APP_SUFFIX> left unfilled.
                if (!create_FPP_F && !create_FPP_M && !create_FPP_Hidden_F && !create_FPP_Hidden_M && !create_Partial_F && !create_Partial_M && !create_Hair_F && !create_Hair_M)
                {
                    // With no extra variants, only outer chest items and outfits get a suffix,
                    // marked "!remove" with "Camera".
                    if (lstItemType[i] == "GenericOuterChestClothing" || lstItemType[i] == "Outfit")
                    {
                        editFile = editFile.Replace("<APP_SUFFIX>", ((App)Application.Current)._YAML_APP_SUFFIX);
                        editFile = editFile.Replace("<APPEND>", "!remove ");
                        editFile = editFile.Replace("<NEW_SUFFIX>", "Camera");
                    }
                    editFile = editFile.Replace("<APP_SUFFIX>", "");              // Removes in case if statements don't replace it.
                }
                else if ((create_FPP_F || create_FPP_M || create_FPP_Hidden_F || create_FPP_Hidden_M) && (!create_Partial_F && !create_Partial_M && !create_Hair_F && !create_Hair_M))
                {
                    // With first-person variants but no partial or hair, only inner chest items
                    // get the "Camera" suffix, this time appended.
                    if (lstItemType[i] == "GenericInnerChestClothing")
                    {
                        editFile = editFile.Replace("<APP_SUFFIX>", ((App)Application.Current)._YAML_APP_SUFFIX);
                        editFile = editFile.Replace("<APPEND>", "!append ");
                        editFile = editFile.Replace("<NEW_SUFFIX>", "Camera");
                    }
                    editFile = editFile.Replace("<APP_SUFFIX>", "");              // Removes in case if statements don't replace it.
                }
                else if ((create_FPP_F || create_FPP_M || create_FPP_Hidden_F || create_FPP_Hidden_M) && (create_Partial_F || create_Partial_M))
                {
                    // Add <ID>_Camera.
                    editFile = editFile.Replace("<APP_SUFFIX>", ((App)Application.Current)._YAML_APP_SUFFIX);
                    // Both suffixes are applied in turn. The second round has an effect only if a
                    // <APP_SUFFIX> marker is still in the text after the first template was
                    // inserted.
                    editFile = editFile.Replace("<APPEND>", "!append ");
                    editFile = editFile.Replace("<NEW_SUFFIX>", "Camera");

                    // With Partial.
                    editFile = editFile.Replace("<APP_SUFFIX>", ((App)Application.Current)._YAML_APP_NEW_SUFFIX);
                    editFile = editFile.Replace("<APPEND>", "!append ");
                    editFile = editFile.Replace("<NEW_SUFFIX>", "Partial");
                }
                else if (!create_FPP_F && !create_FPP_M && !create_FPP_Hidden_F && !create_FPP_Hidden_M && (create_Partial_F || create_Partial_M))
                {
                    editFile = editFile.Replace("<APP_SUFFIX>", ((App)Application.Current)._YAML_APP_SUFFIX);
                    editFile = editFile.Replace("<APPEND>", "!append ");
                    editFile = editFile.Replace("<NEW_SUFFIX>", "Partial");
                }
                else if (create_Hair_F || create_Hair_M)
                {
                    // This case runs only when neither a first-person nor a partial case matched
                    // first, so hair combined with first-person variants takes an earlier case.
                    editFile = editFile.Replace("<APP_SUFFIX>", ((App)Application.Current)._YAML_APP_SUFFIX);
                    editFile = editFile.Replace("<APPEND>", "!append ");
                    editFile = editFile.Replace("<NEW_SUFFIX>", "HairType");
                    editFile = editFile.Replace("<HAIR>", ((App)Application.Current)._YAML_HAIR);
                }
                editFile = editFile.Replace("<APP_SUFFIX>", "");              // For standard items with no added suffixes.

                // Use ScaleToPlayer stat.

                if (lstIconicItem[i] == "1" && lstScaleToPlayer[i] == "1")
                {
                    // With both stats set, <STAT> and <NEW_STAT> are filled twice in sequence. The
                    // first <NEW_STAT> receives a template that must carry the second <STAT>
                    // marker, and any <NEW_STAT> still left is then cleared.
                    editFile = editFile.Replace("<STAT_MOD>", ((App)Application.Current)._YAML_STAT_MOD);
                    editFile = editFile.Replace("<STAT>", "Quality.IconicItem");
                    editFile = editFile.Replace("<NEW_STAT>", ((App)Application.Current)._YAML_NEW_STAT);

                    editFile = editFile.Replace("<STAT>", "Character.ScaleToPlayerLevel");
                    editFile = editFile.Replace("<NEW_STAT>", "");
                }
                else if (lstIconicItem[i] == "1" && lstScaleToPlayer[i] != "1")
                {
                    editFile = editFile.Replace("<STAT_MOD>", ((App)Application.Current)._YAML_STAT_MOD);
                    editFile = editFile.Replace("<STAT>", "Quality.IconicItem");
                    editFile = editFile.Replace("<NEW_STAT>", "");
                }
                else if (lstIconicItem[i] != "1" && lstScaleToPlayer[i] == "1")
                {
                    editFile = editFile.Replace("<STAT_MOD>", ((App)Application.Current)._YAML_STAT_MOD);
                    editFile = editFile.Replace("<STAT>", "Character.ScaleToPlayerLevel");
                    editFile = editFile.Replace("<NEW_STAT>", "");
                }
                else
                {
                    // Neither stat applies, so the stat block marker is simply removed.
                    editFile = editFile.Replace("<STAT_MOD>", "");
                }

                // @1 - Clothes_LCH_Clothingshop, @2 - Clothes_KAB_Southpacstyles_Clothingshop, @4 - Clothes_NID_Clothingshop, etc.

                if (lstItemVendor[i] != "0")
                {
                    // The vendor value is a bit set. Bit j-1 of the number selects one shop.
                    double vendorNum = Convert.ToInt32(lstItemVendor[i]);
                    string vendorID = "";

                    // Walks from the highest bit down, subtracting each set bit's value. Because
                    // of this, the range checks below identify the highest bit still set. Example:
                    // 5 → at j=3 (4) it picks the 4–8 shop and leaves 1 → at j=1 (1) it picks the
                    // shop for 1.
                    for (int j = 14; j > 0; j--)
                    {
                        double vendorPow = Math.Pow(2, j - 1);

                        if (vendorNum - vendorPow >= 0)
                        {
                            if (vendorNum == 1)
                                vendorID = "wat_lch_clothingshop_01";
                            if (vendorNum >= 2 && vendorNum < 4)
                                vendorID = "wat_kab_clothingshop_01";
                            if (vendorNum >= 4 && vendorNum < 8)
                                vendorID = "wat_nid_clothingshop_01";
                            if (vendorNum >= 8 && vendorNum < 16)
                                vendorID = "wbr_jpn_clothingshop_01";
                            if (vendorNum >= 16 && vendorNum < 32)
                                vendorID = "wbr_jpn_clothingshop_02";
                            if (vendorNum >= 32 && vendorNum < 64)
                                vendorID = "wbr_hil_clothingshop_01";
                            if (vendorNum >= 64 && vendorNum < 128)
                                vendorID = "std_arr_clothingshop_01";
                            if (vendorNum >= 128 && vendorNum < 256)
                                vendorID = "std_rcr_clothingshop_01";
                            if (vendorNum >= 256 && vendorNum < 512)
                                vendorID = "bls_ina_se1_clothingshop_01";
                            if (vendorNum >= 512 && vendorNum < 1024)
                                vendorID = "cct_dtn_cloth_01";
                            if (vendorNum >= 1024 && vendorNum < 2048)
                                vendorID = "cct_cpz_cloth_02";
                            if (vendorNum >= 2048 && vendorNum < 4096)
                                vendorID = "hey_spr_clothingshop_01";
                            if (vendorNum >= 4096 && vendorNum < 8192)
                                vendorID = "pac_cvi_clothingshop_01";
                            if (vendorNum >= 8192)
                                vendorID = "pac_wwd_clothingshop_01";

                            int vendorLoc = editFile.IndexOf(vendorID);
                            // If this shop's ID is already present, its block is reused. A "!" is
                            // put into the first "<VENDOR_ITEM>" after the ID, so only that marker
                            // matches "<!VENDOR_ITEM>" and receives the new entry. Otherwise a new
                            // shop block with this ID replaces <VENDOR>.
                            if (vendorLoc > 0)
                            {
                                // Add New Bracket.
                                int insLoc = editFile.IndexOf("<VENDOR_ITEM>", vendorLoc) + 1;
                                editFile = editFile.Insert(insLoc, "!");
                                string tempNewVendor = ((App)Application.Current)._YAML_VENDOR_ITEM;
                                editFile = editFile.Replace("<!VENDOR_ITEM>", tempNewVendor);
                            }
                            else
                            {
                                string tempNewVendor = ((App)Application.Current)._YAML_VENDOR;
                                tempNewVendor = tempNewVendor.Replace("<VENDOR_ID>", vendorID);
                                editFile = editFile.Replace("<VENDOR>", tempNewVendor);
                            }
                            vendorNum -= vendorPow;
                        }
                    }
                }

                // Add hair meshes.
                if (mesh_Hair_F || mesh_Hair_M)
                {
                    // The larger of the female and male hair counts sets how many numbered hair
                    // entries are written.
                    hairCount = Math.Max(hairCount_F, hairCount_M);
                    bool first_Hair = true;

                    for (int j = 0; j < hairCount; j++)
                    {
                        // The main hair template is used only for the first entry and only when no
                        // preset hair was chosen. Every later entry uses the follow-up template,
                        // and each one fills the next <HAIR> marker.
                        if (first_Hair && !create_Hair_F && !create_Hair_M)
                            editFile = editFile.Replace("<HAIR>", ((App)Application.Current)._YAML_HAIR_MAIN);
                        else
                            editFile = editFile.Replace("<HAIR>", ((App)Application.Current)._YAML_HAIR_MAIN_NEW);

                        // The entry number is padded to two digits, so entry 3 is written as "03".
                        editFile = editFile.Replace("<HAIR_NUM>", (j + 1).ToString("00"));
                        first_Hair = false;
                    }
                }

                // Add equipment slot.
                if (lstEquipmentType[i] != "0")
                {
                    editFile = editFile.Replace("<EQEX>", ((App)Application.Current)._YAML_EQEX);
                    editFile = editFile.Replace("<EQEX_SLOT>", GetEquipmentType(lstEquipmentType[i]));
                }

                // <ID> and the leftover <HAIR> and <EQEX> markers are settled now. Otherwise the
                // next item's values would land in this item's text once its template copy is
                // appended.
                editFile = editFile.Replace("<ID>", lstItemID[i]);
                editFile = editFile.Replace("<HAIR>", "");
                editFile = editFile.Replace("<EQEX>", "");
                first_Item = false;
            }

            editFile = editFile.Replace("<AUTHOR>", txtAuthorID.Text);
            editFile = editFile.Replace("<P_ID>", txtProjectID.Text);
            // Markers still unfilled after the last item are cleared before the file is written as
            // projectPath\fileNameProject.yaml.
            editFile = editFile.Replace("<VENDOR_ITEM>", "");
            editFile = editFile.Replace("<VENDOR>", "");
            editFile = editFile.Replace("<NEXT_ITEM>", "");
            File.WriteAllText(projectPath + "\\" + fileNameProject + ".yaml", editFile);
        }

        /// <summary>
        /// Builds the .xl file from its template. Each language tag found in any saved record adds
        /// one language entry.
        /// </summary>
        private void CreateXL()
        {
            editFile = ((App)Application.Current)._XL;
            string tempXL;

            // Each language adds one filled copy of the language template at <NEW_LANGUAGE>. A
            // later language is placed only if the copy before it left a <NEW_LANGUAGE> marker,
            // and the last one is cleared at the end.
            if (saveItems.Any(s => s.Contains("[PLPL]")))
            {
                tempXL = ((App)Application.Current)._XL_LANGUAGE;
                tempXL = tempXL.Replace("<LANGUAGE>", "pl-pl");
                editFile = editFile.Replace("<NEW_LANGUAGE>", tempXL);
            }
            if (saveItems.Any(s => s.Contains("[DEDE]")))
            {
                tempXL = ((App)Application.Current)._XL_LANGUAGE;
                tempXL = tempXL.Replace("<LANGUAGE>", "de-de");
                editFile = editFile.Replace("<NEW_LANGUAGE>", tempXL);
            }
            if (saveItems.Any(s => s.Contains("[FRFR]")))
            {
                tempXL = ((App)Application.Current)._XL_LANGUAGE;
                tempXL = tempXL.Replace("<LANGUAGE>", "fr-fr");
                editFile = editFile.Replace("<NEW_LANGUAGE>", tempXL);
            }
            if (saveItems.Any(s => s.Contains("[ESES]")))
            {
                tempXL = ((App)Application.Current)._XL_LANGUAGE;
                tempXL = tempXL.Replace("<LANGUAGE>", "es-es");
                editFile = editFile.Replace("<NEW_LANGUAGE>", tempXL);
            }
            if (saveItems.Any(s => s.Contains("[ITIT]")))
            {
                tempXL = ((App)Application.Current)._XL_LANGUAGE;
                tempXL = tempXL.Replace("<LANGUAGE>", "it-it");
                editFile = editFile.Replace("<NEW_LANGUAGE>", tempXL);
            }
            if (saveItems.Any(s => s.Contains("[CZCZ]")))
            {
                tempXL = ((App)Application.Current)._XL_LANGUAGE;
                tempXL = tempXL.Replace("<LANGUAGE>", "cz-cz");
                editFile = editFile.Replace("<NEW_LANGUAGE>", tempXL);
            }
            if (saveItems.Any(s => s.Contains("[HUHU]")))
            {
                tempXL = ((App)Application.Current)._XL_LANGUAGE;
                tempXL = tempXL.Replace("<LANGUAGE>", "hu-hu");
                editFile = editFile.Replace("<NEW_LANGUAGE>", tempXL);
            }
            if (saveItems.Any(s => s.Contains("[ESMX]")))
            {
                tempXL = ((App)Application.Current)._XL_LANGUAGE;
                tempXL = tempXL.Replace("<LANGUAGE>", "es-mx");
                editFile = editFile.Replace("<NEW_LANGUAGE>", tempXL);
            }
            if (saveItems.Any(s => s.Contains("[PTBR]")))
            {
                tempXL = ((App)Application.Current)._XL_LANGUAGE;
                tempXL = tempXL.Replace("<LANGUAGE>", "pt-br");
                editFile = editFile.Replace("<NEW_LANGUAGE>", tempXL);
            }
            if (saveItems.Any(s => s.Contains("[KRKR]")))
            {
                tempXL = ((App)Application.Current)._XL_LANGUAGE;
                tempXL = tempXL.Replace("<LANGUAGE>", "kr-kr");
                editFile = editFile.Replace("<NEW_LANGUAGE>", tempXL);
            }
            if (saveItems.Any(s => s.Contains("[JPJP]")))
            {
                tempXL = ((App)Application.Current)._XL_LANGUAGE;
                tempXL = tempXL.Replace("<LANGUAGE>", "jp-jp");
                editFile = editFile.Replace("<NEW_LANGUAGE>", tempXL);
            }
            if (saveItems.Any(s => s.Contains("[THTH]")))
            {
                tempXL = ((App)Application.Current)._XL_LANGUAGE;
                tempXL = tempXL.Replace("<LANGUAGE>", "th-th");
                editFile = editFile.Replace("<NEW_LANGUAGE>", tempXL);
            }
            if (saveItems.Any(s => s.Contains("[ZHCN]")))
            {
                tempXL = ((App)Application.Current)._XL_LANGUAGE;
                tempXL = tempXL.Replace("<LANGUAGE>", "zh-cn");
                editFile = editFile.Replace("<NEW_LANGUAGE>", tempXL);
            }
            if (saveItems.Any(s => s.Contains("[ZHTW]")))
            {
                tempXL = ((App)Application.Current)._XL_LANGUAGE;
                tempXL = tempXL.Replace("<LANGUAGE>", "zh-tw");
                editFile = editFile.Replace("<NEW_LANGUAGE>", tempXL);
            }
            if (saveItems.Any(s => s.Contains("[TRTR]")))
            {
                tempXL = ((App)Application.Current)._XL_LANGUAGE;
                tempXL = tempXL.Replace("<LANGUAGE>", "tr-tr");
                editFile = editFile.Replace("<NEW_LANGUAGE>", tempXL);
            }
            if (saveItems.Any(s => s.Contains("[ARAR]")))
            {
                tempXL = ((App)Application.Current)._XL_LANGUAGE;
                tempXL = tempXL.Replace("<LANGUAGE>", "ar-ar");
                editFile = editFile.Replace("<NEW_LANGUAGE>", tempXL);
            }
            if (saveItems.Any(s => s.Contains("[RURU]")))
            {
                tempXL = ((App)Application.Current)._XL_LANGUAGE;
                tempXL = tempXL.Replace("<LANGUAGE>", "ru-ru");
                editFile = editFile.Replace("<NEW_LANGUAGE>", tempXL);
            }

            editFile = editFile.Replace("<PATH_CSV>", path_CSV);
            editFile = editFile.Replace("<PATH_LOC>", path_JSON);
            editFile = editFile.Replace("<FILE_NAME>", fileNameProject);
            editFile = editFile.Replace("<NEW_LANGUAGE>", "");
            // Removes a backslash that follows a space. A path written after a space as "\base\…"
            // therefore becomes "base\…".
            editFile = editFile.Replace(" \\", " ");
            File.WriteAllText(projectPath + "\\" + fileNameProject + ".xl", editFile);
        }

        /// <summary>
        /// Builds init.lua only from items whose icon field holds a female and male pair. Records
        /// without a comma are skipped. The file is written only if at least one pair was found.
        /// </summary>
        private void CreateScript()
        {
            bool first_Item = true;
            int itemcount = saveItems.Count;
            editFile = "";                    // Cleared for new items.

            for (int i = 0; i < itemcount; i++)
            {
                currentItem = saveItems[i];

                // The +6 skips "[ICON]", and the value ends at "[/ICON]". This local iconPath
                // hides the field of the same name.
                int startPos = currentItem.IndexOf("[ICON]") + 6;          // Add 6 to start after "[ICON]"
                int endPos = currentItem.IndexOf("[/ICON]");
                string iconPath = currentItem;
                iconPath = iconPath.Substring(startPos, endPos - startPos);

                if (iconPath.Contains(','))
                {
                    // The first paired item starts from the base script template. Each later one
                    // expands the <NEW_ITEM_F> and <NEW_ITEM_M> markers into item templates, which
                    // are then filled below.
                    if (first_Item)
                    {
                        editFile = ((App)Application.Current)._CET;
                        first_Item = false;
                    }
                    else
                    {
                        editFile = editFile.Replace("<NEW_ITEM_F>", ((App)Application.Current)._CET_ITEM_F);
                        editFile = editFile.Replace("<NEW_ITEM_M>", ((App)Application.Current)._CET_ITEM_M);
                    }

                    // Splits at the first comma. "f_icon,m_icon" gives "f_icon" for the female
                    // marker and "m_icon" for the male one.
                    startPos = iconPath.IndexOf(',');
                    endPos = iconPath.Length;
                    string tempNameF = iconPath.Substring(0, startPos);
                    startPos++;                                             // Start after ",".
                    string tempNameM = iconPath.Substring(startPos, endPos - startPos);
                    editFile = editFile.Replace("<ICON_PATH_F>", tempNameF);
                    editFile = editFile.Replace("<ICON_PATH_M>", tempNameM);

                    startPos = currentItem.IndexOf("[SLOT]") + 6;          // Add 6 to start after "[SLOT]"
                    endPos = currentItem.IndexOf("[/SLOT]");
                    string iconSlot = currentItem;
                    iconSlot = iconSlot.Substring(startPos, endPos - startPos);

                    // The slot value is expected to hold a comma whenever the icon value does.
                    // Without one, IndexOf returns -1 and Substring(0, -1) throws
                    // ArgumentOutOfRangeException.
                    startPos = iconSlot.IndexOf(',');
                    endPos = iconSlot.Length;
                    tempNameF = iconSlot.Substring(0, startPos);
                    startPos++;
                    tempNameM = iconSlot.Substring(startPos, endPos - startPos);
                    editFile = editFile.Replace("<ICON_SLOT_F>", tempNameF);
                    editFile = editFile.Replace("<ICON_SLOT_M>", tempNameM);

                    editFile = editFile.Replace("<ID>", lstItemID[i]);
                }
            }

            if (!string.IsNullOrEmpty(editFile))
            {
                editFile = editFile.Replace("<AUTHOR>", txtAuthorID.Text);
                // Doubling runs after all filling, so every backslash, including those in the
                // template, becomes an escaped pair in the Lua text. "a\b" becomes "a\\b".
                editFile = editFile.Replace("\\", "\\\\");                  // For gendered items.
                editFile = editFile.Replace("<NEW_ITEM_F>", "");
                editFile = editFile.Replace("<NEW_ITEM_M>", "");
                File.WriteAllText(projectPath + "\\init.lua", editFile);
            }
        }

        /// <summary>
        /// Writes info.json with only the file name filled in.
        /// </summary>
        private void CreateRedmod()
        {
            editFile = ((App)Application.Current)._INFO;
            editFile = editFile.Replace("<FILE_NAME>", fileNameProject);
            File.WriteAllText(projectPath + "\\info.json", editFile);
        }

        /// <summary>
        /// Writes the CSV JSON file into the project's CSV folder and then converts it with the
        /// external tool.
        /// </summary>
        private void CreateCSV()
        {
            editFile = ((App)Application.Current)._CSV;
            editFile = editFile.Replace("<FILE_NAME>", fileNameProject);
            // Leading backslashes are trimmed and the rest doubled for JSON text. "\base\x\g_ent\"
            // becomes "base\\x\\g_ent\\".
            string tempPath = path_G_ENT.TrimStart('\\');
            tempPath = tempPath.Replace("\\", "\\\\");
            editFile = editFile.Replace("<G_ENT_PATH>", tempPath);
            // path_CSV is joined without separators, so it needs its own leading and trailing
            // backslashes, as the defaults have.
            File.WriteAllText(filePath + path_CSV + fileNameProject + ".csv.json", editFile);

            // The file path is quoted so spaces in it stay one argument of the convert command.
            cmdLine = wkit + " convert d \"" + filePath + path_CSV + fileNameProject + ".csv.json\"";

            // IsChecked is a bool?, so an unchecked or null box both take the false branch.
            if (checkRunAndWait.IsChecked == true)
            {
                RunCommandAndWait(true);
            }
            else
            {
                RunCommandAndWait(false);
            }
        }
    }
}
