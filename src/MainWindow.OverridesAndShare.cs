/*
 * Manages the female (F) and male (M) entity override lists and the third-person mesh path fields,
 * and builds the shareable release of a project. Each override is held in four parallel string
 * lists per body type that stay index-aligned with the rows of the matching ListBox.
 * BtnEditOverride_Click copies a selected row into the input fields and, from the edit button,
 * enters edit mode. BtnAddOverride_Click then adds, overwrites or cancels, clears the fields and
 * leaves edit mode. BtnShare_Click copies the project outputs into two folder layouts, zips each
 * one and writes a console commands file.
 */
using System.IO;
using System.IO.Compression;
using System.Numerics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Win32;

namespace EasyItemAdditions
{
    public partial class MainWindow : Window
    {

        /// <summary>
        /// Female override data as four parallel lists: entity path, component name, appearance
        /// name and chunk mask. Index n in each list describes the same override, which is also row
        /// n of lstOverrides_F, so every add, edit and remove must touch all four at the same
        /// index.
        /// </summary>
        List<string?> lst_F_Overrides_EntPath = new List<string?>();
        List<string?> lst_F_Overrides_ComponentName = new List<string?>();
        List<string?> lst_F_Overrides_AppName = new List<string?>();
        List<string?> lst_F_Overrides_ChunkMask = new List<string?>();

        /// <summary>
        /// Male counterparts of the lists above, kept aligned with the rows of lstOverrides_M.
        /// </summary>
        List<string?> lst_M_Overrides_EntPath = new List<string?>();
        List<string?> lst_M_Overrides_ComponentName = new List<string?>();
        List<string?> lst_M_Overrides_AppName = new List<string?>();
        List<string?> lst_M_Overrides_ChunkMask = new List<string?>();

        /// <summary>
        /// Project folder and base file name that BtnShare_Click joins to build every source and
        /// destination path.
        /// </summary>
        string? projectPath;
        string fileNameProject;
        /// <summary>
        /// Folder of the last .ent file picked in BtnLoadEnt_Click, reused as the next dialog's
        /// start folder; it holds no folder until a file has been picked.
        /// </summary>
        string previousEntPath;

        /// <summary>
        /// True while an override row is being edited; BtnAddOverride_Click reads it to choose
        /// between overwriting row lstIndex and appending a new row.
        /// </summary>
        bool editModeEnt = false;

        /// <summary>
        /// Runs for both the female and male third-person selection boxes, telling them apart by
        /// sender.
        /// </summary>
        private void UpdateMeshLabels(object sender, SelectionChangedEventArgs e)
        {
            //Changes the label above the dropdown list to keep up with the selected option in the dropdown list.
            if (sender == boxMeshSelection_F_TPP)
            {
                // Mirrors the selection into boxMeshLoc_F_TPP so both boxes show the same kind; 0,
                // 1 and 2 pick the mesh, rig and animgraph labels, and any other index such as -1
                // leaves the label as it was.
                int Index = boxMeshSelection_F_TPP.SelectedIndex;
                boxMeshLoc_F_TPP.SelectedIndex = Index;
                if (Index == 0)
                {
                    meshPathLabel_F_TPP.Content = "Mesh Relative Path";
                }
                if (Index == 1)
                {
                    meshPathLabel_F_TPP.Content = "Rig Relative Path";
                }
                if (Index == 2)
                {
                    meshPathLabel_F_TPP.Content = "Animgraph Relative Path";
                }
            }
            if (sender == boxMeshSelection_M_TPP)
            {
                // Same mapping as the female branch, applied to the male controls.
                int Index = boxMeshSelection_M_TPP.SelectedIndex;
                boxMeshLoc_M_TPP.SelectedIndex = Index;
                if (Index == 0)
                {
                    meshPathLabel_M_TPP.Content = "Mesh Relative Path";
                }
                if (Index == 1)
                {
                    meshPathLabel_M_TPP.Content = "Rig Relative Path";
                }
                if (Index == 2)
                {
                    meshPathLabel_M_TPP.Content = "Animgraph Relative Path";
                }
            }
        }

