/*
 * Handles the item-list actions that end an edit, remove a saved item and build the project's
 * output files, as event handlers on the main window's partial class. Each saved item is a tagged
 * string in saveItems. Removal and ConfirmSuffix slice that string between tag pairs such as
 * [ITEM], [F], [M] and [SLOT] to learn the item name and which body variants and icons it has.
 * Removal gathers existing file paths into the shared deleteItems list and asks before calling
 * RemoveData, and BtnConfirmEdit_Click deletes every path that list holds once CreateItem has run.
 * Finalizing lists project files that would be overwritten, asks when the matching option is set,
 * then runs the generators in FinalizeProject.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Linq;

namespace EasyItemAdditions
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Leaves edit mode without saving. All four edit flags are cleared first, so ClearFields
        /// and ToggleButtonsEditMode run with edit mode already off.
        /// </summary>
        private void BtnCancelEdit_Click(object sender, RoutedEventArgs e)
        {
            editMode = false;
            editModeMesh = false;
            editModeEnt = false;
            editRecreateEnt = false;
            ClearFields();
            ToggleButtonsEditMode();
        }

        /// <summary>
        /// Saves the edited item only when CheckForErrors sets noErrors and ConfirmCreation sets
        /// creationConfirmed. In any other case nothing is written and the edit flags stay as they
        /// were.
        /// </summary>
        private void BtnConfirmEdit_Click(object sender, RoutedEventArgs e)
        {
            // The selection is captured before CreateItem runs so the same list row can be
            // reselected after the item is rewritten.
            int tempIndex = listItems.SelectedIndex;
            CheckForErrors();
            if (noErrors == true)
            {
                ConfirmCreation();
                if (creationConfirmed == true)
                {
                    CreateItem();
                    // Deletes every path held in deleteItems, the shared list that
                    // BtnRemoveItem_Click also fills or clears. The File.Exists check skips paths
                    // that are no longer on disk.
                    foreach (string deleteFile in deleteItems)
                    {
                        if (File.Exists(deleteFile))
                        {
                            File.Delete(deleteFile);
                        }
                    }
                    listItems.SelectedIndex = tempIndex;
                    // The success message is shown only after the item is rebuilt and the listed
                    // files are deleted.
                    infoMessage.Content = "The item has been edited.";
                    ShowInfoMessage();
                    editMode = false;
                    editRecreateEnt = false;
                    // When run-from-batch is checked, an existing <project>.cmd in projectPath is
                    // deleted after a successful edit, the same step FinalizeProject ends with.
                    if (checkRunFromBatch.IsChecked == true && File.Exists(projectPath + "\\" + fileNameProject + ".cmd"))
                    {
                        File.Delete(projectPath + "\\" + fileNameProject + ".cmd");
                    }
                }
            }
        }

        /// <summary>
        /// Removes the selected saved item. With confirm-delete on, it works out which generated
        /// files belong to the item, shows the ones that exist in an OK/Cancel box, and calls
        /// RemoveData only on OK, or straight away when none exist. With confirm-delete off,
        /// deleteItems is emptied and RemoveData runs at once.
        /// </summary>
        private void BtnRemoveItem_Click(object sender, RoutedEventArgs e)
        {
            // With no selection SelectedIndex is -1, which cannot index saveItems, so the handler
            // stops here.
            if (listItems.SelectedIndex < 0) return;
            if (checkConfirmDelete.IsChecked == true)
            {
                string foundMessage = "The following files will be deleted:\n\n";
                // foundFile and deleteItems are shared fields, so they are reset first. Otherwise
                // paths from an earlier removal, or a flag left by finalizing, would be shown and
                // acted on again.
                foundFile = false;
                deleteItems.Clear();
                currentItem = saveItems[listItems.SelectedIndex];
                // Slices the item name between [ITEM] and [/ITEM]; +6 skips the six characters of
                // the opening tag. For example, "[ITEM]coat[/ITEM]" gives start 6, end 10 and name
                // "coat". Every tag pair read here is expected in the record, because the ranges
                // are taken without checking IndexOf for -1.
                int sectionStart = currentItem.IndexOf("[ITEM]") + 6,
                    sectionEnd = currentItem.IndexOf("[/ITEM]");
                // Generated file names carry the author ID as a prefix: author ID "ab" and item
                // "coat" give "ab_coat".
                string itemNameID = txtAuthorID.Text + "_" + currentItem[sectionStart..sectionEnd];
                // path_ENT and path_Icons are templates whose [item] placeholder becomes the item
                // name. The results are appended to filePath to build each full path.
                ent_Path = path_ENT.Replace("[item]", currentItem[sectionStart..sectionEnd]);
                icon_Path = path_Icons.Replace("[item]", currentItem[sectionStart..sectionEnd]);
                // [F] holds the tags for the female variant; +3 skips "[F]".
                sectionStart = currentItem.IndexOf("[F]") + 3;
                sectionEnd = currentItem.IndexOf("[/F]");
                string partialSection = currentItem[sectionStart..sectionEnd];
                // Counts the '1' characters between [ISHR] and [/ISHR] by comparing the length
                // with and without them. For "1011" that is 4 - 1, so hairCount_F is 3.
                if (partialSection.Contains("[ISHR]"))
                {
                    sectionStart = partialSection.IndexOf("[ISHR]") + 6;
                    sectionEnd = partialSection.IndexOf("[/ISHR]");
                    hairCount_F = partialSection[sectionStart..sectionEnd].Length - partialSection[sectionStart..sectionEnd].Replace("1", "").Length;
                }
                // Each tag adds both the .ent.json and .ent forms of its file, and only files that
                // exist are listed. [TPP] covers the base third-person entity named <id>_f.
                if (partialSection.Contains("[TPP]") && File.Exists(filePath + ent_Path + itemNameID + "_f.ent.json"))
                {
                    foundMessage = foundMessage + filePath + ent_Path + itemNameID + "_f.ent.json\n\n";
                    deleteItems.Add(filePath + ent_Path + itemNameID + "_f.ent.json");
                    foundFile = true;
                }
                if (partialSection.Contains("[TPP]") && File.Exists(filePath + ent_Path + itemNameID + "_f.ent"))
                {
                    foundMessage = foundMessage + filePath + ent_Path + itemNameID + "_f.ent\n\n";
                    deleteItems.Add(filePath + ent_Path + itemNameID + "_f.ent");
                    foundFile = true;
                }
                // Numbered entities are checked only past the first hair mesh, so numbering starts
                // at 2 and is padded to two digits. A hairCount_F of 3 checks _f_02 and _f_03, and
                // a count of 0 or 1 checks none.
                if (partialSection.Contains("[TPP]") && hairCount_F > 1)
                {
                    for (int i = 2; i <= hairCount_F; i++)
                    {
                        if (File.Exists(filePath + ent_Path + itemNameID + "_f_" + i.ToString("00") + ".ent.json"))
                        {
                            foundMessage = foundMessage + filePath + ent_Path + itemNameID + "_f_" + i.ToString("00") + ".ent.json\n\n";
                            deleteItems.Add(filePath + ent_Path + itemNameID + "_f_" + i.ToString("00") + ".ent.json");
                            foundFile = true;
                        }
                        if (File.Exists(filePath + ent_Path + itemNameID + "_f_" + i.ToString("00") + ".ent"))
                        {
                            foundMessage = foundMessage + filePath + ent_Path + itemNameID + "_f_" + i.ToString("00") + ".ent\n\n";
                            deleteItems.Add(filePath + ent_Path + itemNameID + "_f_" + i.ToString("00") + ".ent");
                            foundFile = true;
                        }
                    }
                }
                // [FPP], [TPRT], [FPRT] and [HAIR] each map to one suffix: _fpp, _partial,
                // _fpp_partial and _hair. Only the tag's presence is tested, so an [FPP] whose
                // contents are "Hidden" still has its files listed.
                if (partialSection.Contains("[FPP]") && File.Exists(filePath + ent_Path + itemNameID + "_f_fpp.ent.json"))
                {
                    foundMessage = foundMessage + filePath + ent_Path + itemNameID + "_f_fpp.ent.json\n\n";
                    deleteItems.Add(filePath + ent_Path + itemNameID + "_f_fpp.ent.json");
                    foundFile = true;
                }
                if (partialSection.Contains("[FPP]") && File.Exists(filePath + ent_Path + itemNameID + "_f_fpp.ent"))
                {
                    foundMessage = foundMessage + filePath + ent_Path + itemNameID + "_f_fpp.ent\n\n";
                    deleteItems.Add(filePath + ent_Path + itemNameID + "_f_fpp.ent");
                    foundFile = true;
                }
                // The third-person partial entity follows the same two-form rule as the others.
                if (partialSection.Contains("[TPRT]") && File.Exists(filePath + ent_Path + itemNameID + "_f_partial.ent.json"))
                {
                    foundMessage = foundMessage + filePath + ent_Path + itemNameID + "_f_partial.ent.json\n\n";
                    deleteItems.Add(filePath + ent_Path + itemNameID + "_f_partial.ent.json");
                    foundFile = true;
                }
                if (partialSection.Contains("[TPRT]") && File.Exists(filePath + ent_Path + itemNameID + "_f_partial.ent"))
                {
                    foundMessage = foundMessage + filePath + ent_Path + itemNameID + "_f_partial.ent\n\n";
                    deleteItems.Add(filePath + ent_Path + itemNameID + "_f_partial.ent");
                    foundFile = true;
                }
                if (partialSection.Contains("[FPRT]") && File.Exists(filePath + ent_Path + itemNameID + "_f_fpp_partial.ent.json"))
                {
                    foundMessage = foundMessage + filePath + ent_Path + itemNameID + "_f_fpp_partial.ent.json\n\n";
                    deleteItems.Add(filePath + ent_Path + itemNameID + "_f_fpp_partial.ent.json");
                    foundFile = true;
                }
                if (partialSection.Contains("[FPRT]") && File.Exists(filePath + ent_Path + itemNameID + "_f_fpp_partial.ent"))
                {
                    foundMessage = foundMessage + filePath + ent_Path + itemNameID + "_f_fpp_partial.ent\n\n";
                    deleteItems.Add(filePath + ent_Path + itemNameID + "_f_fpp_partial.ent");
                    foundFile = true;
                }
                // Hair entities for the female side use the _f_hair suffix.
                if (partialSection.Contains("[HAIR]") && File.Exists(filePath + ent_Path + itemNameID + "_f_hair.ent.json"))
                {
                    foundMessage = foundMessage + filePath + ent_Path + itemNameID + "_f_hair.ent.json\n\n";
                    deleteItems.Add(filePath + ent_Path + itemNameID + "_f_hair.ent.json");
                    foundFile = true;
                }
                if (partialSection.Contains("[HAIR]") && File.Exists(filePath + ent_Path + itemNameID + "_f_hair.ent"))
                {
                    foundMessage = foundMessage + filePath + ent_Path + itemNameID + "_f_hair.ent\n\n";
                    deleteItems.Add(filePath + ent_Path + itemNameID + "_f_hair.ent");
                    foundFile = true;
                }
                // The male section repeats the same checks with the _m prefix and hairCount_M; +3
                // skips "[M]".
                sectionStart = currentItem.IndexOf("[M]") + 3;
                sectionEnd = currentItem.IndexOf("[/M]");
                partialSection = currentItem[sectionStart..sectionEnd];
                // Same '1' count as on the female side, stored in hairCount_M.
                if (partialSection.Contains("[ISHR]"))
                {
                    sectionStart = partialSection.IndexOf("[ISHR]") + 6;
                    sectionEnd = partialSection.IndexOf("[/ISHR]");
                    hairCount_M = partialSection[sectionStart..sectionEnd].Length - partialSection[sectionStart..sectionEnd].Replace("1", "").Length;
                }
                if (partialSection.Contains("[TPP]") && File.Exists(filePath + ent_Path + itemNameID + "_m.ent.json"))
                {
                    foundMessage = foundMessage + filePath + ent_Path + itemNameID + "_m.ent.json\n\n";
                    deleteItems.Add(filePath + ent_Path + itemNameID + "_m.ent.json");
                    foundFile = true;
                }
                if (partialSection.Contains("[TPP]") && File.Exists(filePath + ent_Path + itemNameID + "_m.ent"))
                {
                    foundMessage = foundMessage + filePath + ent_Path + itemNameID + "_m.ent\n\n";
                    deleteItems.Add(filePath + ent_Path + itemNameID + "_m.ent");
                    foundFile = true;
                }
                // Numbered male entities also start at _m_02 and run up to hairCount_M.
                if (partialSection.Contains("[TPP]") && hairCount_M > 1)
                {
                    for (int i = 2; i <= hairCount_M; i++)
                    {
                        if (File.Exists(filePath + ent_Path + itemNameID + "_m_" + i.ToString("00") + ".ent.json"))
                        {
                            foundMessage = foundMessage + filePath + ent_Path + itemNameID + "_m_" + i.ToString("00") + ".ent.json\n\n";
                            deleteItems.Add(filePath + ent_Path + itemNameID + "_m_" + i.ToString("00") + ".ent.json");
                            foundFile = true;
                        }
                        if (File.Exists(filePath + ent_Path + itemNameID + "_m_" + i.ToString("00") + ".ent"))
                        {
                            foundMessage = foundMessage + filePath + ent_Path + itemNameID + "_m_" + i.ToString("00") + ".ent\n\n";
                            deleteItems.Add(filePath + ent_Path + itemNameID + "_m_" + i.ToString("00") + ".ent");
                            foundFile = true;
                        }
                    }
                }
                if (partialSection.Contains("[FPP]") && File.Exists(filePath + ent_Path + itemNameID + "_m_fpp.ent.json"))
                {
                    foundMessage = foundMessage + filePath + ent_Path + itemNameID + "_m_fpp.ent.json\n\n";
                    deleteItems.Add(filePath + ent_Path + itemNameID + "_m_fpp.ent.json");
                    foundFile = true;
                }
                if (partialSection.Contains("[FPP]") && File.Exists(filePath + ent_Path + itemNameID + "_m_fpp.ent"))
                {
                    foundMessage = foundMessage + filePath + ent_Path + itemNameID + "_m_fpp.ent\n\n";
                    deleteItems.Add(filePath + ent_Path + itemNameID + "_m_fpp.ent");
                    foundFile = true;
                }
                if (partialSection.Contains("[TPRT]") && File.Exists(filePath + ent_Path + itemNameID + "_m_partial.ent.json"))
                {
                    foundMessage = foundMessage + filePath + ent_Path + itemNameID + "_m_partial.ent.json\n\n";
                    deleteItems.Add(filePath + ent_Path + itemNameID + "_m_partial.ent.json");
                    foundFile = true;
                }
                if (partialSection.Contains("[TPRT]") && File.Exists(filePath + ent_Path + itemNameID + "_m_partial.ent"))
                {
                    foundMessage = foundMessage + filePath + ent_Path + itemNameID + "_m_partial.ent\n\n";
                    deleteItems.Add(filePath + ent_Path + itemNameID + "_m_partial.ent");
                    foundFile = true;
                }
                if (partialSection.Contains("[FPRT]") && File.Exists(filePath + ent_Path + itemNameID + "_m_fpp_partial.ent.json"))
                {
                    foundMessage = foundMessage + filePath + ent_Path + itemNameID + "_m_fpp_partial.ent.json\n\n";
                    deleteItems.Add(filePath + ent_Path + itemNameID + "_m_fpp_partial.ent.json");
                    foundFile = true;
                }
                if (partialSection.Contains("[FPRT]") && File.Exists(filePath + ent_Path + itemNameID + "_m_fpp_partial.ent"))
                {
                    foundMessage = foundMessage + filePath + ent_Path + itemNameID + "_m_fpp_partial.ent\n\n";
                    deleteItems.Add(filePath + ent_Path + itemNameID + "_m_fpp_partial.ent");
                    foundFile = true;
                }
                if (partialSection.Contains("[HAIR]") && File.Exists(filePath + ent_Path + itemNameID + "_m_hair.ent.json"))
                {
                    foundMessage = foundMessage + filePath + ent_Path + itemNameID + "_m_hair.ent.json\n\n";
                    deleteItems.Add(filePath + ent_Path + itemNameID + "_m_hair.ent.json");
                    foundFile = true;
                }
                if (partialSection.Contains("[HAIR]") && File.Exists(filePath + ent_Path + itemNameID + "_m_hair.ent"))
                {
                    foundMessage = foundMessage + filePath + ent_Path + itemNameID + "_m_hair.ent\n\n";
                    deleteItems.Add(filePath + ent_Path + itemNameID + "_m_hair.ent");
                    foundFile = true;
                }
                // [SLOT] holds either one value or a female,male pair split at the first comma, so
                // "icon,x" gives partialF "icon" and partialM "x". Without a comma both halves
                // stay empty and only the whole value is compared below.
                sectionStart = currentItem.IndexOf("[SLOT]") + 6;
                sectionEnd = currentItem.IndexOf("[/SLOT]");
                partialSection = currentItem[sectionStart..sectionEnd];
                string partialF = "", partialM = "";
                if (partialSection.Contains(","))
                {
                    sectionStart = partialSection.IndexOf(',');
                    partialF = partialSection[..sectionStart];
                    sectionStart = sectionStart + 1;
                    partialM = partialSection[sectionStart..partialSection.Length];
                }
                // Unsuffixed icon files belong to the item when the single slot value is "icon" or
                // the female half is "icon". Eight forms are checked: .inkatlas.json, .inkatlas,
                // .xbm, .png, .dds, .tga, .bmp and .jpg.
                if (File.Exists(filePath + icon_Path + itemNameID + ".inkatlas.json") && (partialSection == "icon" || partialF == "icon"))
                {
                    foundMessage = foundMessage + filePath + icon_Path + itemNameID + ".inkatlas.json\n\n";
                    deleteItems.Add(filePath + icon_Path + itemNameID + ".inkatlas.json");
                    foundFile = true;
                }
                if (File.Exists(filePath + icon_Path + itemNameID + ".inkatlas") && (partialSection == "icon" || partialF == "icon"))
                {
                    foundMessage = foundMessage + filePath + icon_Path + itemNameID + ".inkatlas\n\n";
                    deleteItems.Add(filePath + icon_Path + itemNameID + ".inkatlas");
                    foundFile = true;
                }
                if (File.Exists(filePath + icon_Path + itemNameID + ".xbm") && (partialSection == "icon" || partialF == "icon"))
                {
                    foundMessage = foundMessage + filePath + icon_Path + itemNameID + ".xbm\n\n";
                    deleteItems.Add(filePath + icon_Path + itemNameID + ".xbm");
                    foundFile = true;
                }
                if (File.Exists(filePath + icon_Path + itemNameID + ".png") && (partialSection == "icon" || partialF == "icon"))
                {
                    foundMessage = foundMessage + filePath + icon_Path + itemNameID + ".png\n\n";
                    deleteItems.Add(filePath + icon_Path + itemNameID + ".png");
                    foundFile = true;
                }
                if (File.Exists(filePath + icon_Path + itemNameID + ".dds") && (partialSection == "icon" || partialF == "icon"))
                {
                    foundMessage = foundMessage + filePath + icon_Path + itemNameID + ".dds\n\n";
                    deleteItems.Add(filePath + icon_Path + itemNameID + ".dds");
                    foundFile = true;
                }
                if (File.Exists(filePath + icon_Path + itemNameID + ".tga") && (partialSection == "icon" || partialF == "icon"))
                {
                    foundMessage = foundMessage + filePath + icon_Path + itemNameID + ".tga\n\n";
                    deleteItems.Add(filePath + icon_Path + itemNameID + ".tga");
                    foundFile = true;
                }
                if (File.Exists(filePath + icon_Path + itemNameID + ".bmp") && (partialSection == "icon" || partialF == "icon"))
                {
                    foundMessage = foundMessage + filePath + icon_Path + itemNameID + ".bmp\n\n";
                    deleteItems.Add(filePath + icon_Path + itemNameID + ".bmp");
                    foundFile = true;
                }
                if (File.Exists(filePath + icon_Path + itemNameID + ".jpg") && (partialSection == "icon" || partialF == "icon"))
                {
                    foundMessage = foundMessage + filePath + icon_Path + itemNameID + ".jpg\n\n";
                    deleteItems.Add(filePath + icon_Path + itemNameID + ".jpg");
                    foundFile = true;
                }
                // The same eight forms with the _f suffix are listed only when the female half of
                // a split slot value is "icon".
                if (File.Exists(filePath + icon_Path + itemNameID + "_f.inkatlas.json") && partialF == "icon")
                {
                    foundMessage = foundMessage + filePath + icon_Path + itemNameID + "_f.inkatlas.json\n\n";
                    deleteItems.Add(filePath + icon_Path + itemNameID + "_f.inkatlas.json");
                    foundFile = true;
                }
                if (File.Exists(filePath + icon_Path + itemNameID + "_f.inkatlas") && partialF == "icon")
                {
                    foundMessage = foundMessage + filePath + icon_Path + itemNameID + "_f.inkatlas\n\n";
                    deleteItems.Add(filePath + icon_Path + itemNameID + "_f.inkatlas");
                    foundFile = true;
                }
                if (File.Exists(filePath + icon_Path + itemNameID + "_f.xbm") && partialF == "icon")
                {
                    foundMessage = foundMessage + filePath + icon_Path + itemNameID + "_f.xbm\n\n";
                    deleteItems.Add(filePath + icon_Path + itemNameID + "_f.xbm");
                    foundFile = true;
                }
                if (File.Exists(filePath + icon_Path + itemNameID + "_f.png") && partialF == "icon")
                {
                    foundMessage = foundMessage + filePath + icon_Path + itemNameID + "_f.png\n\n";
                    deleteItems.Add(filePath + icon_Path + itemNameID + "_f.png");
                    foundFile = true;
                }
                if (File.Exists(filePath + icon_Path + itemNameID + "_f.dds") && partialF == "icon")
                {
                    foundMessage = foundMessage + filePath + icon_Path + itemNameID + "_f.dds\n\n";
                    deleteItems.Add(filePath + icon_Path + itemNameID + "_f.dds");
                    foundFile = true;
                }
                if (File.Exists(filePath + icon_Path + itemNameID + "_f.tga") && partialF == "icon")
                {
                    foundMessage = foundMessage + filePath + icon_Path + itemNameID + "_f.tga\n\n";
                    deleteItems.Add(filePath + icon_Path + itemNameID + "_f.tga");
                    foundFile = true;
                }
                if (File.Exists(filePath + icon_Path + itemNameID + "_f.bmp") && partialF == "icon")
                {
                    foundMessage = foundMessage + filePath + icon_Path + itemNameID + "_f.bmp\n\n";
                    deleteItems.Add(filePath + icon_Path + itemNameID + "_f.bmp");
                    foundFile = true;
                }
                if (File.Exists(filePath + icon_Path + itemNameID + "_f.jpg") && partialF == "icon")
                {
                    foundMessage = foundMessage + filePath + icon_Path + itemNameID + "_f.jpg\n\n";
                    deleteItems.Add(filePath + icon_Path + itemNameID + "_f.jpg");
                    foundFile = true;
                }
                // _m icon files are listed only when the male half is "icon". With a single slot
                // value partialM is empty, so these are skipped.
                if (File.Exists(filePath + icon_Path + itemNameID + "_m.inkatlas.json") && partialM == "icon")
                {
                    foundMessage = foundMessage + filePath + icon_Path + itemNameID + "_m.inkatlas.json\n\n";
                    deleteItems.Add(filePath + icon_Path + itemNameID + "_m.inkatlas.json");
                    foundFile = true;
                }
                if (File.Exists(filePath + icon_Path + itemNameID + "_m.inkatlas") && partialM == "icon")
                {
                    foundMessage = foundMessage + filePath + icon_Path + itemNameID + "_m.inkatlas\n\n";
                    deleteItems.Add(filePath + icon_Path + itemNameID + "_m.inkatlas");
                    foundFile = true;
                }
                if (File.Exists(filePath + icon_Path + itemNameID + "_m.xbm") && partialM == "icon")
                {
                    foundMessage = foundMessage + filePath + icon_Path + itemNameID + "_m.xbm\n\n";
                    deleteItems.Add(filePath + icon_Path + itemNameID + "_m.xbm");
                    foundFile = true;
                }
                if (File.Exists(filePath + icon_Path + itemNameID + "_m.png") && partialM == "icon")
                {
                    foundMessage = foundMessage + filePath + icon_Path + itemNameID + "_m.png\n\n";
                    deleteItems.Add(filePath + icon_Path + itemNameID + "_m.png");
                    foundFile = true;
                }
                if (File.Exists(filePath + icon_Path + itemNameID + "_m.dds") && partialM == "icon")
                {
                    foundMessage = foundMessage + filePath + icon_Path + itemNameID + "_m.dds\n\n";
                    deleteItems.Add(filePath + icon_Path + itemNameID + "_m.dds");
                    foundFile = true;
                }
                if (File.Exists(filePath + icon_Path + itemNameID + "_m.tga") && partialM == "icon")
                {
                    foundMessage = foundMessage + filePath + icon_Path + itemNameID + "_m.tga\n\n";
                    deleteItems.Add(filePath + icon_Path + itemNameID + "_m.tga");
                    foundFile = true;
                }
                if (File.Exists(filePath + icon_Path + itemNameID + "_m.bmp") && partialM == "icon")
                {
                    foundMessage = foundMessage + filePath + icon_Path + itemNameID + "_m.bmp\n\n";
                    deleteItems.Add(filePath + icon_Path + itemNameID + "_m.bmp");
                    foundFile = true;
                }
                if (File.Exists(filePath + icon_Path + itemNameID + "_m.jpg") && partialM == "icon")
                {
                    foundMessage = foundMessage + filePath + icon_Path + itemNameID + "_m.jpg\n\n";
                    deleteItems.Add(filePath + icon_Path + itemNameID + "_m.jpg");
                    foundFile = true;
                }
                // The box lists every path found. Cancel leaves the item in place and skips
                // RemoveData.
                if (foundFile == true)
                {
                    MessageBoxResult delResult = MessageBox.Show(foundMessage, "REMOVE ITEM", System.Windows.MessageBoxButton.OKCancel);
                    if (delResult == MessageBoxResult.OK)
                    {
                        RemoveData();
                    }
                }
                else
                {
                    // When none of the item's files are on disk there is nothing to confirm, so
                    // the item is removed at once.
                    RemoveData();
                }
            }
            else
            {
                // With confirmation off no paths are gathered. Clearing the list stops paths from
                // an earlier removal from being deleted later by BtnConfirmEdit_Click.
                deleteItems.Clear();
                RemoveData();
            }
        }

        /// <summary>
        /// Builds all project output files, first listing any that already exist. It asks in two
        /// cases: confirm-creation is on and btnPack is still disabled (not yet finalized), or
        /// confirm-edit is on and btnPack is enabled (as FinalizeProject leaves it). Because
        /// &amp;&amp; binds tighter than ||, every other combination finalizes without asking.
        /// </summary>
        private void BtnFinalize_Click(object sender, RoutedEventArgs e)
        {
            if (checkConfirmCreation.IsChecked == true && btnPack.IsEnabled == false || checkConfirmEdit.IsChecked == true && btnPack.IsEnabled == true)
            {
                // Paths found here only feed the message; deleteItems is not touched.
                string foundMessage = "The following files will be overwritten:\n\n";
                foundFile = false;
                // The .yaml and .xl files sit directly in projectPath, matching what CreateYAML
                // and CreateXL are called to produce.
                if (File.Exists(projectPath + "\\" + fileNameProject + ".yaml"))
                {
                    foundMessage = foundMessage + projectPath + "\\" + fileNameProject + ".yaml" + "\n\n";
                    foundFile = true;
                }
                if (File.Exists(projectPath + "\\" + fileNameProject + ".xl"))
                {
                    foundMessage = foundMessage + projectPath + "\\" + fileNameProject + ".xl" + "\n\n";
                    foundFile = true;
                }
                // The .csv.json form counts as overwritten only when the .csv is absent. This
                // matches FinalizeProject, which calls CreateCSV only in that case.
                if (!File.Exists(filePath + path_CSV + fileNameProject + ".csv") && File.Exists(filePath + path_CSV + fileNameProject + ".csv.json"))
                {
                    foundMessage = foundMessage + filePath + path_CSV + fileNameProject + ".csv.json" + "\n\n";
                    foundFile = true;
                }
                // Both the .json.json and .json forms of the project JSON are checked, as are the
                // .ent.json/.ent forms under path_G_ENT and the .app.json/.app forms under
                // path_G_APP.
                if (File.Exists(filePath + path_JSON + fileNameProject + ".json.json"))
                {
                    foundMessage = foundMessage + filePath + path_JSON + fileNameProject + ".json.json" + "\n\n";
                    foundFile = true;
                }
                if (File.Exists(filePath + path_JSON + fileNameProject + ".json"))
                {
                    foundMessage = foundMessage + filePath + path_JSON + fileNameProject + ".json" + "\n\n";
                    foundFile = true;
                }
                if (File.Exists(filePath + path_G_ENT + fileNameProject + ".ent.json"))
                {
                    foundMessage = foundMessage + filePath + path_G_ENT + fileNameProject + ".ent.json" + "\n\n";
                    foundFile = true;
                }
                if (File.Exists(filePath + path_G_ENT + fileNameProject + ".ent"))
                {
                    foundMessage = foundMessage + filePath + path_G_ENT + fileNameProject + ".ent" + "\n\n";
                    foundFile = true;
                }
                if (File.Exists(filePath + path_G_APP + fileNameProject + ".app.json"))
                {
                    foundMessage = foundMessage + filePath + path_G_APP + fileNameProject + ".app.json" + "\n\n";
                    foundFile = true;
                }
                if (File.Exists(filePath + path_G_APP + fileNameProject + ".app"))
                {
                    foundMessage = foundMessage + filePath + path_G_APP + fileNameProject + ".app" + "\n\n";
                    foundFile = true;
                }
                // Cancel skips FinalizeProject, so no generator runs and btnPack keeps its state.
                if (foundFile == true)
                {
                    MessageBoxResult finResult = MessageBox.Show(foundMessage, "FINALIZE", System.Windows.MessageBoxButton.OKCancel);
                    if (finResult == MessageBoxResult.OK)
                    {
                        FinalizeProject();
                    }
                }
                else
                {
                    FinalizeProject();
                }
            }
            else
            {
                FinalizeProject();
            }
        }

        /// <summary>
        /// Calls every generator for the project in a fixed sequence. info.json and the .csv are
        /// created only when absent, so existing copies are kept; the other generators are called
        /// on every run. Enabling btnPack at the end is what later switches BtnFinalize_Click from
        /// the confirm-creation case to the confirm-edit case.
        /// </summary>
        private void FinalizeProject()
        {
            CreateYAML();
            CreateXL();
            CreateScript();
            // CreateRedmod is skipped whenever projectPath already holds an info.json.
            if (!File.Exists(projectPath + "\\info.json"))
            {
                CreateRedmod();
            }
            if (!File.Exists(filePath + path_CSV + fileNameProject + ".csv"))
            {
                CreateCSV();
            }
            CreateJSON();
            CreateENT();
            CreateAPP();
            // Packing becomes available only after all generators have been called.
            btnPack.IsEnabled = true;
            infoMessage.Content = "All project files have been created.";
            ShowInfoMessage();
            // With run-from-batch checked, the project's .cmd in projectPath is deleted once the
            // files are created.
            if (checkRunFromBatch.IsChecked == true && File.Exists(projectPath + "\\" + fileNameProject + ".cmd"))
            {
                File.Delete(projectPath + "\\" + fileNameProject + ".cmd");
            }
        }

        /// <summary>
        /// Rebuilds the variant flags from currentItem, which must already hold the record to use.
        /// Every flag and both hair counts are cleared first so nothing carries over from the
        /// previous item. A non-empty [F] or [M] section turns on that side's third-person entity,
        /// and each tag inside sets one more flag.
        /// </summary>
        private void ConfirmSuffix()
        {
            create_TPP_F = false;
            create_TPP_M = false;
            create_FPP_F = false;
            create_FPP_M = false;
            create_FPP_Hidden_F = false;
            create_FPP_Hidden_M = false;
            create_Partial_F = false;
            create_Partial_M = false;
            create_Hair_F = false;
            create_Hair_M = false;
            mesh_Hair_F = false;
            mesh_Hair_M = false;
            add_Overrides_F = false;
            add_Overrides_M = false;
            hairCount_F = 0;
            hairCount_M = 0;
            // +3 skips "[F]". An empty section such as "[F][/F]" yields an empty string and leaves
            // every female flag false.
            int sectionStart = currentItem.IndexOf("[F]") + 3,
                sectionEnd = currentItem.IndexOf("[/F]");
            string partialSection = currentItem[sectionStart..sectionEnd];
            if (!string.IsNullOrEmpty(partialSection))
            {
                create_TPP_F = true;
                if (partialSection.Contains("[FPP]"))
                {
                    // The contents of [FPP] choose between two first-person flags; +5 skips
                    // "[FPP]". Exactly "Hidden" sets create_FPP_Hidden_F, and anything else,
                    // including an empty value, sets create_FPP_F.
                    sectionStart = partialSection.IndexOf("[FPP]") + 5;
                    sectionEnd = partialSection.IndexOf("[/FPP]");
                    string tempSuffix = partialSection[sectionStart..sectionEnd];
                    if (tempSuffix == "Hidden")
                    {
                        create_FPP_Hidden_F = true;
                    }
                    else
                    {
                        create_FPP_F = true;
                    }
                }
                // Only presence matters for [TPRT], [HAIR] and [OVER]; their contents are not
                // read.
                if (partialSection.Contains("[TPRT]"))
                {
                    create_Partial_F = true;
                }
                if (partialSection.Contains("[HAIR]"))
                {
                    create_Hair_F = true;
                }
                if (partialSection.Contains("[ISHR]"))
                {
                    // hairCount_F counts the '1' characters in [ISHR], so "110" gives 3 - 1 = 2.
                    // Any count above zero sets mesh_Hair_F, while "000" gives 0 and leaves it
                    // false.
                    sectionStart = partialSection.IndexOf("[ISHR]") + 6;
                    sectionEnd = partialSection.IndexOf("[/ISHR]");
                    hairCount_F = partialSection[sectionStart..sectionEnd].Length - partialSection[sectionStart..sectionEnd].Replace("1", "").Length;
                    if (hairCount_F > 0)
                    {
                        mesh_Hair_F = true;
                    }
                }
                if (partialSection.Contains("[OVER]"))
                {
                    add_Overrides_F = true;
                }
            }
            // The male section is parsed the same way into the _M flags and hairCount_M.
            sectionStart = currentItem.IndexOf("[M]") + 3;
            sectionEnd = currentItem.IndexOf("[/M]");
            partialSection = currentItem[sectionStart..sectionEnd];
            if (!string.IsNullOrEmpty(partialSection))
            {
                create_TPP_M = true;
                if (partialSection.Contains("[FPP]"))
                {
                    // As on the female side, only the exact value "Hidden" selects
                    // create_FPP_Hidden_M.
                    sectionStart = partialSection.IndexOf("[FPP]") + 5;
                    sectionEnd = partialSection.IndexOf("[/FPP]");
                    string tempSuffix = partialSection[sectionStart..sectionEnd];
                    if (tempSuffix == "Hidden")
                    {
                        create_FPP_Hidden_M = true;
                    }
                    else
                    {
                        create_FPP_M = true;
                    }
                }
                if (partialSection.Contains("[TPRT]"))
                {
                    create_Partial_M = true;
                }
                if (partialSection.Contains("[HAIR]"))
                {
                    create_Hair_M = true;
                }
                if (partialSection.Contains("[ISHR]"))
                {
                    sectionStart = partialSection.IndexOf("[ISHR]") + 6;
                    sectionEnd = partialSection.IndexOf("[/ISHR]");
                    // Same '1' count for the male side: "1" gives hairCount_M 1 and sets
                    // mesh_Hair_M.
                    hairCount_M = partialSection[sectionStart..sectionEnd].Length - partialSection[sectionStart..sectionEnd].Replace("1", "").Length;
                    if (hairCount_M > 0)
                    {
                        mesh_Hair_M = true;
                    }
                }
                if (partialSection.Contains("[OVER]"))
                {
                    add_Overrides_M = true;
                }
            }
        }
    }
}
