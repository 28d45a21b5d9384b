/*
 * Turns a click on one of the mesh buttons into an add, an in-place edit or a cancel for one of
 * eight mesh groups. The three button kinds are female or male, and third-person, first-person,
 * partial or first-person partial. The handler first binds local aliases to that group's ListBox,
 * its parallel string lists and its input controls, then checks the typed mesh path. If the path
 * passes, it appends or overwrites one row across all the bound lists and the ListBox. Finally it
 * resets the inputs and calls ToggleButtonsEditMode. The editModeMesh and editRecreateEnt fields
 * are shared with the rest of the window.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace EasyItemAdditions
{
    public partial class MainWindow : Window
    {
        // Button events
        #region Button events

        // Add, edit and cancel buttons for meshes
        private void BtnAddMesh_Click(object sender, RoutedEventArgs e)
        {
            // Declare variables to avoid errors while building
            ListBox boxList = new ListBox();
            // The new lists and controls are only initial values. Each group branch below points
            // these locals at the window's own fields, so every later Add or index write changes
            // the stored data. Lists that a branch does not rebind stay local and are thrown away.
            List<string> list_MeshPath = new List<string>();
            List<string> list_AppName = new List<string>();
            List<string> list_ChunkMask = new List<string>();
            List<string> list_CastShadows = new List<string>();
            List<string> list_IsHair = new List<string>();
            List<string> list_RigPath = new List<string>();
            List<string> list_AnimPath = new List<string>();
            TextBox textBoxMeshPath = new TextBox();
            TextBox textBoxAppName = new TextBox();
            Label labelChunkMaskNum = new Label();
            ComboBox ComboBoxChunkMask = new ComboBox();
            CheckBox checkCastShadows = new CheckBox();
            CheckBox checkIsHair = new CheckBox();
            // Only the Confirm Edit buttons set this shared field back to true. If validation
            // fails, the method leaves without the reset at the end, so a failed confirm leaves
            // editModeMesh true.
            editModeMesh = false; // Ensure edit mode is off.
            bool cancelMesh = false; // Used for the cancel button
            // The gender stays "0" when the sender matches no group. In that case neither display
            // block below runs.
            string gender = "0";
            // Holds the row that was selected when Confirm Edit was pressed, so it can be selected
            // again after the row is replaced.
            int selectBeforeEdit = 0;

            // Fisrt person third person enabled meshes
            if (sender == btnAddMesh_F_TPP || sender == btnConfirmEdit_F_TPP || sender == btnCancelEdit_F_TPP)
            {
                // In every group, the Add button sets neither flag. It therefore runs in append
                // mode with validation on.
                if (sender == btnConfirmEdit_F_TPP)
                {
                    editModeMesh = true;
                    // This is read before any list or ListBox entry changes. It is used at the end
                    // to restore the selection.
                    selectBeforeEdit = lstMeshes_F_TPP.SelectedIndex;
                }
                if (sender == btnCancelEdit_F_TPP)
                {
                    cancelMesh = true;
                }
                // From here on, boxList and the list_ locals refer to this group's fields. The
                // entries at one index across these lists and the ListBox row describe the same
                // mesh.
                boxList = lstMeshes_F_TPP;
                list_MeshPath = lst_F_TPP_MeshPath;
                list_AppName = lst_F_TPP_AppName;
                list_ChunkMask = lst_F_TPP_ChunkMask;
                list_CastShadows = lst_F_TPP_CastShadows;
                // Only the two third-person groups bind IsHair, RigPath and AnimPath lists. The
                // other six groups keep just the four base lists.
                list_IsHair = lst_F_TPP_IsHair;
                list_RigPath = lst_F_TPP_RigPath;
                list_AnimPath = lst_F_TPP_AnimPath;
                textBoxMeshPath = txtMeshLoc_F_TPP;
                textBoxAppName = txtAppName_F_TPP;
                labelChunkMaskNum = txtChunkMask_F_TPP;
                ComboBoxChunkMask = boxChunkMask_F_TPP;
                checkCastShadows = checkCastShadow_F_TPP;
                checkIsHair = checkHair_F_TPP;
                // The gender picks which Item properties fill the ListBox row:
                // MeshPath_F/AppName_F for "f", MeshPath_M/AppName_M for "m".
                gender = "f";
            }
            // First Person only meshes
            else if (sender == btnAddMesh_F_FPP || sender == btnConfirmEdit_F_FPP || sender == btnCancelEdit_F_FPP)
            {
                if (sender == btnConfirmEdit_F_FPP)
                {
                    editModeMesh = true;
                    selectBeforeEdit = lstMeshes_F_FPP.SelectedIndex;
                }
                if (sender == btnCancelEdit_F_FPP)
                {
                    cancelMesh = true;
                }
                boxList = lstMeshes_F_FPP;
                list_MeshPath = lst_F_FPP_MeshPath;
                list_AppName = lst_F_FPP_AppName;
                list_ChunkMask = lst_F_FPP_ChunkMask;
                list_CastShadows = lst_F_FPP_CastShadows;
                textBoxMeshPath = txtMeshLoc_F_FPP;
                textBoxAppName = txtAppName_F_FPP;
                labelChunkMaskNum = txtChunkMask_F_FPP;
                ComboBoxChunkMask = boxChunkMask_F_FPP;
                checkCastShadows = checkCastShadow_F_FPP;
                // This group and the two later female groups bind checkHair_F_TPP as their hair
                // checkbox. The reset at the end therefore unchecks the third-person female hair
                // box when any of them is used.
                checkIsHair = checkHair_F_TPP;
                gender = "f";
            }
            // Partial meshes
            else if (sender == btnAddMesh_F_Partial || sender == btnConfirmEdit_F_Partial || sender == btnCancelEdit_F_Partial)
            {
                if (sender == btnConfirmEdit_F_Partial)
                {
                    editModeMesh = true;
                    selectBeforeEdit = lstMeshes_F_Partial.SelectedIndex;
                }
                if (sender == btnCancelEdit_F_Partial)
                {
                    cancelMesh = true;
                }
                boxList = lstMeshes_F_Partial;
                list_MeshPath = lst_F_Partial_MeshPath;
                list_AppName = lst_F_Partial_AppName;
                list_ChunkMask = lst_F_Partial_ChunkMask;
                list_CastShadows = lst_F_Partial_CastShadows;
                textBoxMeshPath = txtMeshLoc_F_Partial;
                textBoxAppName = txtAppName_F_Partial;
                labelChunkMaskNum = txtChunkMask_F_Partial;
                ComboBoxChunkMask = boxChunkMask_F_Partial;
                checkCastShadows = checkCastShadow_F_Partial;
                checkIsHair = checkHair_F_TPP;
                gender = "f";
            }
            // First Person Partial meshes
            else if (sender == btnAddMesh_F_PartialFPP || sender == btnConfirmEdit_F_PartialFPP || sender == btnCancelEdit_F_PartialFPP)
            {
                if (sender == btnConfirmEdit_F_PartialFPP)
                {
                    editModeMesh = true;
                    selectBeforeEdit = lstMeshes_F_PartialFPP.SelectedIndex;
                }
                if (sender == btnCancelEdit_F_PartialFPP)
                {
                    cancelMesh = true;
                }
                boxList = lstMeshes_F_PartialFPP;
                list_MeshPath = lst_F_PartialFPP_MeshPath;
                list_AppName = lst_F_PartialFPP_AppName;
                list_ChunkMask = lst_F_PartialFPP_ChunkMask;
                list_CastShadows = lst_F_PartialFPP_CastShadows;
                textBoxMeshPath = txtMeshLoc_F_PartialFPP;
                textBoxAppName = txtAppName_F_PartialFPP;
                labelChunkMaskNum = txtChunkMask_F_PartialFPP;
                ComboBoxChunkMask = boxChunkMask_F_PartialFPP;
                checkCastShadows = checkCastShadow_F_PartialFPP;
                checkIsHair = checkHair_F_TPP;
                gender = "f";
            }
            // FIrst person third person male meshes
            else if (sender == btnAddMesh_M_TPP || sender == btnConfirmEdit_M_TPP || sender == btnCancelEdit_M_TPP)
            {
                if (sender == btnConfirmEdit_M_TPP)
                {
                    editModeMesh = true;
                    selectBeforeEdit = lstMeshes_M_TPP.SelectedIndex;
                }
                if (sender == btnCancelEdit_M_TPP)
                {
                    cancelMesh = true;
                }
                boxList = lstMeshes_M_TPP;
                list_MeshPath = lst_M_TPP_MeshPath;
                list_AppName = lst_M_TPP_AppName;
                list_ChunkMask = lst_M_TPP_ChunkMask;
                list_CastShadows = lst_M_TPP_CastShadows;
                list_IsHair = lst_M_TPP_IsHair;
                list_RigPath = lst_M_TPP_RigPath;
                list_AnimPath = lst_M_TPP_AnimPath;
                textBoxMeshPath = txtMeshLoc_M_TPP;
                textBoxAppName = txtAppName_M_TPP;
                labelChunkMaskNum = txtChunkMask_M_TPP;
                ComboBoxChunkMask = boxChunkMask_M_TPP;
                checkCastShadows = checkCastShadow_M_TPP;
                checkIsHair = checkHair_M_TPP;
                // The male third-person group is the only male group that binds the hair, rig and
                // animgraph lists.
                gender = "m";
            }
            // First Person male meshes
            else if (sender == btnAddMesh_M_FPP || sender == btnConfirmEdit_M_FPP || sender == btnCancelEdit_M_FPP)
            {
                if (sender == btnConfirmEdit_M_FPP)
                {
                    editModeMesh = true;
                    selectBeforeEdit = lstMeshes_M_FPP.SelectedIndex;
                }
                if (sender == btnCancelEdit_M_FPP)
                {
                    cancelMesh = true;
                }
                boxList = lstMeshes_M_FPP;
                list_MeshPath = lst_M_FPP_MeshPath;
                list_AppName = lst_M_FPP_AppName;
                list_ChunkMask = lst_M_FPP_ChunkMask;
                list_CastShadows = lst_M_FPP_CastShadows;
                textBoxMeshPath = txtMeshLoc_M_FPP;
                textBoxAppName = txtAppName_M_FPP;
                labelChunkMaskNum = txtChunkMask_M_FPP;
                ComboBoxChunkMask = boxChunkMask_M_FPP;
                checkCastShadows = checkCastShadow_M_FPP;
                // The male first-person, partial and first-person partial groups bind
                // checkHair_M_TPP, so their resets also uncheck the third-person male hair box.
                checkIsHair = checkHair_M_TPP;
                gender = "m";
            }
            // Male meshes partial meshes
            else if (sender == btnAddMesh_M_Partial || sender == btnConfirmEdit_M_Partial || sender == btnCancelEdit_M_Partial)
            {
                if (sender == btnConfirmEdit_M_Partial)
                {
                    editModeMesh = true;
                    selectBeforeEdit = lstMeshes_M_Partial.SelectedIndex;
                }
                if (sender == btnCancelEdit_M_Partial)
                {
                    cancelMesh = true;
                }
                boxList = lstMeshes_M_Partial;
                list_MeshPath = lst_M_Partial_MeshPath;
                list_AppName = lst_M_Partial_AppName;
                list_ChunkMask = lst_M_Partial_ChunkMask;
                list_CastShadows = lst_M_Partial_CastShadows;
                textBoxMeshPath = txtMeshLoc_M_Partial;
                textBoxAppName = txtAppName_M_Partial;
                labelChunkMaskNum = txtChunkMask_M_Partial;
                ComboBoxChunkMask = boxChunkMask_M_Partial;
                checkCastShadows = checkCastShadow_M_Partial;
                checkIsHair = checkHair_M_TPP;
                gender = "m";
            }
            // Male meshes first person partial meshes
            else if (sender == btnAddMesh_M_PartialFPP || sender == btnConfirmEdit_M_PartialFPP || sender == btnCancelEdit_M_PartialFPP)
            {
                if (sender == btnConfirmEdit_M_PartialFPP)
                {
                    editModeMesh = true;
                    selectBeforeEdit = lstMeshes_M_PartialFPP.SelectedIndex;
                }
                if (sender == btnCancelEdit_M_PartialFPP)
                {
                    cancelMesh = true;
                }
                boxList = lstMeshes_M_PartialFPP;
                list_MeshPath = lst_M_PartialFPP_MeshPath;
                list_AppName = lst_M_PartialFPP_AppName;
                list_ChunkMask = lst_M_PartialFPP_ChunkMask;
                list_CastShadows = lst_M_PartialFPP_CastShadows;
                textBoxMeshPath = txtMeshLoc_M_PartialFPP;
                textBoxAppName = txtAppName_M_PartialFPP;
                labelChunkMaskNum = txtChunkMask_M_PartialFPP;
                ComboBoxChunkMask = boxChunkMask_M_PartialFPP;
                checkCastShadows = checkCastShadow_M_PartialFPP;
                checkIsHair = checkHair_M_TPP;
                gender = "m";
            }

            // Add the mesh
            if (textBoxMeshPath.Text.Contains(":\\") && cancelMesh == false)
            {
                // The first three characters are echoed in the message. For "C:\meshes\a.mesh",
                // path is "C:\" and the user sees that drive prefix quoted. Cancel skips this
                // check, as it does every other check below.
                string path = textBoxMeshPath.Text.Substring(0, 3);
                infoMessage.Content = $"Mesh paths can not include \"{path}\".";
                ShowInfoMessage();
            }
            else if (!string.IsNullOrWhiteSpace(textBoxMeshPath.Text) && !textBoxMeshPath.Text.EndsWith(".mesh") && cancelMesh == false)
            {
                // A non-empty path such as "body.msh" is rejected here. Whitespace-only text skips
                // this check and the next, and also fails the save condition.
                infoMessage.Content = "Meshes need to end with \".mesh\".";
                ShowInfoMessage();
            }
            else if (!string.IsNullOrWhiteSpace(textBoxMeshPath.Text) && string.IsNullOrWhiteSpace(textBoxAppName.Text) && cancelMesh == false)
            {
                // An empty path with no cancel matches none of these branches, so the click does
                // nothing. Nothing is stored, cleared or toggled.
                infoMessage.Content = "Meshes need an appearance name. You can set it to \"default\".";
                ShowInfoMessage();
            }
            else if (!string.IsNullOrWhiteSpace(textBoxMeshPath.Text) || cancelMesh == true)
            {
                // Do not update lists if cancel button is pressed
                if (cancelMesh == false)
                {
                    // In edit mode, the ListBox's current selection decides which row is
                    // overwritten. A SelectedIndex of -1 would make the list indexers throw, so a
                    // row must be selected.
                    if (editModeMesh == true)
                    {
                        // Overwrite the data of the selected mesh
                        int index = boxList.SelectedIndex;
                        // The same index is written in every bound list, which keeps the parallel
                        // lists aligned with the ListBox rows.
                        list_MeshPath[index] = textBoxMeshPath.Text;
                        list_AppName[index] = textBoxAppName.Text;
                        list_ChunkMask[index] = labelChunkMaskNum.Content.ToString();
                        // The checkbox state is stored as "1" when checked and "0" when unchecked
                        // or null, because Convert.ToInt32 turns a boxed null into 0.
                        list_CastShadows[index] = Convert.ToInt32(checkCastShadows.IsChecked).ToString();
                        // Only the two third-person Confirm Edit buttons rewrite the hair fields.
                        // The other groups have no such lists bound.
                        if (sender == btnConfirmEdit_F_TPP)
                        {
                            list_IsHair[index] = Convert.ToInt32(checkIsHair.IsChecked).ToString();
                            // Item 1 of boxMeshLoc_F_TPP carries the rig path as its Content. The
                            // reset at the end puts ".rig" back there as a placeholder.
                            string rigPath = (string)((ComboBoxItem)boxMeshLoc_F_TPP.Items[1]).Content;
                            // A rig path is kept only when hair is checked and the text is a real
                            // name ending in ".rig". "hair.rig" is stored, while the bare
                            // placeholder ".rig", an empty value or "hair.txt" fall to "0".
                            if (checkIsHair.IsChecked == true && !string.IsNullOrEmpty(rigPath) && rigPath != ".rig" && rigPath.EndsWith(".rig"))
                            {
                                list_RigPath[index] = rigPath;
                            }
                            else
                            {
                                // "0" marks that this mesh has no rig path.
                                list_RigPath[index] = "0";
                            }
                            // Item 2 holds the animgraph path. It follows the same rule, with
                            // ".animgraph" as its placeholder.
                            string animPath = (string)((ComboBoxItem)boxMeshLoc_F_TPP.Items[2]).Content;
                            if (checkIsHair.IsChecked == true && !string.IsNullOrEmpty(animPath) && animPath != ".animgraph" && animPath.EndsWith(".animgraph"))
                            {
                                list_AnimPath[index] = animPath;
                            }
                            else
                            {
                                list_AnimPath[index] = "0";
                            }
                        }
                        // This is the male third-person counterpart, reading from
                        // boxMeshLoc_M_TPP.
                        if (sender == btnConfirmEdit_M_TPP)
                        {
                            list_IsHair[index] = Convert.ToInt32(checkIsHair.IsChecked).ToString();
                            string rigPath = (string)((ComboBoxItem)boxMeshLoc_M_TPP.Items[1]).Content;
                            if (checkIsHair.IsChecked == true && !string.IsNullOrEmpty(rigPath) && rigPath != ".rig" && rigPath.EndsWith(".rig"))
                            {
                                list_RigPath[index] = rigPath;
                            }
                            else
                            {
                                list_RigPath[index] = "0";
                            }
                            string animPath = (string)((ComboBoxItem)boxMeshLoc_M_TPP.Items[2]).Content;
                            if (checkIsHair.IsChecked == true && !string.IsNullOrEmpty(animPath) && animPath != ".animgraph" && animPath.EndsWith(".animgraph"))
                            {
                                list_AnimPath[index] = animPath;
                            }
                            else
                            {
                                list_AnimPath[index] = "0";
                            }
                        }
                    }
                    else
                    {
                        // Appending to every bound list at once keeps each list's count equal to
                        // the number of rows in boxList.
                        list_MeshPath.Add(textBoxMeshPath.Text);
                        list_AppName.Add(textBoxAppName.Text);
                        list_ChunkMask.Add(labelChunkMaskNum.Content.ToString());
                        list_CastShadows.Add(Convert.ToInt32(checkCastShadows.IsChecked).ToString());
                        // The hair, rig and animgraph lists get an entry only for the third-person
                        // Add buttons. In those two groups these lists grow in step with the base
                        // lists.
                        if (sender == btnAddMesh_F_TPP)
                        {
                            list_IsHair.Add(Convert.ToInt32(checkIsHair.IsChecked).ToString());
                            // This uses the same acceptance rule as the edit path, reading item
                            // 1's Content for each test. The order of the && terms changes
                            // nothing, because none of them throws on a non-null string.
                            if (!string.IsNullOrEmpty((string)((ComboBoxItem)boxMeshLoc_F_TPP.Items[1]).Content) && (string)((ComboBoxItem)boxMeshLoc_F_TPP.Items[1]).Content != ".rig" && checkIsHair.IsChecked == true && ((string)((ComboBoxItem)boxMeshLoc_F_TPP.Items[1]).Content).EndsWith(".rig"))
                            {
                                list_RigPath.Add((string)((ComboBoxItem)boxMeshLoc_F_TPP.Items[1]).Content);
                            }
                            else
                            {
                                // A rejected or placeholder rig path is stored as "0".
                                list_RigPath.Add("0");
                            }
                            if (!string.IsNullOrEmpty((string)((ComboBoxItem)boxMeshLoc_F_TPP.Items[2]).Content) && (string)((ComboBoxItem)boxMeshLoc_F_TPP.Items[2]).Content != ".animgraph" && checkIsHair.IsChecked == true && ((string)((ComboBoxItem)boxMeshLoc_F_TPP.Items[2]).Content).EndsWith(".animgraph"))
                            {
                                list_AnimPath.Add((string)((ComboBoxItem)boxMeshLoc_F_TPP.Items[2]).Content);
                            }
                            else
                            {
                                list_AnimPath.Add("0");
                            }
                        }
                        // This is the male third-person counterpart, reading from
                        // boxMeshLoc_M_TPP.
                        if (sender == btnAddMesh_M_TPP)
                        {
                            list_IsHair.Add(Convert.ToInt32(checkIsHair.IsChecked).ToString());
                            if (!string.IsNullOrEmpty((string)((ComboBoxItem)boxMeshLoc_M_TPP.Items[1]).Content) && (string)((ComboBoxItem)boxMeshLoc_M_TPP.Items[1]).Content != ".rig" && checkIsHair.IsChecked == true && ((string)((ComboBoxItem)boxMeshLoc_M_TPP.Items[1]).Content).EndsWith(".rig"))
                            {
                                list_RigPath.Add((string)((ComboBoxItem)boxMeshLoc_M_TPP.Items[1]).Content);
                            }
                            else
                            {
                                list_RigPath.Add("0");
                            }
                            if (!string.IsNullOrEmpty((string)((ComboBoxItem)boxMeshLoc_M_TPP.Items[2]).Content) && (string)((ComboBoxItem)boxMeshLoc_M_TPP.Items[2]).Content != ".animgraph" && checkIsHair.IsChecked == true && ((string)((ComboBoxItem)boxMeshLoc_M_TPP.Items[2]).Content).EndsWith(".animgraph"))
                            {
                                list_AnimPath.Add((string)((ComboBoxItem)boxMeshLoc_M_TPP.Items[2]).Content);
                            }
                            else
                            {
                                list_AnimPath.Add("0");
                            }
                        }
                    }
                    // Each ListBox row is a one-element List<Item>, which carries only the mesh
                    // path and appearance name shown in that row.
                    if (gender == "f")
                    {
                        List<Item> items = new List<Item>
                        {
                            new Item { MeshPath_F = textBoxMeshPath.Text, AppName_F = textBoxAppName.Text }
                        };
                        if (editModeMesh == true)
                        {
                            if (gender == "f")
                            {
                                // The entry at the selected index is replaced in place, so the row
                                // keeps its position and stays lined up with the lists written
                                // above.
                                boxList.Items[boxList.SelectedIndex] = items;
                            }
                        }
                        else
                        {
                            // New rows go on the end, matching the Add calls on the lists.
                            boxList.Items.Add(items);
                        }
                    }
                    // The male row uses the male properties, so a female and a male row with the
                    // same text are still set through different fields.
                    if (gender == "m")
                    {
                        List<Item> items = new List<Item>
                        {
                            new Item { MeshPath_M = textBoxMeshPath.Text, AppName_M = textBoxAppName.Text}
                        };
                        if (editModeMesh == true)
                        {
                            // Male
                            if (gender == "m")
                            {
                                boxList.Items[boxList.SelectedIndex] = items;
                            }
                        }
                        else
                        {
                            boxList.Items.Add(items);
                        }
                    }
                    // This flag is set only after a saved add or edit. Cancel leaves it untouched.
                    editRecreateEnt = true;
                }

                // Reselect list item before editing
                if (editModeMesh == true)
                {
                    // Replacing the selected ListBox entry can drop the selection, so the index
                    // captured before the edit is set again. After a cancel, editModeMesh is false
                    // and this is skipped.
                    boxList.SelectedIndex = selectBeforeEdit;
                }

                // Clear boxes
                textBoxMeshPath.Clear();
                // The appearance name goes back to "default", which passes the appearance-name
                // check for the next mesh.
                textBoxAppName.Text = "default";

                // Enable ALL LODS
                foreach (CheckBox checkBox in ComboBoxChunkMask.Items)
                {
                    // Every item in the chunk mask ComboBox is cast to CheckBox. Any other item
                    // type there would make this cast throw.
                    checkBox.IsChecked = true;
                }

                // Disable Cast Shadows and Hair
                checkCastShadows.IsChecked = false;
                // These resets run on cancel too, so Cancel Edit also discards whatever was typed
                // or ticked.
                checkIsHair.IsChecked = false;

                // Set ChunkMask to 0
                ComboBoxChunkMask.SelectedIndex = 0;

                // Set 3rd person mesh selection to 0 and hide mesh path box
                if (sender == btnAddMesh_F_TPP || sender == btnConfirmEdit_F_TPP || sender == btnCancelEdit_F_TPP)
                {
                    // Only the third-person groups have a mesh selection box and the hair
                    // rig/animgraph entries to hide and reset.
                    boxMeshSelection_F_TPP.SelectedIndex = 0;
                    txtMeshLoc_F_TPP.Clear();
                    txtMeshLoc_F_BG.Visibility = Visibility.Hidden;
                    boxMeshSelection_F_TPP.Visibility = Visibility.Hidden;
                    txtMeshLoc_F_TPP_Hair.Visibility = Visibility.Hidden;

                    // Reset rig and animgraph names to file extension
                    ((ComboBoxItem)boxMeshLoc_F_TPP.Items[1]).Content = ".rig";
                    ((ComboBoxItem)boxMeshLoc_F_TPP.Items[2]).Content = ".animgraph";
                }
                // This is the male third-person counterpart of the reset above. It restores the
                // ".rig" and ".animgraph" placeholders that the acceptance rule treats as empty.
                if (sender == btnAddMesh_M_TPP || sender == btnConfirmEdit_M_TPP || sender == btnCancelEdit_M_TPP)
                {
                    boxMeshSelection_M_TPP.SelectedIndex = 0;
                    txtMeshLoc_M_TPP.Clear();
                    txtMeshLoc_M_BG.Visibility = Visibility.Hidden;
                    boxMeshSelection_M_TPP.Visibility = Visibility.Hidden;
                    txtMeshLoc_M_TPP_Hair.Visibility = Visibility.Hidden;

                    // Reset rig and animgraph names to file extension
                    ((ComboBoxItem)boxMeshLoc_M_TPP.Items[1]).Content = ".rig";
                    ((ComboBoxItem)boxMeshLoc_M_TPP.Items[2]).Content = ".animgraph";
                }

                // Turn off edit mode just in case
                editModeMesh = false;

                // Toogle buttons
                ToggleButtonsEditMode();
            }
        }

        #endregion
    }
}