        /// <summary>
        /// Pairs with RestoreMeshPath to make ".rig" or ".animgraph" act as placeholder text in the
        /// hair path box. This handler empties the box only while it still holds exactly the
        /// placeholder for the selected kind, so text the user typed is left alone. Index 0 (mesh)
        /// has no placeholder.
        /// </summary>
        private void HighlightMeshPath(object sender, RoutedEventArgs e)
        {
            if (sender == txtMeshLoc_F_TPP_Hair)
            {
                if (boxMeshLoc_F_TPP.SelectedIndex == 1 && txtMeshLoc_F_TPP_Hair.Text == ".rig")
                {
                    txtMeshLoc_F_TPP_Hair.Text = "";
                }
                else if (boxMeshLoc_F_TPP.SelectedIndex == 2 && txtMeshLoc_F_TPP_Hair.Text == ".animgraph")
                {
                    txtMeshLoc_F_TPP_Hair.Text = "";
                }
            }
            if (sender == txtMeshLoc_M_TPP_Hair)
            {
                if (boxMeshLoc_M_TPP.SelectedIndex == 1 && txtMeshLoc_M_TPP_Hair.Text == ".rig")
                {
                    txtMeshLoc_M_TPP_Hair.Text = "";
                }
                else if (boxMeshLoc_M_TPP.SelectedIndex == 2 && txtMeshLoc_M_TPP_Hair.Text == ".animgraph")
                {
                    txtMeshLoc_M_TPP_Hair.Text = "";
                }
            }
        }

        /// <summary>
        /// Reverse of HighlightMeshPath: if the box was left empty, the placeholder matching the
        /// selected kind is put back. For example, with index 2 selected and empty text, the box
        /// becomes ".animgraph"; with index 0 nothing is written.
        /// </summary>
        private void RestoreMeshPath(object sender, RoutedEventArgs e)
        {
            if (sender == txtMeshLoc_F_TPP_Hair)
            {
                if (boxMeshLoc_F_TPP.SelectedIndex == 1 && txtMeshLoc_F_TPP_Hair.Text == "")
                {
                    txtMeshLoc_F_TPP_Hair.Text = ".rig";
                }
                else if (boxMeshLoc_F_TPP.SelectedIndex == 2 && txtMeshLoc_F_TPP_Hair.Text == "")
                {
                    txtMeshLoc_F_TPP_Hair.Text = ".animgraph";
                }
            }
            if (sender == txtMeshLoc_M_TPP_Hair)
            {
                if (boxMeshLoc_M_TPP.SelectedIndex == 1 && txtMeshLoc_M_TPP_Hair.Text == "")
                {
                    txtMeshLoc_M_TPP_Hair.Text = ".rig";
                }
                else if (boxMeshLoc_M_TPP.SelectedIndex == 2 && txtMeshLoc_M_TPP_Hair.Text == "")
                {
                    txtMeshLoc_M_TPP_Hair.Text = ".animgraph";
                }
            }
        }

