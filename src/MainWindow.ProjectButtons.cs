/*
 * Button handlers for a WPF window. They build game-relative asset paths from templates, browse
 * for a project folder and icon files, reorder the saved item list, pack a project with an
 * external command and copy the packed output into a game install. Every path handler takes a
 * template from one of three template boxes, replaces the [author], [item] and [project] tokens
 * from the ID fields, and appends the file name from the matching location box. Packing and
 * installing share the projectPath and fileNameProject fields. Install refuses to run until
 * projectPath holds fileNameProject's .archive, .xl and .yaml files. BtnNewProject_Click resets
 * those fields, the item lists and the templates to saved defaults, and disables the workflow
 * buttons.
 */
using System;
using Microsoft.Win32;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Windows;
using System.Windows.Controls;
using System.IO.Compression;
using System.Windows.Media.Animation;

namespace EasyItemAdditions
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>

    public partial class MainWindow : Window
    {
        /// <summary>
        /// Rewrites one location box as a relative path: the template chosen by sender with its
        /// tokens replaced, followed by the last segment of that box's current text. Example: icon
        /// template "\base\[author]\icons\" with author "me" becomes "base\me\icons\", and an icon
        /// box holding "C:\x\y\pic" ends as "base\me\icons\pic.xbm".
        /// </summary>
        private void BtnConvertToRelative_Click(object sender, RoutedEventArgs e)
        {
            string name;
            string file;
            string relative;

            // Template choice: the icon button uses txtIcons, either override button uses
            // txtItemENT, and every other sender uses txtMeshes. Leading backslashes are stripped
            // so the result never starts with one. The template should end in a backslash, because
            // the file name is appended with no separator.
            if (sender == btnRelativePath_Icon)
            {
                relative = txtIcons.Text.TrimStart('\\');
                relative = relative.Replace("[author]", txtAuthorID.Text);
                relative = relative.Replace("[item]", txtItemID.Text);
                relative = relative.Replace("[project]", txtProjectID.Text);
            }
            else if (sender == btnRelativePath_F_Overrides || sender == btnRelativePath_M_Overrides)
            {
                relative = txtItemENT.Text.TrimStart('\\');
                relative = relative.Replace("[author]", txtAuthorID.Text);
                relative = relative.Replace("[item]", txtItemID.Text);
                relative = relative.Replace("[project]", txtProjectID.Text);
            }
            else
            {
                relative = txtMeshes.Text.TrimStart('\\');
                relative = relative.Replace("[author]", txtAuthorID.Text);
                relative = relative.Replace("[item]", txtItemID.Text);
                relative = relative.Replace("[project]", txtProjectID.Text);
            }

            // Each mesh block keeps only the text after the last backslash, so a full Windows path
            // and an already relative path both reduce to the bare file name. A box that is empty
            // or whitespace is left untouched, and only the box tied to sender is written.
            if (sender == btnRelativePath_F_TPP && !string.IsNullOrWhiteSpace(txtMeshLoc_F_TPP.Text))
            {
                name = txtMeshLoc_F_TPP.Text.Split('\\').Last();

                // The check is Contains rather than EndsWith, so any name holding ".mesh" anywhere
                // gets no suffix. Example: "C:\mods\jacket_tpp" gives "jacket_tpp.mesh", and the
                // box becomes the template plus that name.
                if (!name.Contains(".mesh"))
                    name += ".mesh";

                relative += name;
                txtMeshLoc_F_TPP.Text = relative;
            }

            if (sender == btnRelativePath_F_FPP && !string.IsNullOrWhiteSpace(txtMeshLoc_F_FPP.Text))
            {
                name = txtMeshLoc_F_FPP.Text.Split('\\').Last();

                if (!name.Contains(".mesh"))
                    name += ".mesh";

                relative += name;
                txtMeshLoc_F_FPP.Text = relative;
            }

            if (sender == btnRelativePath_F_Partial && !string.IsNullOrWhiteSpace(txtMeshLoc_F_Partial.Text))
            {
                name = txtMeshLoc_F_Partial.Text.Split('\\').Last();

                if (!name.Contains(".mesh"))
                    name += ".mesh";

                relative += name;
                txtMeshLoc_F_Partial.Text = relative;
            }

            if (sender == btnRelativePath_F_PartialFPP && !string.IsNullOrWhiteSpace(txtMeshLoc_F_PartialFPP.Text))
            {
                name = txtMeshLoc_F_PartialFPP.Text.Split('\\').Last();

                if (!name.Contains(".mesh"))
                    name += ".mesh";

                relative += name;
                txtMeshLoc_F_PartialFPP.Text = relative;
            }

            if (sender == btnRelativePath_M_TPP && !string.IsNullOrWhiteSpace(txtMeshLoc_M_TPP.Text))
            {
                name = txtMeshLoc_M_TPP.Text.Split('\\').Last();

                if (!name.Contains(".mesh"))
                    name += ".mesh";

                relative += name;
                txtMeshLoc_M_TPP.Text = relative;
            }

            if (sender == btnRelativePath_M_FPP && !string.IsNullOrWhiteSpace(txtMeshLoc_M_FPP.Text))
            {
                name = txtMeshLoc_M_FPP.Text.Split('\\').Last();

                if (!name.Contains(".mesh"))
                    name += ".mesh";

                relative += name;
                txtMeshLoc_M_FPP.Text = relative;
            }

            if (sender == btnRelativePath_M_Partial && !string.IsNullOrWhiteSpace(txtMeshLoc_M_Partial.Text))
            {
                name = txtMeshLoc_M_Partial.Text.Split('\\').Last();

                if (!name.Contains(".mesh"))
                    name += ".mesh";

                relative += name;
                txtMeshLoc_M_Partial.Text = relative;
            }

            if (sender == btnRelativePath_M_PartialFPP && !string.IsNullOrWhiteSpace(txtMeshLoc_M_PartialFPP.Text))
            {
                name = txtMeshLoc_M_PartialFPP.Text.Split('\\').Last();

                if (!name.Contains(".mesh"))
                    name += ".mesh";

                relative += name;
                txtMeshLoc_M_PartialFPP.Text = relative;
            }

            // .inkatlas and .xbm names are appended unchanged. A name ending in .png, .tga, .dds,
            // .bmp or .jpg matches no branch, so the box keeps its full source path. Any other
            // non-empty name gets .xbm appended unless it already contains ".xbm".
            if (sender == btnRelativePath_Icon && txtIconPath.Text.EndsWith(".inkatlas"))
            {
                file = txtIconPath.Text.Split('\\').Last();
                relative += file;
                txtIconPath.Text = relative;
            }
            else if (sender == btnRelativePath_Icon && txtIconPath.Text.EndsWith(".xbm"))
            {
                file = txtIconPath.Text.Split('\\').Last();
                relative += file;
                txtIconPath.Text = relative;
            }
            else if (sender == btnRelativePath_Icon && !txtIconPath.Text.EndsWith(".inkatlas") &&
                                                               !txtIconPath.Text.EndsWith(".xbm") &&
                                                               !txtIconPath.Text.EndsWith(".png") &&
                                                               !txtIconPath.Text.EndsWith(".tga") &&
                                                               !txtIconPath.Text.EndsWith(".dds") &&
                                                               !txtIconPath.Text.EndsWith(".bmp") &&
                                                               !txtIconPath.Text.EndsWith(".jpg") &&
                                                               !string.IsNullOrWhiteSpace(txtIconPath.Text))
            {
                file = txtIconPath.Text.Split('\\').Last();

                if (!file.Contains(".xbm"))
                    file += ".xbm";

                relative += file;
                txtIconPath.Text = relative;
            }

            // The override buttons do the same for .ent files in the female and male entity boxes.
            // Both use the txtItemENT template chosen above.
            if (sender == btnRelativePath_F_Overrides && !string.IsNullOrWhiteSpace(txtEntLoc_F.Text))
            {
                name = txtEntLoc_F.Text.Split('\\').Last();

                if (!name.Contains(".ent"))
                    name += ".ent";

                relative += name;
                txtEntLoc_F.Text = relative;
            }

            if (sender == btnRelativePath_M_Overrides && !string.IsNullOrWhiteSpace(txtEntLoc_M.Text))
            {
                name = txtEntLoc_M.Text.Split('\\').Last();

                if (!name.Contains(".ent"))
                    name += ".ent";

                relative += name;
                txtEntLoc_M.Text = relative;
            }
        }

        /// <summary>
        /// Opens a WinForms folder picker. It starts at the saved project path if that folder
        /// exists, otherwise at a Projects folder under the current working directory. The choice
        /// only fills txtProjectPath, and cancelling leaves the box unchanged.
        /// </summary>
        private void BtnBrowseProject_Click(object sender, RoutedEventArgs e)
        {
            string folder;
            var dialog = new System.Windows.Forms.FolderBrowserDialog();

            if (Settings.Default.ProjectPath != null && Directory.Exists(Settings.Default.ProjectPath))
                folder = Settings.Default.ProjectPath;
            else
                folder = Path.Combine(Directory.GetCurrentDirectory(), "Projects");

            // GetFullPath makes the start folder absolute. Without it the Projects fallback would
            // depend on how the working directory is written.
            dialog.InitialDirectory = Path.GetFullPath(folder);
            var result = dialog.ShowDialog();

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                txtProjectPath.Text = dialog.SelectedPath;
            }
        }

        /// <summary>
        /// Lets the user pick an icon and stores the file's folder in previousIconPath, so the next
        /// dialog opens there. For .inkatlas or .xbm files the path is cut to start at the first
        /// "base\", so "D:\src\base\icons\a.xbm" becomes "base\icons\a.xbm". Image files keep their
        /// absolute path, and BtnConvertToRelative_Click later leaves them alone.
        /// </summary>
        private void BtnBrowseIcon_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new OpenFileDialog();
            dialog.InitialDirectory = previousIconPath;
            dialog.Filter = "Icon files|*.png;*.tga;*.dds;*.bmp;*.jpg;*.xbm;*.inkatlas";

            if (dialog.ShowDialog() == true)
            {
                var file = dialog.FileName;
                // FileName is a full path, so it holds a backslash and the substring is the folder
                // without its trailing separator.
                var index = file.LastIndexOf("\\");
                previousIconPath = file.Substring(0, index);

                if (file.Contains("base\\") && (file.EndsWith(".inkatlas") || file.EndsWith(".xbm")))
                {
                    var file_index = file.IndexOf("base\\");
                    file = file.Substring(file_index, file.Length - file_index);
                }

                txtIconPath.Text = file;
            }
        }

        /// <summary>
        /// Swaps the selected entry of saveItems with its neighbour above or below, rebuilds the
        /// list box through FillItemLists and reselects the moved entry. Example: [A,B,C] with B
        /// selected and Down pressed gives [A,C,B] with index 2 selected. Nothing moves when
        /// nothing is selected, when there is one item, or when the first item goes up or the last
        /// goes down.
        /// </summary>
        private void BtnItemMove_Click(object sender, RoutedEventArgs e)
        {
            bool move = false;
            string aboveItem = "";
            string selectedItem;
            string belowItem = "";
            int newSelectedIndex = listItems.SelectedIndex;

            // listItems indexes are used directly on saveItems, so both must hold the same entries
            // in the same order.
            if (newSelectedIndex >= 0 && listItems.Items.Count > 1)
            {
                // aboveItem and belowItem stay empty when there is no neighbour. They are only
                // written back inside branches that have already checked a neighbour exists.
                if (listItems.SelectedIndex >= 1)
                    aboveItem = saveItems[newSelectedIndex - 1];
                
                selectedItem = saveItems[newSelectedIndex];

                if (listItems.SelectedIndex + 1 < saveItems.Count)
                    belowItem = saveItems[newSelectedIndex + 1];

                if (sender == btnItemMoveUp &&
                    listItems.Items.Count > 1 &&
                    listItems.SelectedIndex > 0)
                {
                    saveItems[newSelectedIndex - 1] = selectedItem;
                    saveItems[newSelectedIndex] = aboveItem;
                    move = true;
                    --newSelectedIndex;
                }

                if (sender == btnItemMoveDown &&
                    listItems.Items.Count > 1 &&
                    listItems.SelectedIndex + 1 < saveItems.Count)
                {
                    saveItems[newSelectedIndex] = belowItem;
                    saveItems[newSelectedIndex + 1] = selectedItem;
                    move = true;
                    ++newSelectedIndex;
                }
            }

            // The selection is set after FillItemLists so it points at the moved entry in the
            // refreshed list.
            if (move)
            {
                FillItemLists();
                listItems.SelectedIndex = newSelectedIndex;
            }
        }

        /// <summary>
        /// Packs the folder projectPath\fileNameProject by running a command built from wkit. With
        /// the packing-folder option the tree is first copied into projectPath\_packing, so sources
        /// can be pruned without touching the working files. Without it, pruning (if enabled)
        /// deletes straight from the project folder.
        /// </summary>
        private void BtnPack_Click(object sender, RoutedEventArgs e)
        {
            if (checkPackingFolder.IsChecked == true)
            {
                //For each directory, copy the folder structure
                foreach (string dirPath in Directory.GetDirectories(projectPath + "\\" + fileNameProject, "*", SearchOption.AllDirectories))
                {
                    // Folders are created first so every File.Copy below has its target directory.
                    // Replace swaps the project root for the _packing root: "P\Mod\base\x" becomes
                    // "P\_packing\Mod\base\x".
                    Directory.CreateDirectory(dirPath.Replace(projectPath + "\\" + fileNameProject, projectPath + "\\_packing\\" + fileNameProject));
                }

                //Copy all files to _packing
                foreach (string newPath in Directory.GetFiles(projectPath + "\\" + fileNameProject, "*.*", SearchOption.AllDirectories))
                {
                    // Overwrite is true, so the copy succeeds even if a file of that name already
                    // exists under _packing.
                    File.Copy(newPath, newPath.Replace(projectPath + "\\" + fileNameProject, projectPath + "\\_packing\\" + fileNameProject), true);
                }

                // Deletes image sources and serialized .json companions from the copy so they stay
                // out of the pack. Each file is tested against every suffix, but the suffixes
                // cannot overlap, so at most one delete runs per file.
                if (checkRemoveSerialized.IsChecked == true)
                {
                    //Remove serialized originals from _packing
                    foreach (string currentFile in Directory.GetFiles(projectPath + "\\_packing\\" + fileNameProject, "*.*", SearchOption.AllDirectories))
                    {
                        if (currentFile.EndsWith(".png"))
                            File.Delete(currentFile);

                        if (currentFile.EndsWith(".tga"))
                            File.Delete(currentFile);

                        if (currentFile.EndsWith(".dds"))
                            File.Delete(currentFile);

                        if (currentFile.EndsWith(".bmp"))
                            File.Delete(currentFile);

                        if (currentFile.EndsWith(".jpg"))
                            File.Delete(currentFile);

                        if (currentFile.EndsWith(".json.json"))
                            File.Delete(currentFile);

                        if (currentFile.EndsWith(".ent.json"))
                            File.Delete(currentFile);

                        if (currentFile.EndsWith(".app.json"))
                            File.Delete(currentFile);

                        if (currentFile.EndsWith(".csv.json"))
                            File.Delete(currentFile);

                        if (currentFile.EndsWith(".inkatlas.json"))
                            File.Delete(currentFile);
                    }
                }

                // cmdLine is a field, so it is set immediately before RunCommandAndWait(true).
                // This branch packs the pruned copy and passes projectPath with -o.
                cmdLine = wkit + " pack \"" + projectPath + "\\_packing\\" + fileNameProject + "\"" + " -o \"" + projectPath;
                RunCommandAndWait(true);

                btnInstall.IsEnabled = true;
                btnShare.IsEnabled = true;

                // The whole _packing tree is removed after the command returns, so it only exists
                // while this handler runs.
                Directory.Delete(projectPath + "\\_packing", true);
                infoMessage.Content = "The project files have been packed.";
                ShowInfoMessage();

                // With the batch option on, the project's .cmd file in projectPath is deleted
                // after packing, but only in the _packing branch.
                if (checkRunFromBatch.IsChecked == true)
                {
                    if (File.Exists(projectPath + "\\" + fileNameProject + ".cmd"))
                        File.Delete(projectPath + "\\" + fileNameProject + ".cmd");
                }
            }
            else
            {
                //Remove serialized originals
                if (checkRemoveSerialized.IsChecked == true)
                {
                    // No copy is made in this branch, so these deletions remove the files from the
                    // project folder itself.
                    foreach (string currentFile in Directory.GetFiles(projectPath + "\\" + fileNameProject, "*.*", SearchOption.AllDirectories))
                    {
                        if (currentFile.EndsWith(".png"))
                            File.Delete(currentFile);

                        if (currentFile.EndsWith(".tga"))
                            File.Delete(currentFile);

                        if (currentFile.EndsWith(".dds"))
                            File.Delete(currentFile);

                        if (currentFile.EndsWith(".bmp"))
                            File.Delete(currentFile);

                        if (currentFile.EndsWith(".jpg"))
                            File.Delete(currentFile);

                        if (currentFile.EndsWith(".json.json"))
                            File.Delete(currentFile);

                        if (currentFile.EndsWith(".ent.json"))
                            File.Delete(currentFile);

                        if (currentFile.EndsWith(".app.json"))
                            File.Delete(currentFile);

                        if (currentFile.EndsWith(".csv.json"))
                            File.Delete(currentFile);

                        if (currentFile.EndsWith(".inkatlas.json"))
                            File.Delete(currentFile);
                    }
                }

                // Packs the project folder directly. Unlike the _packing branch, no -o argument is
                // given.
                cmdLine = wkit + " pack \"" + projectPath + "\\" + fileNameProject + "\"";
                RunCommandAndWait(true);

                btnInstall.IsEnabled = true;
                btnShare.IsEnabled = true;

                infoMessage.Content = "The project files have been packed.";
                ShowInfoMessage();
            }
        }

        /// <summary>
        /// Checks in order that a game path is entered, that the folder exists, that
        /// fileNameProject.archive is in projectPath and that the matching .xl and .yaml are there
        /// too. The first failed check reports and stops. Only when all pass does it reach
        /// InstallFiles, possibly after an overwrite prompt.
        /// </summary>
        private void BtnInstall_Click(object sender, RoutedEventArgs e)
        {
            if (String.IsNullOrWhiteSpace(txtGamePath.Text))
            {
                infoMessage.Content = "You need to add your Cyberpunk 2077 location.";
                ShowInfoMessage();
            }
            else if (!Directory.Exists(txtGamePath.Text))
            {
                infoMessage.Content = "The current game directory does not exist.";
                ShowInfoMessage();
            }
            else if (!File.Exists(projectPath + "\\" + fileNameProject + ".archive"))
            {
                infoMessage.Content = "You need to pack the mod before installing it.";
                ShowInfoMessage();
            }
            else if (File.Exists(projectPath + "\\" + fileNameProject + ".archive") &&
                     (!File.Exists(projectPath + "\\" + fileNameProject + ".xl") ||
                     !File.Exists(projectPath + "\\" + fileNameProject + ".yaml")))
            {
                MessageBox.Show("One of these files are missing from your project folder:" + System.Environment.NewLine + System.Environment.NewLine +
                                projectPath + "\\" + fileNameProject + ".archive" + System.Environment.NewLine +
                                projectPath + "\\" + fileNameProject + ".xl" + System.Environment.NewLine +
                                projectPath + "\\" + fileNameProject + ".yaml");
            }
            else
            {
                // Trailing backslashes are trimmed so the concatenations below do not produce
                // doubled separators.
                string gamePath = txtGamePath.Text.TrimEnd('\\');

                // With confirmation on, every destination that already exists is added to the
                // message. A prompt appears only if at least one was found. OK installs, Cancel
                // installs nothing, and with no existing files InstallFiles runs without asking.
                if (checkConfirmInstall.IsChecked == true)
                {
                    string message = "The following files will be overwritten:\n\n";
                    foundFile = false;

                    // With checkRedmod, the targets are mods\<project>\info.json and
                    // mods\<project>\archives\<project>.archive and .xl. Otherwise they are
                    // archive\pc\mod\<project>.archive and .xl.
                    if (checkRedmod.IsChecked == true)
                    {
                        if (File.Exists(gamePath + "\\mods\\" + fileNameProject + "\\info.json"))
                        {
                            message += gamePath + "\\mods\\" + fileNameProject + "\\info.json\n\n";
                            foundFile = true;
                        }

                        if (File.Exists(gamePath + "\\mods\\" + fileNameProject + "\\archives\\" + fileNameProject + ".archive"))
                        {
                            message += gamePath + "\\mods\\" + fileNameProject + "\\archives\\" + fileNameProject + ".archive\n\n";
                            foundFile = true;
                        }

                        if (File.Exists(gamePath + "\\mods\\" + fileNameProject + "\\archives\\" + fileNameProject + ".xl"))
                        {
                            message += gamePath + "\\mods\\" + fileNameProject + "\\archives\\" + fileNameProject + ".xl\n\n";
                            foundFile = true;
                        }
                    }
                    else
                    {
                        if (File.Exists(gamePath + "\\archive\\pc\\mod\\" + fileNameProject + ".archive"))
                        {
                            message += gamePath + "\\archive\\pc\\mod\\" + fileNameProject + ".archive\n\n";
                            foundFile = true;
                        }

                        if (File.Exists(gamePath + "\\archive\\pc\\mod\\" + fileNameProject + ".xl"))
                        {
                            message += gamePath + "\\archive\\pc\\mod\\" + fileNameProject + ".xl\n\n";
                            foundFile = true;
                        }
                    }

                    // The .yaml target folder comes from txtAuthorID. A changed author ID means a
                    // different tweaks folder, so the old file is neither listed nor replaced.
                    if (File.Exists(gamePath + "\\r6\\tweaks\\" + txtAuthorID.Text + "\\" + fileNameProject + ".yaml"))
                    {
                        message += gamePath + "\\r6\\tweaks\\" + txtAuthorID.Text + "\\" + fileNameProject + ".yaml\n\n";
                        foundFile = true;
                    }

                    // init.lua is listed only when the project has one and the game already holds
                    // one for this project.
                    if (File.Exists(projectPath + "\\init.lua") &&
                        File.Exists(gamePath + "\\bin\\x64\\plugins\\cyber_engine_tweaks\\mods\\" + fileNameProject + "\\init.lua"))
                    {
                        message += gamePath + "\\bin\\x64\\plugins\\cyber_engine_tweaks\\mods\\" + fileNameProject + "\\init.lua\n\n";
                        foundFile = true;
                    }

                    if (foundFile)
                    {
                        MessageBoxResult result = MessageBox.Show(message, "INSTALL", MessageBoxButton.OKCancel);

                        if (result == MessageBoxResult.OK)
                        {
                            InstallFiles();
                        }
                    }
                    else
                    {
                        InstallFiles();
                    }
                }
                else
                {
                    InstallFiles();
                }
            }
        }

        /// <summary>
        /// Probes every existing destination by opening it. Any exception marks the install as
        /// locked, and nothing is copied if any probe failed. The probe set matches the layout
        /// chosen by checkRedmod, plus the .yaml and, when present, init.lua.
        /// </summary>
        private void InstallFiles()
        {
            string gamePath = txtGamePath.Text.TrimEnd('\\');
            bool isLocked = false;

            if (File.Exists(gamePath + "\\r6\\tweaks\\" + txtAuthorID.Text + "\\" + fileNameProject + ".yaml"))
            {
                try
                {
                    // File.Open with only FileMode.Open asks for read-write access with no
                    // sharing. It fails if another process has the file open, if the file is
                    // read-only or if access is denied, and the empty catch treats all of these as
                    // locked.
                    using (File.Open(gamePath + "\\r6\\tweaks\\" + txtAuthorID.Text + "\\" + fileNameProject + ".yaml", FileMode.Open)) { }
                }
                catch
                {
                    isLocked = true;
                }
            }

            if (checkRedmod.IsChecked == true)
            {
                if (File.Exists(gamePath + "\\mods\\" + fileNameProject + "\\info.json"))
                {
                    try
                    {
                        using (File.Open(gamePath + "\\mods\\" + fileNameProject + "\\info.json", FileMode.Open)) { }
                    }
                    catch
                    {
                        isLocked = true;
                    }
                }

                if (File.Exists(gamePath + "\\mods\\" + fileNameProject + "\\archives\\" + fileNameProject + ".archive"))
                {
                    try
                    {
                        using (File.Open(gamePath + "\\mods\\" + fileNameProject + "\\archives\\" + fileNameProject + ".archive", FileMode.Open)) { }
                    }
                    catch
                    {
                        isLocked = true;
                    }
                }

                if (File.Exists(gamePath + "\\mods\\" + fileNameProject + "\\archives\\" + fileNameProject + ".xl"))
                {
                    try
                    {
                        using (File.Open(gamePath + "\\mods\\" + fileNameProject + "\\archives\\" + fileNameProject + ".xl", FileMode.Open)) { }
                    }
                    catch
                    {
                        isLocked = true;
                    }
                }
            }
            else
            {
                if (File.Exists(gamePath + "\\archive\\pc\\mod\\" + fileNameProject + ".archive"))
                {
                    try
                    {
                        using (File.Open(gamePath + "\\archive\\pc\\mod\\" + fileNameProject + ".archive", FileMode.Open)) { }
                    }
                    catch
                    {
                        isLocked = true;
                    }
                }

                if (File.Exists(gamePath + "\\archive\\pc\\mod\\" + fileNameProject + ".xl"))
                {
                    try
                    {
                        using (File.Open(gamePath + "\\archive\\pc\\mod\\" + fileNameProject + ".xl", FileMode.Open)) { }
                    }
                    catch
                    {
                        isLocked = true;
                    }
                }
            }

            // init.lua is probed only when the project has one, the cyber_engine_tweaks plugin
            // folder exists and the target file is already there. These are the same conditions
            // under which it would be overwritten below.
            if (File.Exists(projectPath + "\\init.lua") &&
                Directory.Exists(gamePath + "\\bin\\x64\\plugins\\cyber_engine_tweaks") &&
                File.Exists(gamePath + "\\bin\\x64\\plugins\\cyber_engine_tweaks\\mods\\" + fileNameProject + "\\init.lua"))
            {
                try
                {
                    using (File.Open(gamePath + "\\bin\\x64\\plugins\\cyber_engine_tweaks\\mods\\" + fileNameProject + "\\init.lua", FileMode.Open)) { }
                }
                catch
                {
                    isLocked = true;
                }
            }

            if (!isLocked)
            {
                // Copies the .yaml into r6\tweaks\<author> first, then the archive files for the
                // chosen layout, then init.lua. Each target folder is created beforehand
                // (CreateDirectory does nothing when it exists), and every copy overwrites.
                Directory.CreateDirectory(gamePath + "\\r6\\tweaks\\" + txtAuthorID.Text);
                File.Copy(projectPath + "\\" + fileNameProject + ".yaml", gamePath + "\\r6\\tweaks\\" + txtAuthorID.Text + "\\" + fileNameProject + ".yaml", true);

                if (checkRedmod.IsChecked == true)
                {
                    // The REDmod branch also copies info.json from projectPath, a file that
                    // BtnInstall_Click does not check before calling here.
                    Directory.CreateDirectory(gamePath + "\\mods\\" + fileNameProject + "\\archives");
                    File.Copy(projectPath + "\\info.json", gamePath + "\\mods\\" + fileNameProject + "\\info.json", true);
                    File.Copy(projectPath + "\\" + fileNameProject + ".archive", gamePath + "\\mods\\" + fileNameProject + "\\archives\\" + fileNameProject + ".archive", true);
                    File.Copy(projectPath + "\\" + fileNameProject + ".xl", gamePath + "\\mods\\" + fileNameProject + "\\archives\\" + fileNameProject + ".xl", true);
                }
                else
                {
                    Directory.CreateDirectory(gamePath + "\\archive\\pc\\mod");
                    File.Copy(projectPath + "\\" + fileNameProject + ".archive", gamePath + "\\archive\\pc\\mod\\" + fileNameProject + ".archive", true);
                    File.Copy(projectPath + "\\" + fileNameProject + ".xl", gamePath + "\\archive\\pc\\mod\\" + fileNameProject + ".xl", true);
                }

                // init.lua is installed only if the plugin folder already exists in the game. Its
                // mods\<project> subfolder is created as needed.
                if (File.Exists(projectPath + "\\init.lua") &&
                    Directory.Exists(gamePath + "\\bin\\x64\\plugins\\cyber_engine_tweaks"))
                {
                    Directory.CreateDirectory(gamePath + "\\bin\\x64\\plugins\\cyber_engine_tweaks\\mods\\" + fileNameProject);
                    File.Copy(projectPath + "\\init.lua", gamePath + "\\bin\\x64\\plugins\\cyber_engine_tweaks\\mods\\" + fileNameProject + "\\init.lua", true);
                }

                infoMessage.Content = "The files have been copied to your game folder.";
                ShowInfoMessage();
            }
            else
            {
                infoMessage.Content = "Existing files are in use and the mod can not be installed.";
                ShowInfoMessage();
            }
        }

        private void BtnReset_Click(object sender, RoutedEventArgs e)
        {
            ClearFields();
        }

        /// <summary>
        /// Asks for confirmation only when the item list is non-empty, and an empty project resets
        /// straight away. The reset clears the form, item data and project identity, makes the
        /// project fields editable again and reloads the path templates from Settings.Default.
        /// </summary>
        private void BtnNewProject_Click(object sender, RoutedEventArgs e)
        {
            if (listItems.Items.Count > 0)
            {
                MessageBoxResult result = MessageBox.Show("Create a new project?", "NEW PROJECT", MessageBoxButton.YesNo);

                if (result == MessageBoxResult.Yes)
                {
                    newProject = true;
                }
            }
            else
            {
                newProject = true;
            }

            if (newProject)
            {
                ClearFields();

                // The per-item collections are cleared together with listItems and saveItems so no
                // stale entry carries into the new project.
                lstItemID.Clear();
                lstItemName.Clear();
                lstItemDesc.Clear();
                lstItemType.Clear();
                lstItemQuality.Clear();
                lstItemVendor.Clear();
                lstEquipmentType.Clear();
                lstScaleToPlayer.Clear();
                lstIconicItem.Clear();

                lstIconPath.Clear();
                lstIconSlot.Clear();

                listItems.Items.Clear();
                saveItems.Clear();

                txtProjectID.Clear();
                txtProjectPath.Clear();

                txtAuthorID.IsEnabled = true;
                txtProjectID.IsEnabled = true;
                txtProjectPath.IsEnabled = true;
                btnProjectFolder.IsEnabled = true;

                // filePath and fileNameProject are emptied. Pack and install build their paths
                // from fileNameProject, so they must not run until a new name is set.
                filePath = "";
                fileNameProject = "";

                boxItemSlot.SelectedIndex = 0;
                boxQuality.SelectedIndex = 0;
                boxHair_F.SelectedIndex = 0;
                boxHair_M.SelectedIndex = 0;

                // Each template box is reloaded from its saved default and copied into its path_*
                // field, so box and field start equal and editable.
                txtLoc.Text = Settings.Default.Loc_EN;
                path_JSON = txtLoc.Text;
                txtLoc.IsEnabled = true;

                txtGroupENT.Text = Settings.Default.Group_ENT;
                path_G_ENT = txtGroupENT.Text;
                txtGroupENT.IsEnabled = true;

                txtGroupAPP.Text = Settings.Default.Group_APP;
                path_G_APP = txtGroupAPP.Text;
                txtGroupAPP.IsEnabled = true;

                txtItemENT.Text = Settings.Default.Item_ENT;
                path_ENT = txtItemENT.Text;
                txtItemENT.IsEnabled = true;

                txtIcons.Text = Settings.Default.Icons;
                path_Icons = txtIcons.Text;
                txtIcons.IsEnabled = true;

                txtItemsCSV.Text = Settings.Default.CSV_Items;
                path_CSV = txtItemsCSV.Text;
                txtItemsCSV.IsEnabled = true;

                // pathsAreSet is cleared and finalize, pack, install, share and save are disabled.
                // They cannot act on the empty project until something enables them again.
                pathsAreSet = false;

                btnFinalize.IsEnabled = false;
                btnPack.IsEnabled = false;
                btnInstall.IsEnabled = false;
                btnShare.IsEnabled = false;
                btnSave.IsEnabled = false;
            }
        }

        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            SaveData();
        }
    }
}
