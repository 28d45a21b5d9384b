/*
 * Builds the game files for one item from the window's current inputs, running a command-line tool
 * (the WolvenKit CLI path from the text box, or "cp77tools" by name) to import images and convert
 * generated JSON. CreateItem is the entry point: it picks the tool, makes the project folders for
 * a new project, then calls CreateIcon, GetItemType, CreateItemENT, the hair builders and AddData
 * in that order. Afterwards it clears every create_/mesh_/add_ flag for both genders and restores
 * the buttons. CreateIcon and CreateItemENT share window fields with other methods: cmdLine holds
 * the command for each RunCommandAndWait call, editFile holds generated text, and iconPath,
 * iconSlot and the lst_Create_* lists carry values between steps.
 */
using System;
using System.DirectoryServices;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Windows;
using System.Windows.Controls;
using Path = System.IO.Path;

namespace EasyItemAdditions
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Runs one full create or edit pass for the item shown in the form; the create_* flags and
        /// per-variant mesh lists must already be filled, because this method only reads them and
        /// then resets the flags at the end.
        /// </summary>
        private void CreateItem()
        {
            // The CLI path is used only when it ends with WolvenKit.CLI.exe and the file exists;
            // it is wrapped in quotes so a path with spaces stays one argument, otherwise the bare
            // command name "cp77tools" is used.
            if (!String.IsNullOrWhiteSpace(txtWkitPath.Text) && txtWkitPath.Text.EndsWith("WolvenKit.CLI.exe") && System.IO.File.Exists(txtWkitPath.Text)) { wkit = "\"" + txtWkitPath.Text + "\""; }
            else { wkit = "cp77tools"; }

            // For the first item of a new project the author, project ID and folder inputs are
            // locked, so later items are written under the same folders.
            if (newProject)
            {
                txtAuthorID.IsEnabled = false;
                txtProjectID.IsEnabled = false;
                txtProjectPath.IsEnabled = false;
                // Shows the project folder in the text box; in non-edit mode the Settings block
                // below reads the text box back and saves it.
                txtProjectPath.Text = projectPath;
                btnProjectFolder.IsEnabled = false;

                // The icon and entity steps write into these folders, so they are created before
                // those steps run.
                CreateFolders();
            }

            // CreateIcon runs before GetItemType and the entity step; it reads the item-slot box
            // and leaves the final icon path and slot in the iconPath and iconSlot fields.
            CreateIcon();
            GetItemType();

            // When editing, the entity files are rebuilt only if editRecreateEnt is set; a new
            // item always gets them.
            if (editMode)
            {
                if (editRecreateEnt) { CreateItemENT(); }
            }
            else
            {
                CreateItemENT();
            }

            // Either gender's hair flag leads to a single CreatePartialHair call, so that method
            // must handle both genders itself.
            if (create_Hair_F || create_Hair_M) { CreatePartialHair(); }
            // Custom hair meshes are passed in a fixed order: buzz, short, long, dreads, once for
            // "f" here and once for "m" on the next line.
            if (create_HairCustom_F) { CreateCustomHair("f", new string[] { txtMeshLoc_F_HairBuzz.Text, txtMeshLoc_F_HairShort.Text, txtMeshLoc_F_HairLong.Text, txtMeshLoc_F_HairDreads.Text }); }
            if (create_HairCustom_M) { CreateCustomHair("m", new string[] { txtMeshLoc_M_HairBuzz.Text, txtMeshLoc_M_HairShort.Text, txtMeshLoc_M_HairLong.Text, txtMeshLoc_M_HairDreads.Text }); }

            // AddData runs after every file above has been generated.
            AddData();

            // Every per-gender flag is cleared so the next CreateItem call starts with no variants
            // selected; a flag left set would rebuild that variant on the next item.
            create_TPP_F = false; create_FPP_F = false; create_FPP_Hidden_F = false; create_Partial_F = false; create_PartialFPP_F = false;
            create_Hair_F = false; create_HairCustom_F = false; mesh_Hair_F = false; add_Overrides_F = false;

            create_TPP_M = false; create_FPP_M = false; create_FPP_Hidden_M = false; create_Partial_M = false; create_PartialFPP_M = false;
            create_Hair_M = false; create_HairCustom_M = false; mesh_Hair_M = false; add_Overrides_M = false;

            // The form inputs are cleared only after all steps have read them.
            ClearFields();

            // Leaving edit mode turns back on the item list, item ID and the project buttons.
            if (editMode)
            {
                btnEditItem.Visibility = Visibility.Visible; btnConfirmEdit.Visibility = Visibility.Collapsed; btnCancelEdit.Visibility = Visibility.Collapsed;
                listItems.IsEnabled = true; txtItemID.IsEnabled = true;
                btnCreate.IsEnabled = true; btnRemoveItem.IsEnabled = true; btnFinalize.IsEnabled = true;
                btnReset.IsEnabled = true; btnSave.IsEnabled = true; btnNewProject.IsEnabled = true; btnLoadProject.IsEnabled = true;

                // Pack is turned on only when the project's .yaml file exists in the project
                // folder.
                if (System.IO.File.Exists(projectPath + "\\" + fileNameProject + ".yaml"))
                {
                    btnPack.IsEnabled = true;
                }
                // Install and Share are turned on only when a packed .archive with the project's
                // file name exists.
                if (System.IO.File.Exists(projectPath + "\\" + fileNameProject + ".archive"))
                {
                    btnInstall.IsEnabled = true;
                    btnShare.IsEnabled = true;
                }
            }
            else
            {
                // Author name and project folder are written to user settings only when they
                // differ, so each Save call persists a real change.
                if (Settings.Default.AuthorName != txtAuthorID.Text)
                {
                    Settings.Default.AuthorName = txtAuthorID.Text;
                    Settings.Default.Save();
                }
                if (Settings.Default.ProjectPath != txtProjectPath.Text)
                {
                    Settings.Default.ProjectPath = txtProjectPath.Text;
                    Settings.Default.Save();
                }

                // After the first created item, Save and Finalize become available.
                btnSave.IsEnabled = true; btnFinalize.IsEnabled = true;
            }

            // Autosave stores the project data only when the box is checked; a null
            // (indeterminate) state counts as unchecked.
            if (checkAutosave.IsChecked == true)
            {
                SaveData();
            }
        }

        /// <summary>
        /// Creates the entity, appearance, CSV and JSON folders under filePath;
        /// Directory.CreateDirectory does nothing for folders that already exist, so repeat calls
        /// do no harm.
        /// </summary>
        private void CreateFolders()
        {
            Directory.CreateDirectory(filePath + path_G_ENT);
            Directory.CreateDirectory(filePath + path_G_APP);
            Directory.CreateDirectory(filePath + path_CSV);
            Directory.CreateDirectory(filePath + path_JSON);
        }

        /// <summary>
        /// Works out the icon atlas path and the slot name for the item, importing image files and
        /// generating inkatlas files when needed, and stores the result in iconPath and iconSlot;
        /// with a second icon both values become comma-separated pairs.
        /// </summary>
        private void CreateIcon()
        {
            Boolean isExtra = false;
            Boolean isAtlas = false;
            Boolean isExtra_IconM = false;
            Boolean isExtraM = false;
            Boolean isAtlasM = false;

            String ExtraIconSlot = "";
            String IconM = "";
            // The first entry of boxIconPath and boxIconSlot is the main icon and the second is
            // the optional second icon; both are read from the items' Content, not from the
            // selected item.
            String IconPath = (string)((ComboBoxItem)boxIconPath.Items[0]).Content;
            String IconPathM = (string)((ComboBoxItem)boxIconPath.Items[1]).Content;
            String IconSlot = (string)((ComboBoxItem)boxIconSlot.Items[0]).Content;
            String IconSlotM = (string)((ComboBoxItem)boxIconSlot.Items[1]).Content;
            // The icon folder is the path_Icons template with [item] replaced by the item ID, so
            // each item's icon files land in their own folder.
            String iconFolder = path_Icons.Replace("[item]", txtItemID.Text);

            // A second icon counts only if its path ends with one of the listed extensions; when
            // it does, the main icon's files get an "_f" suffix and the second icon's files get
            // "_m".
            if (!String.IsNullOrWhiteSpace(IconPathM) && (IconPathM.EndsWith(".inkatlas") || IconPathM.EndsWith(".xbm") || IconPathM.EndsWith(".png") || IconPathM.EndsWith(".tga") || IconPathM.EndsWith(".dds") || IconPathM.EndsWith(".bmp") || IconPathM.EndsWith(".jpg")))
            {
                isExtra_IconM = true;
            }

            String IconFilePath;

            // An existing .inkatlas path is used as given, and no atlas file is generated for it.
            if (IconPath.EndsWith(".inkatlas"))
            {
                IconFilePath = IconPath;
                isAtlas = true;
            }
            else if (IconPath.EndsWith(".xbm"))
            {
                IconFilePath = IconPath;
                isAtlas = false;
            }
            else if (IconPath.EndsWith(".png") || IconPath.EndsWith(".tga") || IconPath.EndsWith(".dds") || IconPath.EndsWith(".bmp") || IconPath.EndsWith(".jpg"))
            {
                // iconExt keeps the image's own extension so the copied file matches the format
                // the import step sees.
                String iconExt = "";

                if (IconPath.EndsWith(".png")) { iconExt = ".png"; }
                else if (IconPath.EndsWith(".tga")) { iconExt = ".tga"; }
                else if (IconPath.EndsWith(".dds")) { iconExt = ".dds"; }
                else if (IconPath.EndsWith(".bmp")) { iconExt = ".bmp"; }
                else if (IconPath.EndsWith(".jpg")) { iconExt = ".jpg"; }

                // Example: with iconFolder "\icons\hat\", fileName "hat" and no second icon, the
                // expected texture path is "\icons\hat\hat.xbm"; the next line trims it to
                // "icons\hat\hat.xbm".
                IconFilePath = iconFolder + fileName + (isExtra_IconM ? "_f" : "") + ".xbm";
                // Leading backslashes are removed so the stored path is relative, while filePath +
                // iconFolder is still used for the copies on disk.
                IconFilePath = IconFilePath.TrimStart('\\');
                isAtlas = false;

                // The folder must exist before File.Copy, which throws if the target directory is
                // missing.
                Directory.CreateDirectory(filePath + iconFolder);

                // The copy overwrites any earlier file of the same name, so creating the item
                // again replaces its image.
                if (isExtra_IconM)
                {
                    System.IO.File.Copy(IconPath, filePath + iconFolder + fileName + "_f" + iconExt, true);
                    cmdLine = wkit + " import \"" + filePath + iconFolder + fileName + "_f" + iconExt + "\"";
                }
                else
                {
                    System.IO.File.Copy(IconPath, filePath + iconFolder + fileName + iconExt, true);
                    cmdLine = wkit + " import \"" + filePath + iconFolder + fileName + iconExt + "\"";
                }

                // The checkbox value is passed straight through as the wait flag for the import
                // command.
                if (checkRunAndWait.IsChecked == true) { RunCommandAndWait(true); }
                else { RunCommandAndWait(false); }
            }
            else
            {
                // Any other path, including an empty one, falls back to the shared item_icons
                // atlas, and isExtra makes the slot below depend on the item slot.
                IconFilePath = "base\\gameplay\\gui\\common\\icons\\item_icons.inkatlas";
                isAtlas = true;
                isExtra = true;
            }

            // A user atlas takes its slot name from the first boxIconSlot entry; otherwise the
            // slot name is chosen below.
            if (!String.IsNullOrWhiteSpace(IconPath) && IconPath.EndsWith(".inkatlas"))
            {
                ExtraIconSlot = IconSlot;
            }
            else
            {
                if (isExtra)
                {
                    // Item-slot indexes 0 to 5 map to head, face, shirt, jacket, pants and boots
                    // slot names; any other index, including -1 with nothing selected, maps to
                    // icon_pocket.
                    if (boxItemSlot.SelectedIndex == 0) { ExtraIconSlot = "icon_shadow_head"; }
                    else if (boxItemSlot.SelectedIndex == 1) { ExtraIconSlot = "icon_shadow_face"; }
                    else if (boxItemSlot.SelectedIndex == 2) { ExtraIconSlot = "icon_shadow_shirt"; }
                    else if (boxItemSlot.SelectedIndex == 3) { ExtraIconSlot = "icon_shadow_jacket"; }
                    else if (boxItemSlot.SelectedIndex == 4) { ExtraIconSlot = "icon_pants"; }
                    else if (boxItemSlot.SelectedIndex == 5) { ExtraIconSlot = "icon_boots"; }
                    else { ExtraIconSlot = "icon_pocket"; }
                }
                else
                {
                    // A generated atlas or a given .xbm uses the slot name "icon".
                    ExtraIconSlot = "icon";
                }
            }

            // Only non-atlas icons (a given .xbm or an imported image) reach this block; it
            // generates an inkatlas JSON around the texture path and converts it.
            if (!isAtlas)
            {
                // Backslashes are doubled because the path is placed inside a JSON string, where a
                // single backslash would start an escape sequence.
                IconFilePath = IconFilePath.Replace(@"\", @"\\");

                // The atlas JSON comes from the app's _INKATLAS template text with its <ICON>
                // marker replaced by the escaped texture path.
                editFile = ((App)Application.Current)._INKATLAS;
                editFile = editFile.Replace("<ICON>", IconFilePath);

                Directory.CreateDirectory(filePath + iconFolder);

                if (isExtra_IconM)
                {
                    System.IO.File.WriteAllText(filePath + iconFolder + fileName + "_f.inkatlas.json", editFile);
                    cmdLine = wkit + " convert d \"" + filePath + iconFolder + fileName + "_f.inkatlas.json\"";
                }
                else
                {
                    System.IO.File.WriteAllText(filePath + iconFolder + fileName + ".inkatlas.json", editFile);
                    cmdLine = wkit + " convert d \"" + filePath + iconFolder + fileName + ".inkatlas.json\"";
                }

                if (checkRunAndWait.IsChecked == true) { RunCommandAndWait(true); }
                else { RunCommandAndWait(false); }

                // Once converted, the icon path is switched from the texture to the new .inkatlas,
                // again with the leading backslash trimmed.
                if (isExtra_IconM)
                {
                    IconFilePath = iconFolder + fileName + "_f.inkatlas";
                }
                else
                {
                    IconFilePath = iconFolder + fileName + ".inkatlas";
                }
                IconFilePath = IconFilePath.TrimStart('\\');
            }

            // The second icon goes through the same steps as the main one but always uses the "_m"
            // suffix.
            String ExtraIconSlotM = "";

            if (isExtra_IconM)
            {
                if (!String.IsNullOrWhiteSpace(IconPathM) && IconPathM.EndsWith(".inkatlas"))
                {
                    IconM = IconPathM;
                    isAtlasM = true;
                }
                else if (IconPathM.EndsWith(".xbm"))
                {
                    IconM = IconPathM;
                    isAtlasM = false;
                }
                else if (IconPathM.EndsWith(".png") || IconPathM.EndsWith(".tga") || IconPathM.EndsWith(".dds") || IconPathM.EndsWith(".bmp") || IconPathM.EndsWith(".jpg"))
                {
                    String iconExt = "";

                    if (IconPathM.EndsWith(".png")) { iconExt = ".png"; }
                    else if (IconPathM.EndsWith(".tga")) { iconExt = ".tga"; }
                    else if (IconPathM.EndsWith(".dds")) { iconExt = ".dds"; }
                    else if (IconPathM.EndsWith(".bmp")) { iconExt = ".bmp"; }
                    else if (IconPathM.EndsWith(".jpg")) { iconExt = ".jpg"; }

                    // Example: with iconFolder "\icons\hat\" and fileName "hat", the second
                    // texture path becomes "icons\hat\hat_m.xbm" after the trim.
                    IconM = iconFolder + fileName + "_m.xbm";
                    IconM = IconM.TrimStart('\\');
                    isAtlasM = false;

                    Directory.CreateDirectory(filePath + iconFolder);

                    System.IO.File.Copy(IconPathM, filePath + iconFolder + fileName + "_m" + iconExt, true);
                    cmdLine = wkit + " import \"" + filePath + iconFolder + fileName + "_m" + iconExt + "\"";

                    if (checkRunAndWait.IsChecked == true) { RunCommandAndWait(true); }
                    else { RunCommandAndWait(false); }
                }
                else
                {
                    // As with the main icon, an unrecognised second path falls back to the shared
                    // item_icons atlas.
                    IconM = "base\\gameplay\\gui\\common\\icons\\item_icons.inkatlas";
                    isAtlasM = true;
                    isExtraM = true;
                }

                // The slot comes from the second boxIconSlot entry only for a user-supplied
                // .inkatlas.
                if (!String.IsNullOrWhiteSpace(IconPathM) && IconPathM.EndsWith(".inkatlas"))
                {
                    ExtraIconSlotM = IconSlotM;
                }
                else
                {
                    if (isExtraM)
                    {
                        if (boxItemSlot.SelectedIndex == 0) { ExtraIconSlotM = "icon_shadow_head"; }
                        else if (boxItemSlot.SelectedIndex == 1) { ExtraIconSlotM = "icon_shadow_face"; }
                        else if (boxItemSlot.SelectedIndex == 2) { ExtraIconSlotM = "icon_shadow_shirt"; }
                        else if (boxItemSlot.SelectedIndex == 3) { ExtraIconSlotM = "icon_shadow_jacket"; }
                        else if (boxItemSlot.SelectedIndex == 4) { ExtraIconSlotM = "icon_pants"; }
                        else if (boxItemSlot.SelectedIndex == 5) { ExtraIconSlotM = "icon_boots"; }
                        else { ExtraIconSlotM = "icon_pocket"; }
                    }
                    else
                    {
                        ExtraIconSlotM = "icon";
                    }
                }

                // The folder is created again here because a given .xbm second icon skips the
                // import branch that would have created it.
                if (!isAtlasM)
                {
                    Directory.CreateDirectory(filePath + iconFolder);

                    IconM = IconM.Replace(@"\", @"\\");

                    editFile = ((App)Application.Current)._INKATLAS;
                    editFile = editFile.Replace("<ICON>", IconM);

                    System.IO.File.WriteAllText(filePath + iconFolder + fileName + "_m.inkatlas.json", editFile);
                    cmdLine = wkit + " convert d \"" + filePath + iconFolder + fileName + "_m.inkatlas.json\"";

                    if (checkRunAndWait.IsChecked == true) { RunCommandAndWait(true); }
                    else { RunCommandAndWait(false); }

                    IconM = iconFolder + fileName + "_m.inkatlas";
                    IconM = IconM.TrimStart('\\');
                }
            }

            // Example: with both icons generated from images, iconPath becomes
            // "icons\hat\hat_f.inkatlas,icons\hat\hat_m.inkatlas" and iconSlot becomes
            // "icon,icon"; with one icon both values have no comma.
            iconPath = IconFilePath;
            iconSlot = ExtraIconSlot;
            if (isExtra_IconM)
            {
                iconPath = iconPath + "," + IconM;
                iconSlot = iconSlot + "," + ExtraIconSlotM;
            }
        }

        /// <summary>
        /// Writes one entity JSON file per selected variant (third person, first person, partial,
        /// first-person partial, for female then male) and converts each one with the CLI.
        /// </summary>
        private void CreateItemENT()
        {
            // The entity folder is the path_ENT template with [item] replaced by the item ID.
            ent_Path = path_ENT.Replace("[item]", txtItemID.Text);

            // Each variant block copies its own mesh lists into the shared lst_Create_* lists and
            // resets the counters before EditItemENT, so nothing is left over from an earlier
            // variant.
            if (create_TPP_F)
            {
                // gender is set only in the third-person blocks; the first-person and partial
                // blocks that follow build their file names from whatever gender is then current.
                isTPP = true; meshCount = 0; hairCount = 0; currentHair = 1; entStartIndex = 0; entityNum = 1; meshNum = 1; gender = "f";

                lst_Create_MeshPath.Clear();
                foreach (String item in lst_F_TPP_MeshPath) { lst_Create_MeshPath.Add(item); meshCount++; } // setting mesh file path string list
                lst_Create_AppName.Clear();
                foreach (String item in lst_F_TPP_AppName) { lst_Create_AppName.Add(item); } // setting mesh appearance name string list
                lst_Create_ChunkMask.Clear();
                foreach (String item in lst_F_TPP_ChunkMask) { lst_Create_ChunkMask.Add(item); } // setting mesh chunk mask string list
                lst_Create_CastShadows.Clear();
                foreach (String item in lst_F_TPP_CastShadows) { lst_Create_CastShadows.Add(item); } // setting mesh cast shadows setting string list
                lst_Create_IsHair.Clear();
                // hairCount is the number of meshes whose is-hair value is exactly "1"; example:
                // values "0","1","1" give 2.
                foreach (String item in lst_F_TPP_IsHair) { lst_Create_IsHair.Add(item); if (item == "1") { hairCount++; } } // setting mesh is hair setting string list
                lst_Create_RigPath.Clear();
                foreach (String item in lst_F_TPP_RigPath) { lst_Create_RigPath.Add(item); } // setting mesh rig file paths string list
                lst_Create_AnimPath.Clear();
                foreach (String item in lst_F_TPP_AnimPath) { lst_Create_AnimPath.Add(item); } // setting mesh anim file paths string list

                // currentHair was just set to 1, so this test passes exactly when there are two or
                // more hair meshes.
                if (hairCount > 1 && currentHair < hairCount)
                {
                    currentHair = 1;

                    // One entity file is written per hair mesh; currentHair is a shared field, so
                    // EditItemENT can tell which hair mesh each pass is building.
                    for (; currentHair <= hairCount; currentHair++)
                    {
                        EditItemENT();

                        Directory.CreateDirectory(filePath + ent_Path);

                        // The first hair entity keeps the plain name and later ones get a
                        // two-digit number; example: hairCount 3 writes hat_f, hat_f_02 and
                        // hat_f_03.
                        if (currentHair == 1)
                        {
                            System.IO.File.WriteAllText(filePath + ent_Path + fileName + "_" + gender + ".ent.json", editFile);
                            cmdLine = wkit + " convert d \"" + filePath + ent_Path + fileName + "_" + gender + ".ent.json\"";
                        }
                        else
                        {
                            System.IO.File.WriteAllText(filePath + ent_Path + fileName + "_" + gender + "_" + currentHair.ToString("00") + ".ent.json", editFile);
                            cmdLine = wkit + " convert d \"" + filePath + ent_Path + fileName + "_" + gender + "_" + currentHair.ToString("00") + ".ent.json\"";
                        }

                        // With run-and-wait unchecked, the wait flag is passed as true only for
                        // the last command, when createEntCount is 1 and this is the last hair
                        // mesh; every earlier command gets false.
                        if (checkRunAndWait.IsChecked == false)
                        {
                            if (createEntCount == 1 && currentHair == hairCount) { RunCommandAndWait(true); }
                            else { RunCommandAndWait(false); }
                        }
                        else
                        {
                            RunCommandAndWait(true);
                        }

                    }
                }
                else
                {
                    // With zero or one hair mesh, a single entity file is written under the plain
                    // name.
                    EditItemENT();

                    Directory.CreateDirectory(filePath + ent_Path);

                    System.IO.File.WriteAllText(filePath + ent_Path + fileName + "_" + gender + ".ent.json", editFile);
                    cmdLine = wkit + " convert d \"" + filePath + ent_Path + fileName + "_" + gender + ".ent.json\"";

                    if (checkRunAndWait.IsChecked == false)
                    {
                        if (createEntCount == 1) { RunCommandAndWait(true); }
                        else { RunCommandAndWait(false); }
                    }
                    else
                    {
                        RunCommandAndWait(true);
                    }

                }
                // createEntCount goes down by one after each variant, so the block that sees it at
                // 1 passes the true wait flag.
                createEntCount--;

                isTPP = false;
            }
            // The first-person variant sets isFPP while EditItemENT runs and clears it after, and
            // copies only mesh path, appearance, chunk mask and shadow lists.
            if (create_FPP_F)
            {
                isFPP = true; meshCount = 0; entStartIndex = 0; entityNum = 1; meshNum = 1;

                lst_Create_MeshPath.Clear();
                foreach (String item in lst_F_FPP_MeshPath) { lst_Create_MeshPath.Add(item); meshCount++; } // setting mesh file path string list
                lst_Create_AppName.Clear();
                foreach (String item in lst_F_FPP_AppName) { lst_Create_AppName.Add(item); } // setting mesh appearance name string list
                lst_Create_ChunkMask.Clear();
                foreach (String item in lst_F_FPP_ChunkMask) { lst_Create_ChunkMask.Add(item); } // setting mesh chunk mask string list
                lst_Create_CastShadows.Clear();
                foreach (String item in lst_F_FPP_CastShadows) { lst_Create_CastShadows.Add(item); } // setting mesh cast shadows setting string list

                EditItemENT();

                // First-person files get the "_fpp" suffix, written to the ent_Path folder.
                System.IO.File.WriteAllText(filePath + ent_Path + fileName + "_" + gender + "_fpp.ent.json", editFile);
                cmdLine = wkit + " convert d \"" + filePath + ent_Path + fileName + "_" + gender + "_fpp.ent.json\"";

                if (checkRunAndWait.IsChecked == false)
                {
                    if (createEntCount == 1) { RunCommandAndWait(true); }
                    else { RunCommandAndWait(false); }
                }
                else
                {
                    RunCommandAndWait(true);
                }

                createEntCount--;

                isFPP = false;
            }
            // The partial variant sets neither isTPP nor isFPP and writes a "_partial" file.
            if (create_Partial_F)
            {
                meshCount = 0; entStartIndex = 0; entityNum = 1; meshNum = 1;

                lst_Create_MeshPath.Clear();
                foreach (String item in lst_F_Partial_MeshPath) { lst_Create_MeshPath.Add(item); meshCount++; } // setting mesh file path string list
                lst_Create_AppName.Clear();
                foreach (String item in lst_F_Partial_AppName) { lst_Create_AppName.Add(item); } // setting mesh appearance name string list
                lst_Create_ChunkMask.Clear();
                foreach (String item in lst_F_Partial_ChunkMask) { lst_Create_ChunkMask.Add(item); } // setting mesh chunk mask string list
                lst_Create_CastShadows.Clear();
                foreach (String item in lst_F_Partial_CastShadows) { lst_Create_CastShadows.Add(item); } // setting mesh cast shadows setting string list

                EditItemENT();

                System.IO.File.WriteAllText(filePath + ent_Path + fileName + "_" + gender + "_partial.ent.json", editFile);
                cmdLine = wkit + " convert d \"" + filePath + ent_Path + fileName + "_" + gender + "_partial.ent.json\"";

                if (checkRunAndWait.IsChecked == false)
                {
                    if (createEntCount == 1) { RunCommandAndWait(true); }
                    else { RunCommandAndWait(false); }
                }
                else
                {
                    RunCommandAndWait(true);
                }

                createEntCount--;
            }
            // The first-person partial variant sets isFPP and writes a "_fpp_partial" file.
            if (create_PartialFPP_F)
            {
                isFPP = true; meshCount = 0; entStartIndex = 0; entityNum = 1; meshNum = 1;

                lst_Create_MeshPath.Clear();
                foreach (String item in lst_F_PartialFPP_MeshPath) { lst_Create_MeshPath.Add(item); meshCount++; } // setting mesh file path string list
                lst_Create_AppName.Clear();
                foreach (String item in lst_F_PartialFPP_AppName) { lst_Create_AppName.Add(item); } // setting mesh appearance name string list
                lst_Create_ChunkMask.Clear();
                foreach (String item in lst_F_PartialFPP_ChunkMask) { lst_Create_ChunkMask.Add(item); } // setting mesh chunk mask string list
                lst_Create_CastShadows.Clear();
                foreach (String item in lst_F_PartialFPP_CastShadows) { lst_Create_CastShadows.Add(item); } // setting mesh cast shadows setting string list

                EditItemENT();

                System.IO.File.WriteAllText(filePath + ent_Path + fileName + "_" + gender + "_fpp_partial.ent.json", editFile);
                cmdLine = wkit + " convert d \"" + filePath + ent_Path + fileName + "_" + gender + "_fpp_partial.ent.json\"";

                if (checkRunAndWait.IsChecked == false)
                {
                    if (createEntCount == 1) { RunCommandAndWait(true); }
                    else { RunCommandAndWait(false); }
                }
                else
                {
                    RunCommandAndWait(true);
                }

                createEntCount--;

                isFPP = false;
            }
            // The male blocks repeat the female steps with the M lists and set gender to "m", so
            // the male partial and first-person files that follow use "m" in their names.
            if (create_TPP_M)
            {
                isTPP = true; meshCount = 0; hairCount = 0; currentHair = 1; entStartIndex = 0; entityNum = 1; meshNum = 1; gender = "m";

                lst_Create_MeshPath.Clear();
                foreach (String item in lst_M_TPP_MeshPath) { lst_Create_MeshPath.Add(item); meshCount++; } // setting mesh file path string list
                lst_Create_AppName.Clear();
                foreach (String item in lst_M_TPP_AppName) { lst_Create_AppName.Add(item); } // setting mesh appearance name string list
                lst_Create_ChunkMask.Clear();
                foreach (String item in lst_M_TPP_ChunkMask) { lst_Create_ChunkMask.Add(item); } // setting mesh chunk mask string list
                lst_Create_CastShadows.Clear();
                foreach (String item in lst_M_TPP_CastShadows) { lst_Create_CastShadows.Add(item); } // setting mesh cast shadows setting string list
                lst_Create_IsHair.Clear();
                foreach (String item in lst_M_TPP_IsHair) { lst_Create_IsHair.Add(item); if (item == "1") { hairCount++; } } // setting mesh is hair setting string list
                lst_Create_RigPath.Clear();
                foreach (String item in lst_M_TPP_RigPath) { lst_Create_RigPath.Add(item); } // setting mesh rig file paths string list
                lst_Create_AnimPath.Clear();
                foreach (String item in lst_M_TPP_AnimPath) { lst_Create_AnimPath.Add(item); } // setting mesh anim file paths string list

                // The same multi-hair rule applies: two or more "1" values in lst_M_TPP_IsHair
                // give one numbered entity per hair mesh.
                if (hairCount > 1 && currentHair < hairCount)
                {
                    currentHair = 1;

                    for (; currentHair <= hairCount; currentHair++)
                    {
                        EditItemENT();

                        Directory.CreateDirectory(filePath + ent_Path);

                        if (currentHair == 1)
                        {
                            System.IO.File.WriteAllText(filePath + ent_Path + fileName + "_" + gender + ".ent.json", editFile);
                            cmdLine = wkit + " convert d \"" + filePath + ent_Path + fileName + "_" + gender + ".ent.json\"";
                        }
                        else
                        {
                            System.IO.File.WriteAllText(filePath + ent_Path + fileName + "_" + gender + "_" + currentHair.ToString("00") + ".ent.json", editFile);
                            cmdLine = wkit + " convert d \"" + filePath + ent_Path + fileName + "_" + gender + "_" + currentHair.ToString("00") + ".ent.json\"";
                        }

                        if (checkRunAndWait.IsChecked == false)
                        {
                            if (createEntCount == 1 && currentHair == hairCount) { RunCommandAndWait(true); }
                            else { RunCommandAndWait(false); }
                        }
                        else
                        {
                            RunCommandAndWait(true);
                        }
                    }
                }
                else
                {
                    EditItemENT();

                    Directory.CreateDirectory(filePath + ent_Path);

                    System.IO.File.WriteAllText(filePath + ent_Path + fileName + "_" + gender + ".ent.json", editFile);
                    cmdLine = wkit + " convert d \"" + filePath + ent_Path + fileName + "_" + gender + ".ent.json\"";

                    if (checkRunAndWait.IsChecked == false)
                    {
                        if (createEntCount == 1) { RunCommandAndWait(true); }
                        else { RunCommandAndWait(false); }
                    }
                    else
                    {
                        RunCommandAndWait(true);
                    }
                }
                createEntCount--;

                isTPP = false;
            }
            // Male first-person entity, built the same way as the female one.
            if (create_FPP_M)
            {
                isFPP = true; meshCount = 0; entStartIndex = 0; entityNum = 1; meshNum = 1;

                lst_Create_MeshPath.Clear();
                foreach (String item in lst_M_FPP_MeshPath) { lst_Create_MeshPath.Add(item); meshCount++; } // setting mesh file path string list
                lst_Create_AppName.Clear();
                foreach (String item in lst_M_FPP_AppName) { lst_Create_AppName.Add(item); } // setting mesh appearance name string list
                lst_Create_ChunkMask.Clear();
                foreach (String item in lst_M_FPP_ChunkMask) { lst_Create_ChunkMask.Add(item); } // setting mesh chunk mask string list
                lst_Create_CastShadows.Clear();
                foreach (String item in lst_M_FPP_CastShadows) { lst_Create_CastShadows.Add(item); } // setting mesh cast shadows setting string list

                EditItemENT();

                System.IO.File.WriteAllText(filePath + ent_Path + fileName + "_" + gender + "_fpp.ent.json", editFile);
                cmdLine = wkit + " convert d \"" + filePath + ent_Path + fileName + "_" + gender + "_fpp.ent.json\"";

                if (checkRunAndWait.IsChecked == false)
                {
                    if (createEntCount == 1) { RunCommandAndWait(true); }
                    else { RunCommandAndWait(false); }
                }
                else
                {
                    RunCommandAndWait(true);
                }

                createEntCount--;

                isFPP = false;
            }
            // Male partial entity, using whichever gender the earlier blocks left set.
            if (create_Partial_M)
            {
                meshCount = 0; entStartIndex = 0; entityNum = 1; meshNum = 1;

                lst_Create_MeshPath.Clear();
                foreach (String item in lst_M_Partial_MeshPath) { lst_Create_MeshPath.Add(item); meshCount++; } // setting mesh file path string list
                lst_Create_AppName.Clear();
                foreach (String item in lst_M_Partial_AppName) { lst_Create_AppName.Add(item); } // setting mesh appearance name string list
                lst_Create_ChunkMask.Clear();
                foreach (String item in lst_M_Partial_ChunkMask) { lst_Create_ChunkMask.Add(item); } // setting mesh chunk mask string list
                lst_Create_CastShadows.Clear();
                foreach (String item in lst_M_Partial_CastShadows) { lst_Create_CastShadows.Add(item); } // setting mesh cast shadows setting string list

                EditItemENT();

                System.IO.File.WriteAllText(filePath + ent_Path + fileName + "_" + gender + "_partial.ent.json", editFile);
                cmdLine = wkit + " convert d \"" + filePath + ent_Path + fileName + "_" + gender + "_partial.ent.json\"";

                if (checkRunAndWait.IsChecked == false)
                {
                    if (createEntCount == 1) { RunCommandAndWait(true); }
                    else { RunCommandAndWait(false); }
                }
                else
                {
                    RunCommandAndWait(true);
                }

                createEntCount--;
            }
            // Male first-person partial entity; isFPP is cleared afterwards so later calls start
            // with it off.
            if (create_PartialFPP_M)
            {
                isFPP = true; meshCount = 0; entStartIndex = 0; entityNum = 1; meshNum = 1;

                lst_Create_MeshPath.Clear();
                foreach (String item in lst_M_PartialFPP_MeshPath) { lst_Create_MeshPath.Add(item); meshCount++; } // setting mesh file path string list
                lst_Create_AppName.Clear();
                foreach (String item in lst_M_PartialFPP_AppName) { lst_Create_AppName.Add(item); } // setting mesh appearance name string list
                lst_Create_ChunkMask.Clear();
                foreach (String item in lst_M_PartialFPP_ChunkMask) { lst_Create_ChunkMask.Add(item); } // setting mesh chunk mask string list
                lst_Create_CastShadows.Clear();
                foreach (String item in lst_M_PartialFPP_CastShadows) { lst_Create_CastShadows.Add(item); } // setting mesh cast shadows setting string list

                EditItemENT();

                System.IO.File.WriteAllText(filePath + ent_Path + fileName + "_" + gender + "_fpp_partial.ent.json", editFile);
                cmdLine = wkit + " convert d \"" + filePath + ent_Path + fileName + "_" + gender + "_fpp_partial.ent.json\"";

                if (checkRunAndWait.IsChecked == false)
                {
                    if (createEntCount == 1) { RunCommandAndWait(true); }
                    else { RunCommandAndWait(false); }
                }
                else
                {
                    RunCommandAndWait(true);
                }

                createEntCount--;

                isFPP = false;
            }
        }
    }
}