        /// <summary>
        /// Any sender other than the female button fills the male text box.
        /// </summary>
        private void BtnLoadEnt_Click(object sender, RoutedEventArgs e)
        {
            //This opens a file dialog to allow the user to simply select the file as opposed to needing to type it in. Also cuts off the directory stuff before "base\".

            TextBox txtEntLoc;
            if (sender == btnLoadEnt_F_Overrides) { txtEntLoc = txtEntLoc_F; }
            else { txtEntLoc = txtEntLoc_M; }

            OpenFileDialog dlg = new OpenFileDialog();

            dlg.InitialDirectory = previousEntPath;
            dlg.Filter = ".ent|*.ent";
            if (dlg.ShowDialog() == true)
            {
                string entPath = dlg.FileName;

                // Keeps the folder part of the chosen file for the next dialog. For example,
                // "D:\games\mod\base\chars\x.ent" stores "D:\games\mod\base\chars".
                int index = entPath.LastIndexOf(@"\");
                previousEntPath = entPath.Substring(0, index);

                // Cuts the path down to start at the first "base\", so the example above becomes
                // "base\chars\x.ent". A path without "base\" is kept whole with its drive, which
                // BtnAddOverride_Click then rejects.
                if (entPath.Contains("base\\"))
                {
                    int base_index = entPath.IndexOf("base\\");
                    entPath = entPath.Substring(base_index, (entPath.Length - base_index));
                }

                txtEntLoc.Text = entPath;
            }
        }

        /// <summary>
        /// Handles three buttons per body type: add, confirm edit and cancel edit. The locals start
        /// as fresh placeholder controls and lists and are then pointed at the real female or male
        /// set. An unrecognised sender leaves the placeholders, whose empty text fails every branch
        /// below, so nothing happens.
        /// </summary>
        private void BtnAddOverride_Click(object sender, RoutedEventArgs e)
        {
            ListBox lstOverrides = new ListBox();
            List<string> lst_Overrides_EntPath = new List<string>();
            List<string> lst_Overrides_ComponentName = new List<string>();
            List<string> lst_Overrides_AppName = new List<string>();
            List<string> lst_Overrides_ChunkMask = new List<string>();
            TextBox txtEntLoc = new TextBox();
            TextBox txtComponentName = new TextBox();
            TextBox txtAppName = new TextBox();
            Label txtChunkMask = new Label();
            ComboBox boxChunkMask = new ComboBox();
            //Confirms whether the user is in edit mode and which one. Prevents editing and entry from the entity paths (original and "additional" FPPs).
            editModeEnt = false;
            // Cancel skips all validation and storing but still reaches the field reset and
            // edit-mode exit further down.
            bool cancelEdit = false;
            string meshGUIType = "0";
            // When confirming an edit, the row to overwrite is taken from the current selection.
            // BtnEditOverride_Click disables the list during editing, so this is the row that was
            // loaded into the fields.
            int lstIndex = 0;

            if (sender == btnAddOverride_F || sender == btnConfirmEdit_F_Override || sender == btnCancelEdit_F_Override)
            {
                if (sender == btnConfirmEdit_F_Override)
                {
                    editModeEnt = true;
                    lstIndex = lstOverrides_F.SelectedIndex;
                }
                if (sender == btnCancelEdit_F_Override)
                {
                    cancelEdit = true;
                }
                lstOverrides = lstOverrides_F;
                lst_Overrides_EntPath = lst_F_Overrides_EntPath;
                lst_Overrides_ComponentName = lst_F_Overrides_ComponentName;
                lst_Overrides_AppName = lst_F_Overrides_AppName;
                lst_Overrides_ChunkMask = lst_F_Overrides_ChunkMask;
                txtEntLoc = txtEntLoc_F;
                txtComponentName = txtComponentName_F_Overrides;
                txtAppName = txtAppName_F_Overrides;
                txtChunkMask = txtChunkMask_F_Overrides;
                boxChunkMask = boxChunkMask_F_Overrides;
                meshGUIType = "f";
            }
            else if (sender == btnAddOverride_M || sender == btnConfirmEdit_M_Override || sender == btnCancelEdit_M_Override)
            {
                if (sender == btnConfirmEdit_M_Override)
                {
                    editModeEnt = true;
                    lstIndex = lstOverrides_M.SelectedIndex;
                }
                if (sender == btnCancelEdit_M_Override)
                {
                    cancelEdit = true;
                }
                lstOverrides = lstOverrides_M;
                lst_Overrides_EntPath = lst_M_Overrides_EntPath;
                lst_Overrides_ComponentName = lst_M_Overrides_ComponentName;
                lst_Overrides_AppName = lst_M_Overrides_AppName;
                lst_Overrides_ChunkMask = lst_M_Overrides_ChunkMask;
                txtEntLoc = txtEntLoc_M;
                txtComponentName = txtComponentName_M_Overrides;
                txtAppName = txtAppName_M_Overrides;
                txtChunkMask = txtChunkMask_M_Overrides;
                boxChunkMask = boxChunkMask_M_Overrides;
                meshGUIType = "m";
            }

            //Validation
            if (txtEntLoc.Text.Contains(@":\") && cancelEdit == false)
            {
                // The first three characters are shown as the offending drive, e.g. "C:\" for
                // "C:\mods\x.ent".
                string drive = txtEntLoc.Text.Substring(0, 3);
                infoMessage.Content = "Entity paths can not include \"" + drive + "\".";
                ShowInfoMessage();
            }
            else if (!string.IsNullOrWhiteSpace(txtEntLoc.Text) && !txtEntLoc.Text.EndsWith(".ent") && cancelEdit == false) //Makes sure it has the .ent extension.
            {
                infoMessage.Content = "Entity files need to end with \".ent\".";
                ShowInfoMessage();
            }
            else if (!string.IsNullOrWhiteSpace(txtEntLoc.Text) && string.IsNullOrWhiteSpace(txtComponentName.Text) && cancelEdit == false) //Makes sure component name is filled out.
            {
                infoMessage.Content = "Overrides need a component name. It is found in the entity file.";
                ShowInfoMessage();
            }
            else if (!string.IsNullOrWhiteSpace(txtEntLoc.Text) && string.IsNullOrWhiteSpace(txtAppName.Text) && cancelEdit == false) //Makes sure app name is filled out.
            {
                infoMessage.Content = "Meshes need an appearance name. You can set it to \"default\".";
                ShowInfoMessage();
            }
            else if (!string.IsNullOrWhiteSpace(txtEntLoc.Text) || cancelEdit)
            {
                //Add to override lists and enter into the mesh override list in GUI. Also checks to see if it is in edit mode and what mesh type it is.
                if (cancelEdit == false)
                {
                    // Overwrites all four lists at the same index so they stay aligned with the
                    // ListBox row replaced below.
                    if (editModeEnt == true)
                    {
                        lst_Overrides_EntPath[lstIndex] = txtEntLoc.Text;
                        lst_Overrides_ComponentName[lstIndex] = txtComponentName.Text;
                        lst_Overrides_AppName[lstIndex] = txtAppName.Text;
                        // The chunk mask is stored as the text of its label, which
                        // BtnEditOverride_Click later parses back with BigInteger.Parse.
                        lst_Overrides_ChunkMask[lstIndex] = txtChunkMask.Content.ToString();
                    }
                    else
                    {
                        lst_Overrides_EntPath.Add(txtEntLoc.Text);
                        lst_Overrides_ComponentName.Add(txtComponentName.Text);
                        lst_Overrides_AppName.Add(txtAppName.Text);
                        lst_Overrides_ChunkMask.Add(txtChunkMask.Content.ToString());

                    }

                    if (meshGUIType == "f")
                    {
                        // Each ListBox row is a one-element List<Item> holding the entity path and
                        // component name in the female fields; the male branch fills the _M fields
                        // instead.
                        List<Item> Items_Override_F = new List<Item>
                                      {
                                        new Item(){ MeshPath_F=txtEntLoc.Text, AppName_F=txtComponentName.Text},
                                      };
                        if (editModeEnt == true) { lstOverrides.Items[lstIndex] = Items_Override_F; }
                        else { lstOverrides.Items.Add(Items_Override_F); }
                    }
                    if (meshGUIType == "m")
                    {
                        List<Item> Items_Override_M = new List<Item>
                                      {
                                        new Item(){ MeshPath_M=txtEntLoc.Text, AppName_M=txtComponentName.Text},
                                      };
                        if (editModeEnt == true) { lstOverrides.Items[lstIndex] = Items_Override_M; }
                        else { lstOverrides.Items.Add(Items_Override_M); }
                    }
                }

                if (editModeEnt == true)
                {
                    // Replacing an item in Items can drop the selection, so the edited row is
                    // selected again.
                    lstOverrides.SelectedIndex = lstIndex;
                }

                //Clear fields for when it adds overrides.
                txtEntLoc.Clear();
                txtComponentName.Text = "";
                // Fields return to their starting state: no path or component, appearance
                // "default", and every chunk checkbox ticked.
                txtAppName.Text = "default";

                foreach (CheckBox checkBox1 in boxChunkMask.Items)
                {
                    checkBox1.IsChecked = true;
                }
                boxChunkMask.SelectedIndex = 0;

                //Disable edit mode when finished
                editModeEnt = false;
                // editModeEnt is cleared before this call, so ToggleButtonsEditMode sees edit mode
                // as off.
                ToggleButtonsEditMode();
            }
        }

        /// <summary>
        /// Called from the edit buttons and from the override lists; a negative SelectedIndex,
        /// meaning no row, skips both branches.
        /// </summary>
        private void BtnEditOverride_Click(object sender, RoutedEventArgs e)
        {
            //Opens Edit Mode and moves the necessary values around.
            if ((sender == btnEditOverride_F || sender == lstOverrides_F) && lstOverrides_F.SelectedIndex >= 0)
            {
                //Edit mode toggle stuff
                if (sender == btnEditOverride_F)
                {
                    // Only the edit button enters edit mode: it shows confirm and cancel, and
                    // disables the other mesh tabs, the other body type's tabs, the remove button,
                    // this list and the main confirm button, so the row index cannot change until
                    // BtnAddOverride_Click confirms or cancels. Triggered from the list, the
                    // handler only loads the values.
                    btnConfirmEdit_F_Override.Visibility = Visibility.Visible;
                    btnCancelEdit_F_Override.Visibility = Visibility.Visible;

                    tabTPP_F.IsEnabled = false;
                    tabFPP_F.IsEnabled = false;
                    tabPartial_F.IsEnabled = false;
                    tabPartialFPP_F.IsEnabled = false;
                    tabHair_F.IsEnabled = false;
                    meshTabs_M.IsEnabled = false;
                    btnRemoveOverride_F.IsEnabled = false;
                    lstOverrides_F.IsEnabled = false;
                    btnConfirmEdit.IsEnabled = false;

                    editModeEnt = true;

                    ToggleButtonsEditMode();
                }

                //moves the values to textboxes.
                int lstIndex = lstOverrides_F.SelectedIndex;
                txtEntLoc_F.Text = lst_F_Overrides_EntPath[lstIndex];
                txtComponentName_F_Overrides.Text = lst_F_Overrides_ComponentName[lstIndex];
                txtAppName_F_Overrides.Text = lst_F_Overrides_AppName[lstIndex];

                //parses the chunkmask and selects the appropriate checkboxes
                BigInteger ChunkMask;
                // Rebuilds the 64 chunk checkboxes from the stored decimal mask. Bit k of the mask
                // maps to checkbox k.
                ChunkMask = BigInteger.Parse(lst_F_Overrides_ChunkMask[lstIndex]);

                BigInteger SubtractChunk;
                // Greedy walk from the highest bit down: where the remaining mask is at least
                // 2^(i-1), that box is ticked and the value subtracted. For example, mask 5 ticks
                // box 2 (5-4 leaves 1) and box 0 (1-1 leaves 0); all other boxes are cleared. This
                // assumes the ComboBox holds at least 64 CheckBox items.
                for (int i = 64; i > 0; i--)
                {
                    CheckBox ChunkCheckbox = (CheckBox)boxChunkMask_F_Overrides.Items[i - 1];
                    SubtractChunk = (BigInteger)Math.Pow(2, (i - 1));
                    if ((ChunkMask - SubtractChunk) >= 0)
                    {
                        ChunkCheckbox.IsChecked = true;
                        ChunkMask -= SubtractChunk;
                    }
                    else
                    {
                        ChunkCheckbox.IsChecked = false;
                    }
                }
            }

            //same as the above, but for male stuff.
            if ((sender == btnEditOverride_M || sender == lstOverrides_M) && lstOverrides_M.SelectedIndex >= 0)
            {
                //Edit mode toggle stuff
                if (sender == btnEditOverride_M)
                {
                    btnConfirmEdit_M_Override.Visibility = Visibility.Visible;
                    btnCancelEdit_M_Override.Visibility = Visibility.Visible;

                    tabTPP_M.IsEnabled = false;
                    tabFPP_M.IsEnabled = false;
                    tabPartial_M.IsEnabled = false;
                    tabPartialFPP_M.IsEnabled = false;
                    tabHair_M.IsEnabled = false;
                    meshTabs_F.IsEnabled = false;
                    btnRemoveOverride_M.IsEnabled = false;
                    lstOverrides_M.IsEnabled = false;
                    btnConfirmEdit.IsEnabled = false;
                    editModeEnt = true;
                    ToggleButtonsEditMode();
                }

                int lstIndex = lstOverrides_M.SelectedIndex;
                txtEntLoc_M.Text = lst_M_Overrides_EntPath[lstIndex];
                txtComponentName_M_Overrides.Text = lst_M_Overrides_ComponentName[lstIndex];
                txtAppName_M_Overrides.Text = lst_M_Overrides_AppName[lstIndex];

                BigInteger ChunkMask;
                ChunkMask = BigInteger.Parse(lst_M_Overrides_ChunkMask[lstIndex]);

                BigInteger SubtractChunk;
                // Same highest-bit-first decoding as above, into boxChunkMask_M_Overrides.
                for (int i = 64; i > 0; i--)
                {
                    CheckBox ChunkCheckbox = (CheckBox)boxChunkMask_M_Overrides.Items[i - 1];
                    SubtractChunk = (BigInteger)Math.Pow(2, (i - 1));
                    if ((ChunkMask - SubtractChunk) >= 0)
                    {
                        ChunkCheckbox.IsChecked = true;
                        ChunkMask -= SubtractChunk;
                    }
                    else
                    {
                        ChunkCheckbox.IsChecked = false;
                    }
                }
            }
        }
        /// <summary>
        /// Any sender other than the female remove button works on the male list.
        /// </summary>
        private void BtnRemoveOverride_Click(object sender, RoutedEventArgs e)
        {
            //removes the override from the respective lists.
            ListBox lstOverrides;
            List<string?> lst_Overrides_EntPath, lst_Overrides_ComponentName, lst_Overrides_AppName, lst_Overrides_ChunkMask;
            if (sender == btnRemoveOverride_F)
            {
                lstOverrides = lstOverrides_F;
                lst_Overrides_EntPath = lst_F_Overrides_EntPath;
                lst_Overrides_ComponentName = lst_F_Overrides_ComponentName;
                lst_Overrides_AppName = lst_F_Overrides_AppName;
                lst_Overrides_ChunkMask = lst_F_Overrides_ChunkMask;
            }
            else
            {
                lstOverrides = lstOverrides_M;
                lst_Overrides_EntPath = lst_M_Overrides_EntPath;
                lst_Overrides_ComponentName = lst_M_Overrides_ComponentName;
                lst_Overrides_AppName = lst_M_Overrides_AppName;
                lst_Overrides_ChunkMask = lst_M_Overrides_ChunkMask;
            }

            if (lstOverrides.SelectedIndex < 0) return;
            // All four RemoveAt calls run before the ListBox item is removed, so each one reads
            // the same SelectedIndex. Removing the row first would change or clear the selection
            // and misalign the lists.
            lst_Overrides_EntPath.RemoveAt(lstOverrides.SelectedIndex);
            lst_Overrides_ComponentName.RemoveAt(lstOverrides.SelectedIndex);
            lst_Overrides_AppName.RemoveAt(lstOverrides.SelectedIndex);
            lst_Overrides_ChunkMask.RemoveAt(lstOverrides.SelectedIndex);
            lstOverrides.Items.Remove(lstOverrides.SelectedItem);
        }

        /// <summary>
        /// Builds two layouts under "_share": "_OLD" places the archive and .xl under
        /// archive\pc\mod, and "_RED" places them under mods\&lt;name&gt;\archives with info.json.
        /// Both put the .yaml under r6\tweaks\&lt;author ID&gt;. CreateDirectory also succeeds on
        /// folders that already exist, and overwrite: true replaces files from an earlier share.
        /// Any missing source file makes File.Copy throw and stops the method.
        /// </summary>
        private void BtnShare_Click(object sender, RoutedEventArgs e)
        {
            //Puts all the required files in an release directory, zips them up, and creates a console commands file.

            //Create folder structure for old archives
            Directory.CreateDirectory(projectPath + "\\_share\\" + fileNameProject + "_OLD" + "\\archive\\pc\\mod");
            // The author ID text box becomes a folder name here and in the "_RED" layout, and also
            // the item prefix in the console commands.
            Directory.CreateDirectory(projectPath + "\\_share\\" + fileNameProject + "_OLD" + "\\r6\\tweaks\\" + txtAuthorID.Text);

            //Copy all necessary files to the folders.
            File.Copy(projectPath + "\\" + fileNameProject + ".archive", projectPath + "\\_share\\" + fileNameProject + "_OLD" + "\\archive\\pc\\mod\\" + fileNameProject + ".archive", overwrite: true);
            File.Copy(projectPath + "\\" + fileNameProject + ".xl", projectPath + "\\_share\\" + fileNameProject + "_OLD" + "\\archive\\pc\\mod\\" + fileNameProject + ".xl", overwrite: true);
            File.Copy(projectPath + "\\" + fileNameProject + ".yaml", projectPath + "\\_share\\" + fileNameProject + "_OLD" + "\\r6\\tweaks\\" + txtAuthorID.Text + "\\" + fileNameProject + ".yaml", overwrite: true);

            //Same as above but for redMod
            Directory.CreateDirectory(projectPath + "\\_share\\" + fileNameProject + "_RED" + "\\mods\\" + fileNameProject + "\\archives");
            Directory.CreateDirectory(projectPath + "\\_share\\" + fileNameProject + "_RED" + "\\r6\\tweaks\\" + txtAuthorID.Text);

            File.Copy(projectPath + "\\info.json", projectPath + "\\_share\\" + fileNameProject + "_RED" + "\\mods\\" + fileNameProject + "\\info.json", overwrite: true);
            File.Copy(projectPath + "\\" + fileNameProject + ".archive", projectPath + "\\_share\\" + fileNameProject + "_RED" + "\\mods\\" + fileNameProject + "\\archives\\" + fileNameProject + ".archive", overwrite: true);
            File.Copy(projectPath + "\\" + fileNameProject + ".xl", projectPath + "\\_share\\" + fileNameProject + "_RED" + "\\mods\\" + fileNameProject + "\\archives\\" + fileNameProject + ".xl", overwrite: true);
            File.Copy(projectPath + "\\" + fileNameProject + ".yaml", projectPath + "\\_share\\" + fileNameProject + "_RED" + "\\r6\\tweaks\\" + txtAuthorID.Text + "\\" + fileNameProject + ".yaml", overwrite: true);

            // Copy CET script to zipped directory if it exists.
            if (File.Exists(projectPath + "\\init.lua"))
            {
                // archive
                Directory.CreateDirectory(projectPath + "\\_share\\" + fileNameProject + "_OLD" + "\\bin\\x64\\plugins\\cyber_engine_tweaks\\mods\\" + fileNameProject + "");

                File.Copy(projectPath + "\\init.lua", projectPath + "\\_share\\" + fileNameProject + "_OLD" + "\\bin\\x64\\plugins\\cyber_engine_tweaks\\mods\\" + fileNameProject + "\\init.lua", overwrite: true);

                // redmod
                Directory.CreateDirectory(projectPath + "\\_share\\" + fileNameProject + "_RED" + "\\bin\\x64\\plugins\\cyber_engine_tweaks\\mods\\" + fileNameProject + "");

                File.Copy(projectPath + "\\init.lua", projectPath + "\\_share\\" + fileNameProject + "_RED" + "\\bin\\x64\\plugins\\cyber_engine_tweaks\\mods\\" + fileNameProject + "\\init.lua", overwrite: true);
            }

            // Earlier zips are deleted first because ZipFile.CreateFromDirectory throws when the
            // destination file already exists. File.Delete does nothing if the file is absent.
            File.Delete(projectPath + "\\_share\\" + fileNameProject + "_OLD.zip");
            File.Delete(projectPath + "\\_share\\" + fileNameProject + "_RED.zip");

            //finally get around to zipping it up.
            ZipFile.CreateFromDirectory((projectPath + "\\_share\\" + fileNameProject + "_OLD"), (projectPath + "\\_share\\" + fileNameProject + "_OLD.zip"));
            ZipFile.CreateFromDirectory((projectPath + "\\_share\\" + fileNameProject + "_RED"), (projectPath + "\\_share\\" + fileNameProject + "_RED.zip"));

            //Grab Item ID's for the console commands file.
            string ConsoleCommands = "";
            // Counter advances with the loop, so lstItemID[Counter] is the same entry as ItemID.
            int Counter = 0;

            foreach (string ItemID in lstItemID)
            {
                // Produces one line per item ID. For example, author "abc" and ID "hat" give
                // Game.AddToInventory("Items.abc_hat",1).
                ConsoleCommands = ConsoleCommands + "Game.AddToInventory(\"Items." + txtAuthorID.Text + "_" + lstItemID[Counter] + "\",1)\n";
                Counter++;
            }

            //write text file.
            File.WriteAllText(projectPath + "\\_share\\console commands.txt", ConsoleCommands);

            //Inform the user that it has happened.
            infoMessage.Content = "The mod has been zipped up and can be found in the \"__share\" folder in your project.";
            // Reached only if every copy, zip and write above succeeded.
            ShowInfoMessage();
        }
    }
}
