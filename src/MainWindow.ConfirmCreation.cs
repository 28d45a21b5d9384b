/*
 * Decides which entity files the current item will produce, finds which existing project files
 * that will overwrite or delete, and asks the user to confirm. It first sets the create_* and
 * add_Overrides_* flags and createEntCount from the slot, the optional-part boxes and the mesh
 * lists, and encodes checked visual tags as a decimal bit mask. It then probes the project folders
 * for icon and entity files under the names it would write, takes each found one off deleteItems
 * and collects it for a message. The result is left in creationConfirmed.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Numerics;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;

namespace EasyItemAdditions
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Returns nothing and reports its result through creationConfirmed and the creation flags.
        /// It reads boxItemSlot, checkAddFPP, checkAddPartial, checkAddHair, checkAddOverrides and
        /// the mesh lists, so these must already describe the item when it is called.
        /// </summary>
        private void ConfirmCreation()
        {
            // Cleared first, so that a cancelled dialog leaves creation unconfirmed.
            creationConfirmed = false;
            // The base name joins author and item ID with an underscore. For author "abc" and item
            // "hat", files are looked for as abc_hat.png, abc_hat_f.ent and so on.
            fileName = txtAuthorID.Text + "_" + txtItemID.Text;
            createEntCount = 0;
            // BigInteger keeps the visual tag mask exact however many tag boxes there are, since
            // tempValue doubles for every box.
            BigInteger tempValue = 1, visTagValue = 0;
            // A female third-person entity is planned once at least one female TPP mesh path
            // exists. Each checked tag box adds the current power of two: with boxes 0 and 2
            // checked, the sum is 1 + 4 = 5, stored as "5" in visualTags_F.
            if (lst_F_TPP_MeshPath.Count > 0)
            {
                create_TPP_F = true;
                foreach (CheckBox visBox in boxVisualTags_F.Items)
                {
                    if (visBox.IsChecked == true)
                        visTagValue += tempValue;
                    tempValue *= 2;
                }
                visualTags_F = visTagValue.ToString();
                // Both accumulators are reset so the male loop starts again at bit value 1 with a
                // sum of 0. If this block is skipped, they already hold those values.
                tempValue = 1;
                visTagValue = 0;
                // createEntCount counts only the TPP, FPP, partial and partial FPP entities. The
                // hidden FPP, hair and override flags never add to it.
                createEntCount++;
            }
            // A first-person entity needs slot index 0 to 3 or 6, the FPP box checked, at least
            // one FPP mesh and a female TPP entity already planned. That is why this check must
            // follow the TPP block.
            if (boxItemSlot.SelectedIndex <= 3 || boxItemSlot.SelectedIndex == 6)
                if (checkAddFPP.IsChecked == true && lstMeshes_F_FPP.Items.Count > 0 && create_TPP_F)
                {
                    create_FPP_F = true;
                    createEntCount++;
                }
            // For slot index 0 or 1, with TPP meshes but no usable FPP meshes (box unchecked or
            // list empty), create_FPP_Hidden_F is set instead.
            if (boxItemSlot.SelectedIndex <= 1)
                if ((checkAddFPP.IsChecked == false || lstMeshes_F_FPP.Items.Count <= 0) && lstMeshes_F_TPP.Items.Count > 0 && create_TPP_F)
                    create_FPP_Hidden_F = true;
            // Partial entities are planned only for slot index 2, with the partial box checked and
            // at least one partial mesh.
            if (boxItemSlot.SelectedIndex == 2)
                if (checkAddPartial.IsChecked == true && lstMeshes_F_Partial.Items.Count > 0 && create_TPP_F)
                {
                    create_Partial_F = true;
                    createEntCount++;
                }
            // The partial first-person entity also needs create_FPP_F, so it relies on the FPP
            // check above having run first.
            if (boxItemSlot.SelectedIndex == 2)
                if (checkAddPartial.IsChecked == true && checkAddFPP.IsChecked == true && lstMeshes_F_Partial.Items.Count > 0 && create_TPP_F && create_FPP_F)
                {
                    create_PartialFPP_F = true;
                    createEntCount++;
                }
            // Without braces, the else pairs with the nearest if, the inner hair check, so it runs
            // when the slot index is 0 but that check fails. Hair entry 0 sets create_HairCustom_F
            // and any later entry sets create_Hair_F.
            if (boxItemSlot.SelectedIndex == 0)
                if (checkAddHair.IsChecked == true && create_TPP_F && boxHair_F.SelectedIndex == 0)
                {
                    create_HairCustom_F = true;
                }
                else
                if (boxItemSlot.SelectedIndex == 0)
                    if (checkAddHair.IsChecked == true && create_TPP_F && boxHair_F.SelectedIndex > 0)
                        create_Hair_F = true;
            // Overrides do not depend on the slot; they need only the checkbox and a non-empty
            // override list.
            if (checkAddOverrides.IsChecked == true && lstOverrides_F.Items.Count > 0)
                add_Overrides_F = true;

            // The male blocks repeat the female rules in the same order, each depending on
            // create_TPP_M. This TPP check counts the rows in lstMeshes_M_TPP.
            if (lstMeshes_M_TPP.Items.Count > 0)
            {
                create_TPP_M = true;
                foreach (CheckBox visBox in boxVisualTags_M.Items)
                {
                    if (visBox.IsChecked == true)
                        visTagValue += tempValue;
                    tempValue *= 2;
                }
                // With no male tags checked, the mask is "0".
                visualTags_M = visTagValue.ToString();
                tempValue = 1;
                visTagValue = 0;
                createEntCount++;
            }
            if (boxItemSlot.SelectedIndex <= 3 || boxItemSlot.SelectedIndex == 6)
                if (checkAddFPP.IsChecked == true && lstMeshes_M_FPP.Items.Count > 0 && create_TPP_M)
                {
                    create_FPP_M = true;
                    createEntCount++;
                }
            // As for the female side, hidden FPP applies only to slot index 0 or 1 and does not
            // change createEntCount.
            if (boxItemSlot.SelectedIndex <= 1)
                if ((checkAddFPP.IsChecked == false || lstMeshes_M_FPP.Items.Count <= 0) && lstMeshes_M_TPP.Items.Count > 0 && create_TPP_M)
                    create_FPP_Hidden_M = true;
            if (boxItemSlot.SelectedIndex == 2)
                if (checkAddPartial.IsChecked == true && lstMeshes_M_Partial.Items.Count > 0 && create_TPP_M)
                {
                    create_Partial_M = true;
                    createEntCount++;
                }
            if (boxItemSlot.SelectedIndex == 2)
                if (checkAddPartial.IsChecked == true && checkAddFPP.IsChecked == true && lstMeshes_M_Partial.Items.Count > 0 && create_TPP_M && create_FPP_M)
                {
                    create_PartialFPP_M = true;
                    createEntCount++;
                }
            // The same dangling-else pairing as the female hair check: custom hair for entry 0,
            // otherwise create_Hair_M.
            if (boxItemSlot.SelectedIndex == 0)
                if (checkAddHair.IsChecked == true && create_TPP_M && boxHair_M.SelectedIndex == 0)
                {
                    create_HairCustom_M = true;
                }
                else
                if (boxItemSlot.SelectedIndex == 0)
                    if (checkAddHair.IsChecked == true && create_TPP_M && boxHair_M.SelectedIndex > 0)
                        create_Hair_M = true;
            if (checkAddOverrides.IsChecked == true && lstOverrides_M.Items.Count > 0)
                add_Overrides_M = true;

            // In edit mode CompareEditFiles runs here, after all flags are set and before any file
            // is probed.
            if (editMode)
                CompareEditFiles();
            string textString = "";
            // The "[item]" placeholder in the entity and icon folder templates is replaced by the
            // item ID. Every path probed below is filePath, then folder, then fileName, then a
            // suffix.
            string path_entVal = path_ENT.Replace("[item]", txtItemID.Text);
            string path_iconsVal = path_Icons.Replace("[item]", txtItemID.Text);
            // Hair counts are rebuilt on every call: each "1" in a TPP IsHair list counts, so a
            // list of "1", "0", "1" gives 2.
            hairCount_F = 0;
            hairCount_M = 0;
            foreach (string isHair in lst_F_TPP_IsHair)
                if (isHair == "1")
                    hairCount_F++;
            foreach (string isHair in lst_M_TPP_IsHair)
                if (isHair == "1")
                    hairCount_M++;
            // foundFile records whether the message has anything to show. textString gathers one
            // path per entry, each followed by a blank line.
            foundFile = false;
            // Only a new project reports its info.json and project CSV files as overwritten, and
            // these are not looked up in deleteItems. The paths are plain concatenations, so the
            // separators must already be inside projectPath, filePath and path_CSV.
            if (newProject)
            {
                if (File.Exists(projectPath + "\\info.json"))
                {
                    textString += projectPath + "\\info.json" + "\n\n";
                    foundFile = true;
                }
                if (File.Exists(filePath + path_CSV + fileNameProject + ".csv.json"))
                {
                    textString += filePath + path_CSV + fileNameProject + ".csv.json" + "\n\n";
                    foundFile = true;
                }
                if (File.Exists(filePath + path_CSV + fileNameProject + ".csv"))
                {
                    textString += filePath + path_CSV + fileNameProject + ".csv" + "\n\n";
                    foundFile = true;
                }
            }
            // Entries 0 and 1 of boxIconPath hold the main and second icon source paths in their
            // Content.
            var iconPathS = (string)((ComboBoxItem)boxIconPath.Items[0]).Content;
            var iconPathM = (string)((ComboBoxItem)boxIconPath.Items[1]).Content;
            // iconPathSExt selects the split icon layout. When the second path ends in one of the
            // listed extensions, files carry _f and _m suffixes; otherwise a single unsuffixed set
            // is used. EndsWith is case-sensitive here, so ".PNG" does not count.
            bool iconPathSExt = false;
            if (!string.IsNullOrWhiteSpace(iconPathM) && (iconPathM.EndsWith(".inkatlas") || iconPathM.EndsWith(".xbm") || iconPathM.EndsWith(".png") ||
                iconPathM.EndsWith(".tga") || iconPathM.EndsWith(".dds") || iconPathM.EndsWith(".bmp") || iconPathM.EndsWith(".jpg")))
                iconPathSExt = true;
            // An icon file that already exists and matches the source's extension is taken off
            // deleteItems, so it is reported once as overwritten rather than also as deleted. The
            // same pattern repeats for .tga, .dds, .bmp and .jpg.
            if (File.Exists(filePath + path_iconsVal + fileName + ".png") && iconPathS.EndsWith(".png") && !iconPathSExt)
            {
                // IndexOf finds the first exact match and RemoveAt drops only that one, so a
                // duplicate path in deleteItems would still be listed for deletion.
                var delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + ".png");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                textString += filePath + path_iconsVal + fileName + ".png" + "\n\n";
                foundFile = true;
            }
            if (File.Exists(filePath + path_iconsVal + fileName + ".tga") && iconPathS.EndsWith(".tga") && !iconPathSExt)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + ".tga");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                textString += filePath + path_iconsVal + fileName + ".tga" + "\n\n";
                foundFile = true;
            }
            if (File.Exists(filePath + path_iconsVal + fileName + ".dds") && iconPathS.EndsWith(".dds") && !iconPathSExt)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + ".dds");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                textString += filePath + path_iconsVal + fileName + ".dds" + "\n\n";
                foundFile = true;
            }
            if (File.Exists(filePath + path_iconsVal + fileName + ".bmp") && iconPathS.EndsWith(".bmp") && !iconPathSExt)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + ".bmp");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                textString += filePath + path_iconsVal + fileName + ".bmp" + "\n\n";
                foundFile = true;
            }
            if (File.Exists(filePath + path_iconsVal + fileName + ".jpg") && iconPathS.EndsWith(".jpg") && !iconPathSExt)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + ".jpg");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                textString += filePath + path_iconsVal + fileName + ".jpg" + "\n\n";
                foundFile = true;
            }
            // An existing .xbm is reported whenever the source is any of the five raster formats,
            // not only a matching one.
            if (File.Exists(filePath + path_iconsVal + fileName + ".xbm") && (iconPathS.EndsWith(".png") || iconPathS.EndsWith(".tga") || iconPathS.EndsWith(".dds") || iconPathS.EndsWith(".bmp") || iconPathS.EndsWith(".jpg")) && !iconPathSExt)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + ".xbm");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                textString += filePath + path_iconsVal + fileName + ".xbm" + "\n\n";
                foundFile = true;
            }
            // Atlas files (.inkatlas and its .json) are reported when the source is an .xbm, a
            // raster image or empty.
            if (File.Exists(filePath + path_iconsVal + fileName + ".inkatlas.json") &&
                (iconPathS.EndsWith(".xbm") || iconPathS.EndsWith(".png") || iconPathS.EndsWith(".tga") || iconPathS.EndsWith(".dds") || iconPathS.EndsWith(".bmp") || iconPathS.EndsWith(".jpg") || string.IsNullOrWhiteSpace(iconPathS))
                && !iconPathSExt)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + ".inkatlas.json");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                textString += filePath + path_iconsVal + fileName + ".inkatlas.json" + "\n\n";
                foundFile = true;
            }
            if (File.Exists(filePath + path_iconsVal + fileName + ".inkatlas") &&
                (iconPathS.EndsWith(".xbm") || iconPathS.EndsWith(".png") || iconPathS.EndsWith(".tga") || iconPathS.EndsWith(".dds") || iconPathS.EndsWith(".bmp") || iconPathS.EndsWith(".jpg") || string.IsNullOrWhiteSpace(iconPathS))
                && !iconPathSExt)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + ".inkatlas");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                textString += filePath + path_iconsVal + fileName + ".inkatlas" + "\n\n";
                foundFile = true;
            }
            // When the main icon path is exactly the project's own atlas (icon folder with its
            // leading backslash trimmed, plus fileName.inkatlas), every icon file of that name is
            // taken off deleteItems without being reported. The atlas checks above do not fire
            // here, because a path ending in .inkatlas is not in their extension lists.
            if (File.Exists(filePath + path_iconsVal + fileName + ".inkatlas") && iconPathS == path_iconsVal.TrimStart('\\') + fileName + ".inkatlas" && !iconPathSExt)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + ".inkatlas");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + ".inkatlas.json");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + ".xbm");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + ".png");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + ".tga");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + ".dds");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + ".bmp");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + ".jpg");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
            }
            // The same checks for the split layout, using the _f suffix and the main icon path.
            if (File.Exists(filePath + path_iconsVal + fileName + "_f.png") && iconPathS.EndsWith(".png") && iconPathSExt)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + "_f.png");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                textString += filePath + path_iconsVal + fileName + "_f.png" + "\n\n";
                foundFile = true;
            }
            if (File.Exists(filePath + path_iconsVal + fileName + "_f.tga") && iconPathS.EndsWith(".tga") && iconPathSExt)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + "_f.tga");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                textString += filePath + path_iconsVal + fileName + "_f.tga" + "\n\n";
                foundFile = true;
            }
            if (File.Exists(filePath + path_iconsVal + fileName + "_f.dds") && iconPathS.EndsWith(".dds") && iconPathSExt)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + "_f.dds");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                textString += filePath + path_iconsVal + fileName + "_f.dds" + "\n\n";
                foundFile = true;
            }
            if (File.Exists(filePath + path_iconsVal + fileName + "_f.bmp") && iconPathS.EndsWith(".bmp") && iconPathSExt)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + "_f.bmp");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                textString += filePath + path_iconsVal + fileName + "_f.bmp" + "\n\n";
                foundFile = true;
            }
            if (File.Exists(filePath + path_iconsVal + fileName + "_f.jpg") && iconPathS.EndsWith(".jpg") && iconPathSExt)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + "_f.jpg");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                textString += filePath + path_iconsVal + fileName + "_f.jpg" + "\n\n";
                foundFile = true;
            }
            if (File.Exists(filePath + path_iconsVal + fileName + "_f.xbm") && (iconPathS.EndsWith(".png") || iconPathS.EndsWith(".tga") || iconPathS.EndsWith(".dds") || iconPathS.EndsWith(".bmp") || iconPathS.EndsWith(".jpg")) && iconPathSExt)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + "_f.xbm");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                textString += filePath + path_iconsVal + fileName + "_f.xbm" + "\n\n";
                foundFile = true;
            }
            if (File.Exists(filePath + path_iconsVal + fileName + "_f.inkatlas.json") &&
                (iconPathS.EndsWith(".xbm") || iconPathS.EndsWith(".png") || iconPathS.EndsWith(".tga") || iconPathS.EndsWith(".dds") || iconPathS.EndsWith(".bmp") || iconPathS.EndsWith(".jpg") || string.IsNullOrWhiteSpace(iconPathS))
                && iconPathSExt)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + "_f.inkatlas.json");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                textString += filePath + path_iconsVal + fileName + "_f.inkatlas.json" + "\n\n";
                foundFile = true;
            }
            if (File.Exists(filePath + path_iconsVal + fileName + "_f.inkatlas") &&
                (iconPathS.EndsWith(".xbm") || iconPathS.EndsWith(".png") || iconPathS.EndsWith(".tga") || iconPathS.EndsWith(".dds") || iconPathS.EndsWith(".bmp") || iconPathS.EndsWith(".jpg") || string.IsNullOrWhiteSpace(iconPathS))
                && iconPathSExt)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + "_f.inkatlas");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                textString += filePath + path_iconsVal + fileName + "_f.inkatlas" + "\n\n";
                foundFile = true;
            }
            // As in the single layout, a main path equal to the project's own _f atlas keeps all
            // _f icon files off the delete list without reporting them.
            if (File.Exists(filePath + path_iconsVal + fileName + "_f.inkatlas") && iconPathS == path_iconsVal.TrimStart('\\') + fileName + "_f.inkatlas" && iconPathSExt)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + "_f.inkatlas");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + "_f.inkatlas.json");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + "_f.xbm");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + "_f.png");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + "_f.tga");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + "_f.dds");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + "_f.bmp");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + "_f.jpg");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
            }
            // The _m files are matched against the second icon path, and only in the split layout.
            if (File.Exists(filePath + path_iconsVal + fileName + "_m.png") && iconPathM.EndsWith(".png") && iconPathSExt)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + "_m.png");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                textString += filePath + path_iconsVal + fileName + "_m.png" + "\n\n";
                foundFile = true;
            }
            if (File.Exists(filePath + path_iconsVal + fileName + "_m.tga") && iconPathM.EndsWith(".tga") && iconPathSExt)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + "_m.tga");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                textString += filePath + path_iconsVal + fileName + "_m.tga" + "\n\n";
                foundFile = true;
            }
            if (File.Exists(filePath + path_iconsVal + fileName + "_m.dds") && iconPathM.EndsWith(".dds") && iconPathSExt)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + "_m.dds");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                textString += filePath + path_iconsVal + fileName + "_m.dds" + "\n\n";
                foundFile = true;
            }
            if (File.Exists(filePath + path_iconsVal + fileName + "_m.bmp") && iconPathM.EndsWith(".bmp") && iconPathSExt)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + "_m.bmp");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                textString += filePath + path_iconsVal + fileName + "_m.bmp" + "\n\n";
                foundFile = true;
            }
            if (File.Exists(filePath + path_iconsVal + fileName + "_m.jpg") && iconPathM.EndsWith(".jpg") && iconPathSExt)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + "_m.jpg");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                textString += filePath + path_iconsVal + fileName + "_m.jpg" + "\n\n";
                foundFile = true;
            }
            if (File.Exists(filePath + path_iconsVal + fileName + "_m.xbm") && (iconPathM.EndsWith(".png") || iconPathM.EndsWith(".tga") || iconPathM.EndsWith(".dds") || iconPathM.EndsWith(".bmp") || iconPathM.EndsWith(".jpg")) && iconPathSExt)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + "_m.xbm");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                textString += filePath + path_iconsVal + fileName + "_m.xbm" + "\n\n";
                foundFile = true;
            }
            if (File.Exists(filePath + path_iconsVal + fileName + "_m.inkatlas.json") &&
                (iconPathM.EndsWith(".xbm") || iconPathM.EndsWith(".png") || iconPathM.EndsWith(".tga") || iconPathM.EndsWith(".dds") || iconPathM.EndsWith(".bmp") || iconPathM.EndsWith(".jpg") || string.IsNullOrWhiteSpace(iconPathM))
                && iconPathSExt)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + "_m.inkatlas.json");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                textString += filePath + path_iconsVal + fileName + "_m.inkatlas.json" + "\n\n";
                foundFile = true;
            }
            if (File.Exists(filePath + path_iconsVal + fileName + "_m.inkatlas") &&
                (iconPathM.EndsWith(".xbm") || iconPathM.EndsWith(".png") || iconPathM.EndsWith(".tga") || iconPathM.EndsWith(".dds") || iconPathM.EndsWith(".bmp") || iconPathM.EndsWith(".jpg") || string.IsNullOrWhiteSpace(iconPathM))
                && iconPathSExt)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + "_m.inkatlas");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                textString += filePath + path_iconsVal + fileName + "_m.inkatlas" + "\n\n";
                foundFile = true;
            }
            // A second path equal to the project's own _m atlas keeps all _m icon files off the
            // delete list without reporting them.
            if (File.Exists(filePath + path_iconsVal + fileName + "_m.inkatlas") && iconPathSExt && iconPathM == path_iconsVal.TrimStart('\\') + fileName + "_m.inkatlas")
            {
                var delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + "_m.inkatlas");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + "_m.inkatlas.json");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + "_m.xbm");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + "_m.png");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + "_m.tga");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + "_m.dds");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + "_m.bmp");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                delIndex = deleteItems.IndexOf(filePath + path_iconsVal + fileName + "_m.jpg");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
            }

            // dontWriteENT is false only while editing with editRecreateEnt unset. In that case,
            // existing entity files are still taken off deleteItems but are not listed as
            // overwritten.
            bool dontWriteENT;
            if (editMode && !editRecreateEnt)
                dontWriteENT = false;
            else
                dontWriteENT = true;

            // An entity file is considered only when its create flag is set. The .ent.json and the
            // .ent are checked separately, so either one can be found without the other.
            if (File.Exists(filePath + path_entVal + fileName + "_f.ent.json") && create_TPP_F)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_entVal + fileName + "_f.ent.json");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                if (dontWriteENT == true)
                {
                    textString += filePath + path_entVal + fileName + "_f.ent.json" + "\n\n";
                    foundFile = true;
                }
            }
            if (File.Exists(filePath + path_entVal + fileName + "_f.ent") && create_TPP_F)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_entVal + fileName + "_f.ent");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                if (dontWriteENT == true)
                {
                    textString += filePath + path_entVal + fileName + "_f.ent" + "\n\n";
                    foundFile = true;
                }
            }
            // Each hair mesh after the first has its own numbered entity, padded to two digits.
            // With hairCount_F of 3, the loop checks _f_02 and _f_03; a count of 0 or 1 adds none.
            if (create_TPP_F && hairCount_F > 1)
            {
                for (int hairLoop = 2; hairLoop <= hairCount_F; hairLoop++)
                {
                    // File.Exists returns false instead of throwing for a missing folder or an
                    // invalid path, so such a path simply reports nothing.
                    if (File.Exists(filePath + path_entVal + fileName + "_f_" + hairLoop.ToString("00") + ".ent.json"))
                    {
                        var delIndex = deleteItems.IndexOf(filePath + path_entVal + fileName + "_f_" + hairLoop.ToString("00") + ".ent.json");
                        if (delIndex >= 0)
                            deleteItems.RemoveAt(delIndex);
                        if (dontWriteENT == true)
                        {
                            textString += filePath + path_entVal + fileName + "_f_" + hairLoop.ToString("00") + ".ent.json" + "\n\n";
                            foundFile = true;
                        }
                    }
                    if (File.Exists(filePath + path_entVal + fileName + "_f_" + hairLoop.ToString("00") + ".ent"))
                    {
                        var delIndex = deleteItems.IndexOf(filePath + path_entVal + fileName + "_f_" + hairLoop.ToString("00") + ".ent");
                        if (delIndex >= 0)
                            deleteItems.RemoveAt(delIndex);
                        if (dontWriteENT == true)
                        {
                            textString += filePath + path_entVal + fileName + "_f_" + hairLoop.ToString("00") + ".ent" + "\n\n";
                            foundFile = true;
                        }
                    }
                }
            }
            // First-person entity files are probed only when create_FPP_F is set.
            if (File.Exists(filePath + path_entVal + fileName + "_f_fpp.ent.json") && create_FPP_F)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_entVal + fileName + "_f_fpp.ent.json");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                if (dontWriteENT == true)
                {
                    textString += filePath + path_entVal + fileName + "_f_fpp.ent.json" + "\n\n";
                    foundFile = true;
                }
            }
            if (File.Exists(filePath + path_entVal + fileName + "_f_fpp.ent") && create_FPP_F)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_entVal + fileName + "_f_fpp.ent");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                if (dontWriteENT == true)
                {
                    textString += filePath + path_entVal + fileName + "_f_fpp.ent" + "\n\n";
                    foundFile = true;
                }
            }
            // Partial entity files follow create_Partial_F.
            if (File.Exists(filePath + path_entVal + fileName + "_f_partial.ent.json") && create_Partial_F)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_entVal + fileName + "_f_partial.ent.json");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                if (dontWriteENT == true)
                {
                    textString += filePath + path_entVal + fileName + "_f_partial.ent.json" + "\n\n";
                    foundFile = true;
                }
            }
            if (File.Exists(filePath + path_entVal + fileName + "_f_partial.ent") && create_Partial_F)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_entVal + fileName + "_f_partial.ent");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                if (dontWriteENT == true)
                {
                    textString += filePath + path_entVal + fileName + "_f_partial.ent" + "\n\n";
                    foundFile = true;
                }
            }
            // Partial first-person files need both the partial flag and the FPP flag to be set.
            if (File.Exists(filePath + path_entVal + fileName + "_f_fpp_partial.ent.json") && create_Partial_F && create_FPP_F)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_entVal + fileName + "_f_fpp_partial.ent.json");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                if (dontWriteENT == true)
                {
                    textString += filePath + path_entVal + fileName + "_f_fpp_partial.ent.json" + "\n\n";
                    foundFile = true;
                }
            }
            if (File.Exists(filePath + path_entVal + fileName + "_f_fpp_partial.ent") && create_Partial_F && create_FPP_F)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_entVal + fileName + "_f_fpp_partial.ent");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                if (dontWriteENT == true)
                {
                    textString += filePath + path_entVal + fileName + "_f_fpp_partial.ent" + "\n\n";
                    foundFile = true;
                }
            }
            // Hair entity files are reported unless this is an edit in which boxHair_F still shows
            // the selection stored in currentPartialHair_F. In that case, they are only taken off
            // deleteItems.
            if (File.Exists(filePath + path_entVal + fileName + "_f_hair.ent.json") && (create_Hair_F || create_HairCustom_F))
            {
                var delIndex = deleteItems.IndexOf(filePath + path_entVal + fileName + "_f_hair.ent.json");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                if (!editMode || !(boxHair_F.SelectedIndex == currentPartialHair_F))
                {
                    textString += filePath + path_entVal + fileName + "_f_hair.ent.json" + "\n\n";
                    foundFile = true;
                }
            }
            if (File.Exists(filePath + path_entVal + fileName + "_f_hair.ent") && (create_Hair_F || create_HairCustom_F))
            {
                var delIndex = deleteItems.IndexOf(filePath + path_entVal + fileName + "_f_hair.ent");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                if (!editMode || !(boxHair_F.SelectedIndex == currentPartialHair_F))
                {
                    textString += filePath + path_entVal + fileName + "_f_hair.ent" + "\n\n";
                    foundFile = true;
                }
            }
            // Male entity files follow the same rules with the _m suffix.
            if (File.Exists(filePath + path_entVal + fileName + "_m.ent.json") && create_TPP_M)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_entVal + fileName + "_m.ent.json");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                if (dontWriteENT == true)
                {
                    textString += filePath + path_entVal + fileName + "_m.ent.json" + "\n\n";
                    foundFile = true;
                }
            }
            if (File.Exists(filePath + path_entVal + fileName + "_m.ent") && create_TPP_M)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_entVal + fileName + "_m.ent");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                if (dontWriteENT == true)
                {
                    textString += filePath + path_entVal + fileName + "_m.ent" + "\n\n";
                    foundFile = true;
                }
            }
            // Numbered male hair entities, _m_02 and up, are checked as on the female side.
            if (create_TPP_M && hairCount_M > 1)
            {
                for (int hairLoop = 2; hairLoop <= hairCount_M; hairLoop++)
                {
                    if (File.Exists(filePath + path_entVal + fileName + "_m_" + hairLoop.ToString("00") + ".ent.json"))
                    {
                        var delIndex = deleteItems.IndexOf(filePath + path_entVal + fileName + "_m_" + hairLoop.ToString("00") + ".ent.json");
                        if (delIndex >= 0)
                            deleteItems.RemoveAt(delIndex);
                        if (dontWriteENT == true)
                        {
                            textString += filePath + path_entVal + fileName + "_m_" + hairLoop.ToString("00") + ".ent.json" + "\n\n";
                            foundFile = true;
                        }
                    }
                    if (File.Exists(filePath + path_entVal + fileName + "_m_" + hairLoop.ToString("00") + ".ent"))
                    {
                        var delIndex = deleteItems.IndexOf(filePath + path_entVal + fileName + "_m_" + hairLoop.ToString("00") + ".ent");
                        if (delIndex >= 0)
                            deleteItems.RemoveAt(delIndex);
                        if (dontWriteENT == true)
                        {
                            textString += filePath + path_entVal + fileName + "_m_" + hairLoop.ToString("00") + ".ent" + "\n\n";
                            foundFile = true;
                        }
                    }
                }
            }
            if (File.Exists(filePath + path_entVal + fileName + "_m_fpp.ent.json") && create_FPP_M)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_entVal + fileName + "_m_fpp.ent.json");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                if (dontWriteENT == true)
                {
                    textString += filePath + path_entVal + fileName + "_m_fpp.ent.json" + "\n\n";
                    foundFile = true;
                }
            }
            if (File.Exists(filePath + path_entVal + fileName + "_m_fpp.ent") && create_FPP_M)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_entVal + fileName + "_m_fpp.ent");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                if (dontWriteENT == true)
                {
                    textString += filePath + path_entVal + fileName + "_m_fpp.ent" + "\n\n";
                    foundFile = true;
                }
            }
            if (File.Exists(filePath + path_entVal + fileName + "_m_partial.ent.json") && create_Partial_M)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_entVal + fileName + "_m_partial.ent.json");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                if (dontWriteENT == true)
                {
                    textString += filePath + path_entVal + fileName + "_m_partial.ent.json" + "\n\n";
                    foundFile = true;
                }
            }
            if (File.Exists(filePath + path_entVal + fileName + "_m_partial.ent") && create_Partial_M)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_entVal + fileName + "_m_partial.ent");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                if (dontWriteENT == true)
                {
                    textString += filePath + path_entVal + fileName + "_m_partial.ent" + "\n\n";
                    foundFile = true;
                }
            }
            if (File.Exists(filePath + path_entVal + fileName + "_m_fpp_partial.ent.json") && create_Partial_M && create_FPP_M)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_entVal + fileName + "_m_fpp_partial.ent.json");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                if (dontWriteENT == true)
                {
                    textString += filePath + path_entVal + fileName + "_m_fpp_partial.ent.json" + "\n\n";
                    foundFile = true;
                }
            }
            if (File.Exists(filePath + path_entVal + fileName + "_m_fpp_partial.ent") && create_Partial_M && create_FPP_M)
            {
                var delIndex = deleteItems.IndexOf(filePath + path_entVal + fileName + "_m_fpp_partial.ent");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                if (dontWriteENT == true)
                {
                    textString += filePath + path_entVal + fileName + "_m_fpp_partial.ent" + "\n\n";
                    foundFile = true;
                }
            }
            // Male hair files compare boxHair_M with currentPartialHair_M in the same way.
            if (File.Exists(filePath + path_entVal + fileName + "_m_hair.ent.json") && (create_Hair_M || create_HairCustom_M))
            {
                var delIndex = deleteItems.IndexOf(filePath + path_entVal + fileName + "_m_hair.ent.json");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                if (!editMode || !(boxHair_M.SelectedIndex == currentPartialHair_M))
                {
                    textString += filePath + path_entVal + fileName + "_m_hair.ent.json" + "\n\n";
                    foundFile = true;
                }
            }
            if (File.Exists(filePath + path_entVal + fileName + "_m_hair.ent") && (create_Hair_M || create_HairCustom_M))
            {
                var delIndex = deleteItems.IndexOf(filePath + path_entVal + fileName + "_m_hair.ent");
                if (delIndex >= 0)
                    deleteItems.RemoveAt(delIndex);
                if (!editMode || !(boxHair_M.SelectedIndex == currentPartialHair_M))
                {
                    textString += filePath + path_entVal + fileName + "_m_hair.ent" + "\n\n";
                    foundFile = true;
                }
            }
            // The overwrite heading is added only after all probes have run, so it appears once
            // above the whole list.
            if (foundFile)
                textString = "The following files will be overwritten:\n\n" + textString;
            // Whatever is left in deleteItems after the probes is listed for deletion.
            if (deleteItems.Count > 0)
            {
                textString += "The following files will be deleted:\n\n";
                foreach (var item in deleteItems)
                {
                    textString += item + "\n\n";
                }
                // foundFile is set again because the delete list may be the only content, for
                // example when nothing would be overwritten.
                foundFile = true;
            }

            bool confirmFiles = false;
            // The dialog appears only when something is listed and the matching confirmation
            // option is checked: checkConfirmCreation for new items, checkConfirmEdit in edit
            // mode. With nothing listed, or the option unchecked, creation is confirmed without
            // asking.
            if (foundFile == true && ((editMode == false && checkConfirmCreation.IsChecked == true) || (editMode == true && checkConfirmEdit.IsChecked == true)))
            {
                string titleText;
                if (editMode == true)
                    titleText = "EDIT";
                else
                    titleText = "CREATE";
                // OK confirms. Cancel, or closing the box, leaves confirmFiles and
                // creationConfirmed false.
                MessageBoxResult result = System.Windows.MessageBox.Show(textString, titleText, System.Windows.MessageBoxButton.OKCancel);
                if (result == MessageBoxResult.OK)
                {
                    confirmFiles = true;
                }
            }
            else
                confirmFiles = true;

            if (confirmFiles)
            {
                // Once creation is confirmed for a new project, the project path and CSV fields
                // are locked against further changes.
                if (newProject == true)
                {
                    txtLoc.IsEnabled = false;
                    txtGroupENT.IsEnabled = false;
                    txtGroupAPP.IsEnabled = false;
                    txtItemENT.IsEnabled = false;
                    txtIcons.IsEnabled = false;
                    txtItemsCSV.IsEnabled = false;
                }
                // Set only here, after the dialog or its bypass, so it is true only when the user
                // did not cancel.
                creationConfirmed = true;
            }
        }
    }
}
