/*
 * Drives the main window's project loading, tool and game path selection, settings panel, and the
 * language and icon selectors. Loading a project saves its location to Settings.Default, reloads
 * the data, locks the folder-layout fields and enables buttons based on which output files exist
 * beside the project. Closing the settings panel makes each folder field start and end with a
 * backslash and writes every option back to Settings.Default in one Save. The language and icon
 * selectors keep pairs of combo boxes on the same index, and text-box edits are written into the
 * selected ComboBoxItem, so those items hold one stored value per language or icon variant. The
 * Highlight and Restore handlers swap a placeholder word with empty text.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Json;
using System.Threading;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Microsoft.Win32;
using Path = System.IO.Path;
using Timer = System.Timers.Timer;

namespace EasyItemAdditions
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Opens the file dialog at the last project folder, or at Projects under the current
        /// working directory. On confirm it stores the file and folder, reloads the data and sets
        /// which controls are enabled; on cancel nothing changes.
        /// </summary>
        private void BtnLoadProject_Click(object sender, RoutedEventArgs e)
        {
            var projectPathBrowse = new OpenFileDialog();

            string projectFolder;

            // The saved folder is reused only while it still exists. The fallback depends on the
            // process's working directory, not on the executable's location.
            if (Settings.Default.ProjectPath != null && Directory.Exists(Settings.Default.ProjectPath))
            {
                projectFolder = Settings.Default.ProjectPath;
            }
            else
            {
                projectFolder = Path.Combine(Directory.GetCurrentDirectory(), "Projects");
            }

            // GetFullPath makes the fallback absolute before it is given to the dialog.
            projectPathBrowse.InitialDirectory = Path.GetFullPath(projectFolder);
            projectPathBrowse.Filter = "Easy Item Additions (*.eia)|*.eia";

            if (projectPathBrowse.ShowDialog() == true)
            {
                projectFile = projectPathBrowse.FileName;
                // The folder is everything before the last backslash. For example,
                // C:\Mods\Hat\hat.eia gives C:\Mods\Hat with no trailing backslash, so later paths
                // add "\\" themselves.
                int pos = projectFile.LastIndexOf(@"\");
                projectPath = projectFile.Substring(0, pos);

                txtProjectPath.Text = projectPath;
                // Both values are persisted so the next open dialog starts in this folder.
                Settings.Default.ProjectPath = projectPath;
                Settings.Default.ProjectFile = projectFile;
                Settings.Default.Save();

                // Data is loaded first and the entry fields are cleared after it.
                LoadData();

                ClearFields();

                // Once a project is loaded, its identity and folder-layout fields are locked. The
                // settings handlers only write or restore the folder-layout values while
                // newProject is true, and it is set false at the end of this method.
                txtAuthorID.IsEnabled = false;
                txtProjectID.IsEnabled = false;
                txtProjectPath.IsEnabled = false;
                btnProjectFolder.IsEnabled = false;

                txtGroupENT.IsEnabled = false;
                txtGroupAPP.IsEnabled = false;
                txtItemENT.IsEnabled = false;
                txtIcons.IsEnabled = false;
                txtItemsCSV.IsEnabled = false;
                txtLoc.IsEnabled = false;

                // filePath is the project folder plus fileNameProject with no extension. The .yaml
                // and .archive checks below build on the same base name.
                filePath = projectPath + "\\" + fileNameProject;

                // The user's CLI path is used only if it is non-blank, ends with WolvenKit.CLI.exe
                // and exists. It is wrapped in quotes so a path with spaces stays one token on a
                // command line; otherwise the bare name cp77tools is used.
                if (!String.IsNullOrWhiteSpace(txtWkitPath.Text) && txtWkitPath.Text.EndsWith("WolvenKit.CLI.exe") && File.Exists(txtWkitPath.Text))
                {
                    wkit = "\"" + txtWkitPath.Text + "\"";
                }
                else
                {
                    wkit = "cp77tools";
                }

                // Finalize is enabled only when the list holds at least one item.
                if (listItems.Items.Count > 0)
                {
                    btnFinalize.IsEnabled = true;
                }
                else
                {
                    btnFinalize.IsEnabled = false;
                }

                // Pack is enabled only if the .yaml beside the project exists, so button state
                // follows what earlier steps left on disk.
                if (File.Exists(projectPath + "\\" + fileNameProject + ".yaml"))
                {
                    btnPack.IsEnabled = true;
                }
                else
                {
                    btnPack.IsEnabled = false;
                }

                // Install and Share both depend on the packed .archive existing.
                if (File.Exists(projectPath + "\\" + fileNameProject + ".archive")) { btnInstall.IsEnabled = true; btnShare.IsEnabled = true;  }
                else 
                { 
                    btnInstall.IsEnabled = false;
                    btnShare.IsEnabled = false;
                }

                    // Save is always enabled once a project is loaded.
                    btnSave.IsEnabled = true;

                // Marks the project as existing, which makes the settings panel leave the
                // folder-layout settings alone.
                newProject = false;
            }
        }

        /// <summary>
        /// Only shows the panel; BtnSettingsClose_Click validates, saves and hides it.
        /// </summary>
        private void BtnSettings_Click(object sender, RoutedEventArgs e)
        {
            settingsPanel.Visibility = Visibility.Visible;
        }

        private void BtnBrowseWkit_Click(object sender, RoutedEventArgs e)
        {
            // The filter matches only the exact file name WolvenKit.CLI.exe.
            var wkitBrowse = new OpenFileDialog();

            wkitBrowse.InitialDirectory = @"C:\";
            wkitBrowse.Filter = "WolvenKit.CLI.exe|WolvenKit.CLI.exe";

            if (wkitBrowse.ShowDialog() == true)
            {
                // wkit gets the quoted form for command use, while the text box and settings keep
                // the raw path. BtnLoadProject_Click re-adds the quotes from the text box.
                wkit = "\"" + wkitBrowse.FileName + "\"";
                txtWkitPath.Text = wkitBrowse.FileName;

                Settings.Default.WkitLocation = wkitBrowse.FileName;
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Derives the game root from the chosen executable by dropping three trailing path
        /// segments. This assumes the exe sits two folders below the root.
        /// </summary>
        private void BtnBrowseGame_Click(object sender, RoutedEventArgs e)
        {
            var gameBrowse = new OpenFileDialog();

            gameBrowse.InitialDirectory = @"C:\";
            gameBrowse.Filter = "Cyberpunk2077.exe|Cyberpunk2077.exe";

            if (gameBrowse.ShowDialog() == true)
            {
                // Worked example: C:\Games\Cyberpunk 2077\bin\x64\Cyberpunk2077.exe loses the file
                // name, then x64, then bin. That leaves C:\Games\Cyberpunk 2077\.
                gamePath = gameBrowse.FileName;
                int pos = gamePath.LastIndexOf(@"\");
                gamePath = gamePath.Substring(0, pos);
                pos = gamePath.LastIndexOf(@"\");
                gamePath = gamePath.Substring(0, pos);
                pos = gamePath.LastIndexOf(@"\");
                // The pos + 1 keeps the trailing backslash, the same form that
                // BtnSettingsClose_Click enforces for the game path.
                gamePath = gamePath.Substring(0, pos + 1);
                txtGamePath.Text = gamePath;

                Settings.Default.GameLocation = gamePath;
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Resets the panel's fields to defaults without saving; the values only persist when the
        /// panel is closed. The folder-layout fields are reset only for a new project, matching the
        /// locking done on project load.
        /// </summary>
        private void BtnRestoreSettings_Click(object sender, RoutedEventArgs e)
        {
            if (newProject)
            {
                // The [author] text is left as a literal here; nothing in this method replaces it.
                txtGroupENT.Text = @"\base\[author]\g_ent\";
                txtGroupAPP.Text = @"\base\[author]\g_ent\g_app\";
                txtItemENT.Text = @"\base\[author]\g_ent\g_app\ent\";
                txtIcons.Text = @"\base\[author]\icons\";
                txtItemsCSV.Text = @"\base\[author]\items\";
                txtLoc.Text = @"\base\[author]\localization\";
            }

            // Meshes and every option checkbox reset regardless of newProject.
            txtMeshes.Text = @"\base\[author]\meshes\";
            checkAutosave.IsChecked = true;
            checkConfirmCreation.IsChecked = true;
            checkConfirmInstall.IsChecked = true;
            checkConfirmEdit.IsChecked = false;
            checkConfirmDelete.IsChecked = true;
            checkPackingFolder.IsChecked = true;
            checkRemoveSerialized.IsChecked = true;
            checkRedmod.IsChecked = false;
            checkRunAndWait.IsChecked = false;
            checkRunFromBatch.IsChecked = false;
        }

        /// <summary>
        /// Saves the panel and hides it. Each folder field first gets a leading and trailing
        /// backslash added if missing. For example, base\x\icons becomes \base\x\icons\, and an
        /// empty field becomes a single \.
        /// </summary>
        private void BtnSettingsClose_Click(object sender, RoutedEventArgs e)
        {
            if (!txtLoc.Text.StartsWith(@"\"))
            {
                txtLoc.Text = @"\" + txtLoc.Text;
            }

            if (!txtLoc.Text.EndsWith(@"\"))
            {
                txtLoc.Text += @"\";
            }

            if (!txtGroupENT.Text.StartsWith(@"\"))
            {
                txtGroupENT.Text = @"\" + txtGroupENT.Text;
            }

            if (!txtGroupENT.Text.EndsWith(@"\"))
            {
                txtGroupENT.Text += @"\";
            }

            if (!txtGroupAPP.Text.StartsWith(@"\"))
            {
                txtGroupAPP.Text = @"\" + txtGroupAPP.Text;
            }

            if (!txtGroupAPP.Text.EndsWith(@"\"))
            {
                txtGroupAPP.Text += @"\";
            }

            if (!txtItemENT.Text.StartsWith(@"\"))
            {
                txtItemENT.Text = @"\" + txtItemENT.Text;
            }

            if (!txtItemENT.Text.EndsWith(@"\"))
            {
                txtItemENT.Text += @"\";
            }

            if (!txtIcons.Text.StartsWith(@"\"))
            {
                txtIcons.Text = @"\" + txtIcons.Text;
            }

            if (!txtIcons.Text.EndsWith(@"\"))
            {
                txtIcons.Text += @"\";
            }

            if (!txtItemsCSV.Text.StartsWith(@"\"))
            {
                txtItemsCSV.Text = @"\" + txtItemsCSV.Text;
            }

            if (!txtItemsCSV.Text.EndsWith(@"\"))
            {
                txtItemsCSV.Text += @"\";
            }

            if (!txtMeshes.Text.StartsWith(@"\"))
            {
                txtMeshes.Text = @"\" + txtMeshes.Text;
            }

            if (!txtMeshes.Text.EndsWith(@"\"))
            {
                txtMeshes.Text += @"\";
            }

            // The CLI path is saved as typed. Whether it is actually used is decided at project
            // load by the WolvenKit.CLI.exe and File.Exists check.
            Settings.Default.WkitLocation = txtWkitPath.Text;

            // All trailing backslashes are trimmed and exactly one is added back, unless the text
            // is blank. For example, D:\Game\\ becomes D:\Game\, and an empty path stays empty.
            txtGamePath.Text = txtGamePath.Text.TrimEnd('\\');
            if (!string.IsNullOrWhiteSpace(txtGamePath.Text)) txtGamePath.Text += "\\";

            Settings.Default.GameLocation = txtGamePath.Text;

            // The folder layout is saved only for a new project; for a loaded project these fields
            // are locked and their settings stay as they were.
            if (newProject == true)
            {
                Settings.Default.Loc_EN = txtLoc.Text;
                Settings.Default.Group_ENT = txtGroupENT.Text;
                Settings.Default.Group_APP = txtGroupAPP.Text;
                Settings.Default.Item_ENT = txtItemENT.Text;
                Settings.Default.Icons = txtIcons.Text;
                Settings.Default.CSV_Items = txtItemsCSV.Text;
            }

            // Meshes is saved whether or not the project is new.
            Settings.Default.Meshes = txtMeshes.Text;

            // IsChecked is a nullable bool, so an unchecked or indeterminate box both save false.
            // The same holds for each option below.
            if (checkAutosave.IsChecked == true)
            {
                Settings.Default.Autosave = true;
            }
            else
            {
                Settings.Default.Autosave = false;
            }

            if (checkConfirmCreation.IsChecked == true)
            {
                Settings.Default.ConfirmCreate = true;
            }
            else
            {
                Settings.Default.ConfirmCreate = false;
            }

            if (checkConfirmInstall.IsChecked == true)
            {
                Settings.Default.ConfirmInstall = true;
            }
            else
            {
                Settings.Default.ConfirmInstall = false;
            }

            if (checkConfirmEdit.IsChecked == true)
            {
                Settings.Default.ConfirmEdit = true;
            }
            else
            {
                Settings.Default.ConfirmEdit = false;
            }

            if (checkConfirmDelete.IsChecked == true)
            {
                Settings.Default.ConfirmDelete = true;
            }
            else
            {
                Settings.Default.ConfirmDelete = false;
            }

            if (checkPackingFolder.IsChecked == true)
            {
                Settings.Default.PackingFolder = true;
            }
            else
            {
                Settings.Default.PackingFolder = false;
            }

            if (checkRemoveSerialized.IsChecked == true)
            {
                Settings.Default.RemoveSerialized = true;
            }
            else
            {
                Settings.Default.RemoveSerialized = false;
            }

            if (checkRedmod.IsChecked == true)
            {
                Settings.Default.RedMOD = true;
            }
            else
            {
                Settings.Default.RedMOD = false;
            }

            if (checkRunAndWait.IsChecked == true)
            {
                Settings.Default.RunAndWait = true;
            }
            else
            {
                Settings.Default.RunAndWait = false;
            }

            if (checkRunFromBatch.IsChecked == true)
            {
                Settings.Default.RunFromBatch = true;
            }
            else
            {
                Settings.Default.RunFromBatch = false;
            }

            // One Save call persists every value assigned above.
            Settings.Default.Save();

            settingsPanel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Toggles the help panel between visible and collapsed on each click.
        /// </summary>
        private void BtnHelp_Click(object sender, RoutedEventArgs e)
        {
            if (helpPanel.Visibility == Visibility.Visible)
            {
                helpPanel.Visibility = Visibility.Collapsed;
            }
            else
            {
                helpPanel.Visibility = Visibility.Visible;
            }
        }

        private void BtnMinimize_Click(object sender, RoutedEventArgs e)
        {
            // Only minimizes the window; nothing is saved here.
            WindowState = WindowState.Minimized;
        }

        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        //UI
        private void UpdateComboBoxItem(object sender, TextChangedEventArgs e)
        {
            // Writes the changed text box's text into the combo item for the current language or
            // icon variant. This needs an item selected, since a null SelectedItem or an index of
            // -1 would throw. The description uses boxItemName's index and the slot uses
            // boxIconPath's index, which works because the selection handlers keep each pair on
            // the same index.
            if (sender == txtItemName)
            {
                ((ComboBoxItem)boxItemName.SelectedItem).Content = txtItemName.Text;
            }

            if(sender == txtItemDesc)
            {
                ((ComboBoxItem)boxItemDesc.Items[boxItemName.SelectedIndex]).Content = txtItemDesc.Text;
            }

            if (sender == txtIconPath)
            {
                ((ComboBoxItem)boxIconPath.SelectedItem).Content = txtIconPath.Text;
            }

            if (sender == txtIconSlot)
            {
                ((ComboBoxItem)boxIconSlot.Items[boxIconPath.SelectedIndex]).Content = txtIconSlot.Text;
            }

            // The stored female mesh entry always comes from the Hair box. Typing in the main box
            // copies into the Hair box. Typing in the Hair box copies back to the main box only
            // while entry 0 is selected, so other entries never overwrite it.
            if (sender == txtMeshLoc_F_TPP || sender == txtMeshLoc_F_TPP_Hair)
            {
                ((ComboBoxItem)boxMeshLoc_F_TPP.SelectedItem).Content = txtMeshLoc_F_TPP_Hair.Text;

                if (sender == txtMeshLoc_F_TPP_Hair && boxMeshLoc_F_TPP.SelectedIndex == 0)
                {
                    txtMeshLoc_F_TPP.Text = txtMeshLoc_F_TPP_Hair.Text;
                }

                if (sender == txtMeshLoc_F_TPP)
                {
                    txtMeshLoc_F_TPP_Hair.Text = txtMeshLoc_F_TPP.Text;
                }
            }

            // Same rule as the female pair above, applied to the male mesh boxes.
            if (sender == txtMeshLoc_M_TPP || sender == txtMeshLoc_M_TPP_Hair)
            {
                ((ComboBoxItem)boxMeshLoc_M_TPP.SelectedItem).Content = txtMeshLoc_M_TPP_Hair.Text;

                if (sender == txtMeshLoc_M_TPP_Hair && boxMeshLoc_M_TPP.SelectedIndex == 0)
                {
                    txtMeshLoc_M_TPP.Text = txtMeshLoc_M_TPP_Hair.Text;
                }

                if (sender == txtMeshLoc_M_TPP)
                {
                    txtMeshLoc_M_TPP_Hair.Text = txtMeshLoc_M_TPP.Text;
                }
            }
        }

        /// <summary>
        /// Moves both storage combo boxes to the chosen language index and relabels the name and
        /// description fields. Indices 0 to 17 follow a fixed language order shared with
        /// HighlightItemName and RestoreItemName. An index outside that range leaves the labels
        /// unchanged. Only the description text is reloaded here.
        /// </summary>
        private void UpdateItemNameLabel(object sender, SelectionChangedEventArgs e)
        {
            int selected = boxLocSelection.SelectedIndex;
            boxItemName.SelectedIndex = selected;
            boxItemDesc.SelectedIndex = selected;

            if (selected == 0)
            {
                itemNameLabel.Content = "Item Name";
                itemDescLabel.Content = "Item Description";
            }
            else if (selected == 1)
            {
                itemNameLabel.Content = "Item Name - Polish";
                itemDescLabel.Content = "Item Description - Polish";
            }
            else if (selected == 2)
            {
                itemNameLabel.Content = "Item Name - German";
                itemDescLabel.Content = "Item Description - German";
            }
            else if (selected == 3)
            {
                itemNameLabel.Content = "Item Name - French";
                itemDescLabel.Content = "Item Description - French";
            }
            else if (selected == 4)
            {
                itemNameLabel.Content = "Item Name - Spanish";
                itemDescLabel.Content = "Item Description - Spanish";
            }
            else if (selected == 5)
            {
                itemNameLabel.Content = "Item Name - Italian";
                itemDescLabel.Content = "Item Description - Italian";
            }
            else if (selected == 6)
            {
                itemNameLabel.Content = "Item Name - Czech";
                itemDescLabel.Content = "Item Description - Czech";
            }
            else if (selected == 7)
            {
                itemNameLabel.Content = "Item Name - Hungarian";
                itemDescLabel.Content = "Item Description - Hungarian";
            }
            else if (selected == 8)
            {
                itemNameLabel.Content = "Item Name - Latin Am. Spanish";
                itemDescLabel.Content = "Item Description - Latin American Spanish";
            }
            else if (selected == 9)
            {
                itemNameLabel.Content = "Item Name - Brazilian Portuguese";
                itemDescLabel.Content = "Item Description - Brazilian Portuguese";
            }
            else if (selected == 10)
            {
                itemNameLabel.Content = "Item Name - Korean";
                itemDescLabel.Content = "Item Description - Korean";
            }
            else if (selected == 11)
            {
                itemNameLabel.Content = "Item Name - Japanese";
                itemDescLabel.Content = "Item Description - Japanese";
            }
            else if (selected == 12)
            {
                itemNameLabel.Content = "Item Name - Thai";
                itemDescLabel.Content = "Item Description - Thai";
            }
            else if (selected == 13)
            {
                itemNameLabel.Content = "Item Name - Simplified Chinese";
                itemDescLabel.Content = "Item Description - Simplified Chinese";
            }
            else if (selected == 14)
            {
                itemNameLabel.Content = "Item Name - Traditional Chinese";
                itemDescLabel.Content = "Item Description - Traditional Chinese";
            }
            else if (selected == 15)
            {
                itemNameLabel.Content = "Item Name - Turkish";
                itemDescLabel.Content = "Item Description - Turkish";
            }
            else if (selected == 16)
            {
                itemNameLabel.Content = "Item Name - Arabic";
                itemDescLabel.Content = "Item Description - Arabic";
            }
            else if (selected == 17)
            {
                itemNameLabel.Content = "Item Name - Russian";
                itemDescLabel.Content = "Item Description - Russian";
            }


            // Runs after both indices are set, so a TextChanged write-back through
            // UpdateComboBoxItem lands on the newly selected entry. An index of -1 would throw
            // here.
            txtItemDesc.Text = ((ComboBoxItem)boxItemDesc.Items[selected]).Content.ToString();
        }

        /// <summary>
        /// For entries 1 to 17, clears the name box when it still shows that language's placeholder
        /// word. Entry 0 is never cleared. A real name equal to the placeholder word is cleared the
        /// same way.
        /// </summary>
        private void HighlightItemName(object sender, RoutedEventArgs e)
        {
            if (boxItemName.SelectedIndex == 1 && txtItemName.Text == "Polish")
            {
                txtItemName.Text = "";
            }
            else if (boxItemName.SelectedIndex == 2 && txtItemName.Text == "German")
            {
                txtItemName.Text = "";
            }
            else if (boxItemName.SelectedIndex == 3 && txtItemName.Text == "French")
            {
                txtItemName.Text = "";
            }
            else if (boxItemName.SelectedIndex == 4 && txtItemName.Text == "Spanish")
            {
                txtItemName.Text = "";
            }
            else if (boxItemName.SelectedIndex == 5 && txtItemName.Text == "Italian")
            {
                txtItemName.Text = "";
            }
            else if (boxItemName.SelectedIndex == 6 && txtItemName.Text == "Czech")
            {
                txtItemName.Text = "";
            }
            else if (boxItemName.SelectedIndex == 7 && txtItemName.Text == "Hungarian")
            {
                txtItemName.Text = "";
            }
            else if (boxItemName.SelectedIndex == 8 && txtItemName.Text == "Latin American Spanish")
            {
                txtItemName.Text = "";
            }
            else if (boxItemName.SelectedIndex == 9 && txtItemName.Text == "Brazilian Portuguese")
            {
                txtItemName.Text = "";
            }
            else if (boxItemName.SelectedIndex == 10 && txtItemName.Text == "Korean")
            {
                txtItemName.Text = "";
            }
            else if (boxItemName.SelectedIndex == 11 && txtItemName.Text == "Japanese")
            {
                txtItemName.Text = "";
            }
            else if (boxItemName.SelectedIndex == 12 && txtItemName.Text == "Thai")
            {
                txtItemName.Text = "";
            }
            else if (boxItemName.SelectedIndex == 13 && txtItemName.Text == "Simplified Chinese")
            {
                txtItemName.Text = "";
            }
            else if (boxItemName.SelectedIndex == 14 && txtItemName.Text == "Traditional Chinese")
            {
                txtItemName.Text = "";
            }
            else if (boxItemName.SelectedIndex == 15 && txtItemName.Text == "Turkish")
            {
                txtItemName.Text = "";
            }
            else if (boxItemName.SelectedIndex == 16 && txtItemName.Text == "Arabic")
            {
                txtItemName.Text = "";
            }
            else if (boxItemName.SelectedIndex == 17 && txtItemName.Text == "Russian")
            {
                txtItemName.Text = "";
            }
        }

        /// <summary>
        /// Counterpart to HighlightItemName. An empty name box for entries 1 to 17 gets that
        /// language's word back, while entry 0 may stay empty. Entry 8's word must stay identical
        /// to the one HighlightItemName compares against, or the clear and restore stop pairing up.
        /// </summary>
        private void RestoreItemName(object sender, RoutedEventArgs e)
        {
            if (boxItemName.SelectedIndex == 1 && txtItemName.Text == "")
            {
                txtItemName.Text = "Polish";
            }
            else if (boxItemName.SelectedIndex == 2 && txtItemName.Text == "")
            {
                txtItemName.Text = "German";
            }
            else if (boxItemName.SelectedIndex == 3 && txtItemName.Text == "")
            {
                txtItemName.Text = "French";
            }
            else if (boxItemName.SelectedIndex == 4 && txtItemName.Text == "")
            {
                txtItemName.Text = "Spanish";
            }
            else if (boxItemName.SelectedIndex == 5 && txtItemName.Text == "")
            {
                txtItemName.Text = "Italian";
            }
            else if (boxItemName.SelectedIndex == 6 && txtItemName.Text == "")
            {
                txtItemName.Text = "Czech";
            }
            else if (boxItemName.SelectedIndex == 7 && txtItemName.Text == "")
            {
                txtItemName.Text = "Hungarian";
            }
            else if (boxItemName.SelectedIndex == 8 && txtItemName.Text == "")
            {
                txtItemName.Text = "Latin American Spanish";
            }
            else if (boxItemName.SelectedIndex == 9 && txtItemName.Text == "")
            {
                txtItemName.Text = "Brazilian Portuguese";
            }
            else if (boxItemName.SelectedIndex == 10 && txtItemName.Text == "")
            {
                txtItemName.Text = "Korean";
            }
            else if (boxItemName.SelectedIndex == 11 && txtItemName.Text == "")
            {
                txtItemName.Text = "Japanese";
            }
            else if (boxItemName.SelectedIndex == 12 && txtItemName.Text == "")
            {
                txtItemName.Text = "Thai";
            }
            else if (boxItemName.SelectedIndex == 13 && txtItemName.Text == "")
            {
                txtItemName.Text = "Simplified Chinese";
            }
            else if (boxItemName.SelectedIndex == 14 && txtItemName.Text == "")
            {
                txtItemName.Text = "Traditional Chinese";
            }
            else if (boxItemName.SelectedIndex == 15 && txtItemName.Text == "")
            {
                txtItemName.Text = "Turkish";
            }
            else if (boxItemName.SelectedIndex == 16 && txtItemName.Text == "")
            {
                txtItemName.Text = "Arabic";
            }
            else if (boxItemName.SelectedIndex == 17 && txtItemName.Text == "")
            {
                txtItemName.Text = "Russian";
            }
        }

        /// <summary>
        /// There are two icon variants: 0 is the default and 1 is male. Any other index leaves the
        /// labels as they were. As with the languages, both storage boxes move to the index before
        /// the slot text is reloaded, so a write-back hits the new entry.
        /// </summary>
        private void UpdateIconLabels(object sender, SelectionChangedEventArgs e)
        {
            int selected = boxIconSelection.SelectedIndex;
            boxIconPath.SelectedIndex = selected;
            boxIconSlot.SelectedIndex = selected;

            if (selected == 0)
            {
                iconPathLabel.Content = "Icon Location";
                iconSlotLabel.Content = "Icon Texture Slot";
            }
            else if (selected == 1)
            {
                iconPathLabel.Content = "Icon Location - Male";
                iconSlotLabel.Content = "Icon Texture Slot - Male";
            }

            // Only the slot text is reloaded from storage here; the path box is not changed by
            // this handler.
            txtIconSlot.Text = ((ComboBoxItem)boxIconSlot.Items[selected]).Content.ToString();
        }

        /// <summary>
        /// Clears the male icon path only when it still holds the exact optional-icon hint. The
        /// text must match the string in RestoreIconPath for the two handlers to pair up.
        /// </summary>
        private void HighlightIconPath(object sender, RoutedEventArgs e)
        {
            if (boxIconPath.SelectedIndex == 1 && txtIconPath.Text == "Add a second (male) icon. This is optional.")
            {
                txtIconPath.Text = "";
            }
        }

        /// <summary>
        /// Puts the hint back when the male entry's path is left empty. The default entry is never
        /// given the hint.
        /// </summary>
        private void RestoreIconPath(object sender, RoutedEventArgs e)
        {
            if (boxIconPath.SelectedIndex == 1 && txtIconPath.Text == "")
            {
                txtIconPath.Text = "Add a second (male) icon. This is optional.";
            }
        }
    }
}
