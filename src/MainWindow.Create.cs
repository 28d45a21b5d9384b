/*
 * Removes a selected mesh from one of eight per-body, per-view mesh lists, and runs the
 * create-item sequence. Creation goes through validation, then path resolution, then confirmation,
 * then item creation. These steps talk only through shared fields: CheckForErrors sets noErrors,
 * SetNamesAndPaths fills the path fields and sets pathsAreSet, and creationConfirmed is read after
 * ConfirmCreation. Each step depends on the one before it, so the call order in BtnCreate_Click
 * must hold.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using File = System.IO.File;
using System.IO.Compression;

namespace EasyItemAdditions
{
    public partial class MainWindow : Window
    {
        private void BtnRemoveMesh_Click(object sender, RoutedEventArgs e)
        {
            ListBox list;
            // isHair, rig and anim are assigned up front so the compiler sees them as definitely
            // assigned in the branches that never set them; only the two TPP branches use them.
            List<string> path, app, chunk, shadow, isHair, rig, anim;
            (isHair, rig, anim) = (lst_F_TPP_IsHair, lst_F_TPP_RigPath, lst_F_TPP_AnimPath);
            // The sender is matched by reference against the remove buttons. Any sender that
            // matches none falls through to the male PartialFPP lists.
            if (sender == btnRemoveMesh_F_TPP)
            {
                (list, path, app, chunk, shadow, isHair, rig, anim) = (lstMeshes_F_TPP, lst_F_TPP_MeshPath, lst_F_TPP_AppName, lst_F_TPP_ChunkMask, lst_F_TPP_CastShadows, lst_F_TPP_IsHair, lst_F_TPP_RigPath, lst_F_TPP_AnimPath);
            }
            else if (sender == btnRemoveMesh_F_FPP)
            {
                (list, path, app, chunk, shadow) = (lstMeshes_F_FPP, lst_F_FPP_MeshPath, lst_F_FPP_AppName, lst_F_FPP_ChunkMask, lst_F_FPP_CastShadows);
            }
            else if (sender == btnRemoveMesh_F_Partial)
            {
                (list, path, app, chunk, shadow) = (lstMeshes_F_Partial, lst_F_Partial_MeshPath, lst_F_Partial_AppName, lst_F_Partial_ChunkMask, lst_F_Partial_CastShadows);
            }
            else if (sender == btnRemoveMesh_F_PartialFPP)
            {
                (list, path, app, chunk, shadow) = (lstMeshes_F_PartialFPP, lst_F_PartialFPP_MeshPath, lst_F_PartialFPP_AppName, lst_F_PartialFPP_ChunkMask, lst_F_PartialFPP_CastShadows);
            }
            else if (sender == btnRemoveMesh_M_TPP)
            {
                (list, path, app, chunk, shadow, isHair, rig, anim) = (lstMeshes_M_TPP, lst_M_TPP_MeshPath, lst_M_TPP_AppName, lst_M_TPP_ChunkMask, lst_M_TPP_CastShadows, lst_M_TPP_IsHair, lst_M_TPP_RigPath, lst_M_TPP_AnimPath);
            }
            else if (sender == btnRemoveMesh_M_FPP)
            {
                (list, path, app, chunk, shadow) = (lstMeshes_M_FPP, lst_M_FPP_MeshPath, lst_M_FPP_AppName, lst_M_FPP_ChunkMask, lst_M_FPP_CastShadows);
            }
            else if (sender == btnRemoveMesh_M_Partial)
            {
                (list, path, app, chunk, shadow) = (lstMeshes_M_Partial, lst_M_Partial_MeshPath, lst_M_Partial_AppName, lst_M_Partial_ChunkMask, lst_M_Partial_CastShadows);
            }
            else
            {
                (list, path, app, chunk, shadow) = (lstMeshes_M_PartialFPP, lst_M_PartialFPP_MeshPath, lst_M_PartialFPP_AppName, lst_M_PartialFPP_ChunkMask, lst_M_PartialFPP_CastShadows);
            }
            // SelectedIndex is -1 when nothing is selected, so the click then does nothing.
            if (list.SelectedIndex >= 0)
            {
                // The mesh data is held in parallel lists that share the ListBox's index. Every
                // one must lose the same entry to stay aligned. The ListBox item is removed last
                // because SelectedIndex is read again for each list and would change once the item
                // is gone.
                path.RemoveAt(list.SelectedIndex);
                app.RemoveAt(list.SelectedIndex);
                chunk.RemoveAt(list.SelectedIndex);
                shadow.RemoveAt(list.SelectedIndex);
                // Only the TPP lists carry hair, rig and animation entries, so only they are
                // trimmed here.
                if (sender == btnRemoveMesh_F_TPP || sender == btnRemoveMesh_M_TPP)
                {
                    isHair.RemoveAt(list.SelectedIndex);
                    rig.RemoveAt(list.SelectedIndex);
                    anim.RemoveAt(list.SelectedIndex);
                }
                list.Items.Remove(list.SelectedItem);
                // Set after any successful removal, and never set when nothing was selected.
                editRecreateEnt = true;
            }
        }
        private void BtnCreate_Click(object sender, RoutedEventArgs e)
        {
            // CheckForErrors leaves its verdict in noErrors and shows its own message on failure.
            CheckForErrors();
            if (noErrors)
            {
                // Paths are resolved only once. Later clicks reuse the stored projectPath and path
                // fields, even if the text boxes have changed since.
                if (!pathsAreSet)
                {
                    SetNamesAndPaths();
                }
                ConfirmCreation();
                // creationConfirmed is the result of the confirmation step just above; creation is
                // skipped without it.
                if (creationConfirmed)
                {
                    CreateItem();
                    if (newProject)
                    {
                        newProject = false;
                    }
                    if (!pathsAreSet)
                    {
                        pathsAreSet = true;
                    }
                    infoMessage.Content = "The mod files have been created.";
                    ShowInfoMessage();
                    // With "run from batch" checked, the project's .cmd file is deleted after
                    // creation. For example, projectPath C:\Mods and fileNameProject A_P give
                    // C:\Mods\A_P.cmd.
                    if (checkRunFromBatch.IsChecked == true && File.Exists(projectPath + "\\" + fileNameProject + ".cmd"))
                    {
                        File.Delete(projectPath + "\\" + fileNameProject + ".cmd");
                    }
                }
            }
        }
        private void CheckForErrors()
        {
            // Reset first so a true left over from an earlier click can't let invalid input
            // through.
            noErrors = false;
            bool alreadyExisting = false;
            // Exact, case-sensitive match against the existing item IDs.
            foreach (string item in lstItemID)
            {
                if (item == txtItemID.Text)
                {
                    alreadyExisting = true;
                }
            }
            // The checks run in a fixed order, and only the first failing one shows a message.
            if (string.IsNullOrWhiteSpace(txtAuthorID.Text) || string.IsNullOrWhiteSpace(txtProjectID.Text))
            {
                infoMessage.Content = "The project needs to have an Author ID and a Project ID.";
                ShowInfoMessage();
            }
            else if (string.IsNullOrWhiteSpace(txtItemID.Text))
            {
                infoMessage.Content = "The Item ID is empty.";
                ShowInfoMessage();
            }
            else if (string.IsNullOrWhiteSpace(((ComboBoxItem)boxItemName.Items[0]).Content.ToString()))
            {
                infoMessage.Content = "The item needs a default (english) name.";
                ShowInfoMessage();
            }
            else if (lst_F_TPP_MeshPath.Count == 0 && lst_M_TPP_MeshPath.Count == 0)
            {
                infoMessage.Content = "No TPP (third person) meshes have been added. Add at least one.";
                ShowInfoMessage();
            }
            else if (!string.IsNullOrWhiteSpace(txtIconPath.Text) && !txtIconPath.Text.EndsWith(".inkatlas") && !txtIconPath.Text.EndsWith(".xbm") && !txtIconPath.Text.EndsWith(".png") && !txtIconPath.Text.EndsWith(".tga") && !txtIconPath.Text.EndsWith(".dds") && !txtIconPath.Text.EndsWith(".bmp") && !txtIconPath.Text.EndsWith(".jpg"))
            {
                infoMessage.Content = "The icon path does not end with a supported file format.";
                ShowInfoMessage();
            }
            else if ((txtIconPath.Text.EndsWith(".png") || txtIconPath.Text.EndsWith(".tga") || txtIconPath.Text.EndsWith(".dds") || txtIconPath.Text.EndsWith(".bmp") || txtIconPath.Text.EndsWith(".jpg")) && !File.Exists(txtIconPath.Text))
            {
                infoMessage.Content = "The icon image file does not exist.";
                ShowInfoMessage();
            }
            else if (txtIconPath.Text.EndsWith(".inkatlas") && string.IsNullOrWhiteSpace(txtIconSlot.Text))
            {
                infoMessage.Content = "If you add an inkatlas file, Icon Texture Slot can not be empty.";
                ShowInfoMessage();
            }
            else if (alreadyExisting && !editMode)
            {
                infoMessage.Content = "You already have an item with the same Item ID.";
                ShowInfoMessage();
            }
            else if (string.IsNullOrWhiteSpace(txtWkitPath.Text))
            {
                infoMessage.Content = "The path for WolvenKit.CLI is empty.";
                ShowInfoMessage();
            }
            else if ((txtWkitPath.Text != "wkit" && !txtWkitPath.Text.EndsWith("WolvenKit.CLI.exe")) || (txtWkitPath.Text.EndsWith("WolvenKit.CLI.exe") && !File.Exists(txtWkitPath.Text)))
            {
                infoMessage.Content = "The entered WolvenKit.CLI path is incorrect.";
                ShowInfoMessage();
            }
            else if (txtGroupENT.Text.Contains("[item]") || txtGroupAPP.Text.Contains("[item]") || txtItemsCSV.Text.Contains("[item]") || txtLoc.Text.Contains("[item]"))
            {
                infoMessage.Content = "Relative paths for shared files can not use the [item] tag.";
                ShowInfoMessage();
            }
            else
            {
                noErrors=true;
            }
        }
        private void SetNamesAndPaths()
        {
            // The project location is fixed only for a new project; for an existing one,
            // projectPath and filePath are kept as they are.
            if (newProject)
            {
                // Text containing ":\" is taken as an absolute path. Other non-empty text is a
                // folder name under exePath\Projects.
                if (txtProjectPath.Text.Contains(":\\"))
                {
                    projectPath = txtProjectPath.Text;
                    filePath = projectPath + "\\" + txtAuthorID.Text + "_" + txtProjectID.Text;
                }
                else if (!string.IsNullOrWhiteSpace(txtProjectPath.Text))
                {
                    projectPath = exePath + "\\Projects\\" + txtProjectPath.Text;
                    filePath = exePath + "\\Projects\\" + txtProjectPath.Text + "\\" + txtAuthorID.Text + "_" + txtProjectID.Text;
                }
                else
                {
                    // With an empty project path, the Project ID becomes the folder. For example,
                    // author A and project P give exePath\Projects\P, with filePath
                    // exePath\Projects\P\A_P.
                    projectPath = exePath + "\\Projects\\" + txtProjectID.Text;
                    filePath = exePath + "\\Projects\\" + txtProjectID.Text + "\\" + txtAuthorID.Text + "_" + txtProjectID.Text;
                }
            }
            fileNameProject = txtAuthorID.Text + "_" + txtProjectID.Text;
            // Only [author] and [project] are replaced, so [item] stays in the per-item paths. For
            // example, "[author]\[project]\[item].ent" with A and P becomes "A\P\[item].ent".
            path_G_ENT = txtGroupENT.Text;
            path_G_ENT = path_G_ENT.Replace("[author]", txtAuthorID.Text);
            path_G_ENT = path_G_ENT.Replace("[project]", txtProjectID.Text);
            path_G_APP = txtGroupAPP.Text;
            path_G_APP = path_G_APP.Replace("[author]", txtAuthorID.Text);
            path_G_APP = path_G_APP.Replace("[project]", txtProjectID.Text);
            path_ENT = txtItemENT.Text;
            path_ENT = path_ENT.Replace("[author]", txtAuthorID.Text);
            path_ENT = path_ENT.Replace("[project]", txtProjectID.Text);
            path_Icons = txtIcons.Text;
            path_Icons = path_Icons.Replace("[author]", txtAuthorID.Text);
            path_Icons = path_Icons.Replace("[project]", txtProjectID.Text);
            path_CSV = txtItemsCSV.Text;
            path_CSV = path_CSV.Replace("[author]", txtAuthorID.Text);
            path_CSV = path_CSV.Replace("[project]", txtProjectID.Text);
            path_JSON = txtLoc.Text;
            path_JSON = path_JSON.Replace("[author]", txtAuthorID.Text);
            path_JSON = path_JSON.Replace("[project]", txtProjectID.Text);
            // Marks the paths as resolved, so BtnCreate_Click skips this method on later clicks.
            pathsAreSet = true;
        }
    }
}
