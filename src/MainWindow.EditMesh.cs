/*
 * Loads a stored mesh entry back into its editor controls when the user clicks a section's edit
 * button or selects an entry in that section's mesh list. There are eight sections: female and
 * male, each with TPP, FPP, Partial and PartialFPP. Each section has its own block in the one
 * handler, and a block runs only when the sender belongs to that section and its list has a
 * selection. Values come from per-section string lists, read at the list's selected index, and are
 * copied into text boxes, check boxes and combo-box items. A decimal chunk-mask string is spread
 * across 64 check boxes. Only the edit button switches the window into edit mode, through
 * editModeMesh and ToggleButtonsEditMode. Selecting in the list just previews the stored values.
 */
using Microsoft.Win32;
using System;
using System.IO.Compression;
using System.Numerics;
using System.Windows;
using System.Windows.Controls;
using Forms = System.Windows.Forms;
using Keys = System.Windows.Forms.Keys;

namespace EasyItemAdditions
{
    public partial class MainWindow : Window
    {

        // BUTTONS

        #region buttons

        private void BtnEditMesh_Click(object sender, RoutedEventArgs e)
        {
            // The female TPP block runs for both its edit button and its mesh list. SelectedIndex
            // >= 0 guards against the -1 that WPF reports when nothing is selected, so every
            // lst_F_TPP_* lookup below gets a valid index.
            if ((sender == btnEditMesh_F_TPP || sender == lstMeshes_F_TPP) && lstMeshes_F_TPP.SelectedIndex >= 0)
            {
                // Resets the hair mesh selector to its first entry whenever a TPP entry is loaded,
                // before the hair branch further down decides whether the selector is shown.
                boxMeshSelection_F_TPP.SelectedIndex = 0;
                // Only a click on the edit button enters edit mode. When the list is the sender,
                // the block skips the lockdown and only copies values into the fields.
                if (sender == btnEditMesh_F_TPP)
                {
                    // Shows the section's own confirm and cancel buttons. Every other female tab
                    // and the whole male mesh tab control are disabled, so no other section can be
                    // changed while this edit is open.
                    btnConfirmEdit_F_TPP.Visibility = Visibility.Visible;
                    btnCancelEdit_F_TPP.Visibility = Visibility.Visible;
                    tabFPP_F.IsEnabled = false;
                    tabPartial_F.IsEnabled = false;
                    tabPartialFPP_F.IsEnabled = false;
                    tabHair_F.IsEnabled = false;
                    tabOverrides_F.IsEnabled = false;
                    meshTabs_M.IsEnabled = false;
                    btnRemoveMesh_F_TPP.IsEnabled = false;

                    // The list is disabled so the selected index, which the confirm step
                    // presumably relies on, cannot change while editing.
                    lstMeshes_F_TPP.IsEnabled = false;
                    // The flag is set before ToggleButtonsEditMode runs, because that method may
                    // read editModeMesh to decide which buttons to toggle.
                    editModeMesh = true;
                    ToggleButtonsEditMode();
                }
                // All lst_F_TPP_* lists are read at this same index. They must therefore stay
                // aligned with the items in lstMeshes_F_TPP, or the fields are filled from a
                // different entry.
                int index = lstMeshes_F_TPP.SelectedIndex;
                txtMeshLoc_F_TPP.Text = lst_F_TPP_MeshPath[index];
                txtAppName_F_TPP.Text = lst_F_TPP_AppName[index];
                // Flags are stored as strings. Only the exact text "1" checks the box; any other
                // value, including "0" or an empty string, clears it.
                if (lst_F_TPP_CastShadows[index] == "1")
                {
                    checkCastShadow_F_TPP.IsChecked = true;
                }
                else
                {
                    checkCastShadow_F_TPP.IsChecked = false;
                }
                // A hair entry ("1") shows the background, the mesh selector and the extra hair
                // path box. Otherwise all three are hidden, and Hidden keeps their layout space
                // reserved.
                if (lst_F_TPP_IsHair[index] == "1")
                {
                    checkHair_F_TPP.IsChecked = true;
                    boxMeshSelection_F_TPP.SelectedIndex = 0;
                    txtMeshLoc_F_BG.Visibility = Visibility.Visible;
                    boxMeshSelection_F_TPP.Visibility = Visibility.Visible;
                    txtMeshLoc_F_TPP_Hair.Visibility = Visibility.Visible;
                }
                else
                {
                    checkHair_F_TPP.IsChecked = false;
                    txtMeshLoc_F_BG.Visibility = Visibility.Hidden;
                    boxMeshSelection_F_TPP.Visibility = Visibility.Hidden;
                    txtMeshLoc_F_TPP_Hair.Visibility = Visibility.Hidden;
                }
                // The text "0" marks an entry with no rig path. In that case combo item 1 goes
                // back to the placeholder label ".rig". Otherwise the item shows the stored path.
                // The box must have at least three ComboBoxItem children for indexes 1 and 2.
                if (lst_F_TPP_RigPath[index] != "0")
                {
                    ((ComboBoxItem)boxMeshLoc_F_TPP.Items[1]).Content =
                        lst_F_TPP_RigPath[index];
                }
                else
                {
                    ((ComboBoxItem)boxMeshLoc_F_TPP.Items[1]).Content = ".rig";
                }
                // Same rule as the rig path, applied to combo item 2. The text "0" restores the
                // ".animgraph" label, and any other value is shown as it is stored.
                if (lst_F_TPP_AnimPath[index] != "0")
                {
                    ((ComboBoxItem)boxMeshLoc_F_TPP.Items[2]).Content =
                        lst_F_TPP_AnimPath[index];
                }
                else
                {
                    ((ComboBoxItem)boxMeshLoc_F_TPP.Items[2]).Content = ".animgraph";
                }


                // The chunk mask is stored as a decimal string. BigInteger.Parse throws on text
                // that is not a number, so a malformed entry stops the handler here with the
                // remaining controls only partly filled.
                BigInteger fnum = BigInteger.Parse(lst_F_TPP_ChunkMask[index]);
                BigInteger temp;

                // The loop peels off bits greedily from bit 63 down to bit 0. Check box Items[j-1]
                // stands for bit j-1. For example, "5": at j=3, 5-4=1, so item 2 is checked; at
                // j=2, 1-2<0, so item 1 is cleared; at j=1, 1-1=0, so item 0 is checked. All other
                // items are cleared.
                for (int j = 64; j > 0; j--)
                {
                    CheckBox checkExisting = (CheckBox)boxChunkMask_F_TPP.Items[j - 1];
                    // Math.Pow returns a double, but every power of two up to 2^63 is exact in a
                    // double, so the cast gives the exact BigInteger for all 64 bits.
                    temp = (BigInteger)Math.Pow(2, j - 1);
                    // A negative mask never passes this test, so every box is cleared. A mask of
                    // 2^64 or more passes at every step, so all 64 boxes are checked and the
                    // excess stays in fnum, unused.
                    if (fnum - temp >= 0)
                    {
                        checkExisting.IsChecked = true;

                        // Subtracting the bit that was just set is what keeps each later
                        // comparison testing only the lower bits that remain.
                        fnum -= temp;
                    }
                    else
                    {
                        checkExisting.IsChecked = false;
                    }
                }
            }

            // The female FPP block follows the same pattern as TPP but has no hair, rig or
            // animgraph fields. Only the mesh path, name, shadow flag and chunk mask are loaded.
            if ((sender == btnEditMesh_F_FPP || sender == lstMeshes_F_FPP) && lstMeshes_F_FPP.SelectedIndex >= 0)
            {

                // Entering edit mode here locks every female tab except FPP, and it also disables
                // the male mesh tab control.
                if (sender == btnEditMesh_F_FPP)
                {
                    btnConfirmEdit_F_FPP.Visibility = Visibility.Visible;
                    btnCancelEdit_F_FPP.Visibility = Visibility.Visible;
                    tabTPP_F.IsEnabled = false;
                    tabPartial_F.IsEnabled = false;
                    tabPartialFPP_F.IsEnabled = false;
                    tabHair_F.IsEnabled = false;
                    tabOverrides_F.IsEnabled = false;
                    meshTabs_M.IsEnabled = false;
                    btnRemoveMesh_F_FPP.IsEnabled = false;

                    lstMeshes_F_FPP.IsEnabled = false;
                    // The shared confirm button is disabled during the edit, so only this
                    // section's own confirm or cancel buttons can end it.
                    btnConfirmEdit.IsEnabled = false;
                    editModeMesh = true;
                    ToggleButtonsEditMode();
                }
                // The index must match positions in all lst_F_FPP_* lists, which have to stay the
                // same length as lstMeshes_F_FPP.
                int index = lstMeshes_F_FPP.SelectedIndex;
                txtMeshLoc_F_FPP.Text = lst_F_FPP_MeshPath[index];
                txtAppName_F_FPP.Text = lst_F_FPP_AppName[index];
                if (lst_F_FPP_CastShadows[index] == "1")
                {
                    checkCastShadow_F_FPP.IsChecked = true;
                }
                else
                {
                    checkCastShadow_F_FPP.IsChecked = false;
                }


                // The same 64-bit greedy decoding as above, this time filling boxChunkMask_F_FPP.
                // That box must hold at least 64 CheckBox items, or the cast or the index throws.
                BigInteger fnum = BigInteger.Parse(lst_F_FPP_ChunkMask[index]);
                BigInteger temp;

                for (int j = 64; j > 0; j--)
                {
                    CheckBox checkExisting = (CheckBox)boxChunkMask_F_FPP.Items[j - 1];
                    temp = (BigInteger)Math.Pow(2, j - 1);
                    if (fnum - temp >= 0)
                    {
                        checkExisting.IsChecked = true;

                        fnum -= temp;
                    }
                    else
                    {
                        checkExisting.IsChecked = false;
                    }
                }
            }

            // The female Partial block loads the same four kinds of value as FPP, from the
            // lst_F_Partial_* lists.
            if ((sender == btnEditMesh_F_Partial || sender == lstMeshes_F_Partial) && lstMeshes_F_Partial.SelectedIndex >= 0)
            {
                // Edit mode disables the female TPP, FPP, PartialFPP, Hair and Overrides tabs,
                // leaving Partial as the only active tab.
                if (sender == btnEditMesh_F_Partial)
                {
                    btnConfirmEdit_F_Partial.Visibility = Visibility.Visible;
                    btnCancelEdit_F_Partial.Visibility = Visibility.Visible;
                    tabTPP_F.IsEnabled = false;
                    tabFPP_F.IsEnabled = false;
                    tabPartialFPP_F.IsEnabled = false;
                    tabHair_F.IsEnabled = false;
                    tabOverrides_F.IsEnabled = false;
                    meshTabs_M.IsEnabled = false;
                    btnRemoveMesh_F_Partial.IsEnabled = false;

                    lstMeshes_F_Partial.IsEnabled = false;
                    btnConfirmEdit.IsEnabled = false;
                    editModeMesh = true;
                    ToggleButtonsEditMode();
                }
                int index = lstMeshes_F_Partial.SelectedIndex;
                txtMeshLoc_F_Partial.Text = lst_F_Partial_MeshPath[index];
                txtAppName_F_Partial.Text = lst_F_Partial_AppName[index];
                if (lst_F_Partial_CastShadows[index] == "1")
                {
                    checkCastShadow_F_Partial.IsChecked = true;
                }
                else
                {
                    checkCastShadow_F_Partial.IsChecked = false;
                }


                // Bits are decoded from the Partial mask, with bit n going to
                // boxChunkMask_F_Partial.Items[n].
                BigInteger fnum = BigInteger.Parse(lst_F_Partial_ChunkMask[index]);
                BigInteger temp;

                for (int j = 64; j > 0; j--)
                {
                    CheckBox checkExisting = (CheckBox)boxChunkMask_F_Partial.Items[j - 1];
                    temp = (BigInteger)Math.Pow(2, j - 1);
                    if (fnum - temp >= 0)
                    {
                        checkExisting.IsChecked = true;

                        fnum -= temp;
                    }
                    else
                    {
                        checkExisting.IsChecked = false;
                    }
                }
            }

            // The female PartialFPP block has the same structure as FPP and Partial, reading from
            // the lst_F_PartialFPP_* lists.
            if ((sender == btnEditMesh_F_PartialFPP || sender == lstMeshes_F_PartialFPP) && lstMeshes_F_PartialFPP.SelectedIndex >= 0)
            {

                if (sender == btnEditMesh_F_PartialFPP)
                {
                    btnConfirmEdit_F_PartialFPP.Visibility = Visibility.Visible;
                    btnCancelEdit_F_PartialFPP.Visibility = Visibility.Visible;
                    tabTPP_F.IsEnabled = false;
                    tabFPP_F.IsEnabled = false;
                    tabPartial_F.IsEnabled = false;
                    tabHair_F.IsEnabled = false;
                    tabOverrides_F.IsEnabled = false;
                    meshTabs_M.IsEnabled = false;
                    btnRemoveMesh_F_PartialFPP.IsEnabled = false;

                    lstMeshes_F_PartialFPP.IsEnabled = false;
                    btnConfirmEdit.IsEnabled = false;
                    editModeMesh = true;
                    ToggleButtonsEditMode();
                }
                int index = lstMeshes_F_PartialFPP.SelectedIndex;
                txtMeshLoc_F_PartialFPP.Text = lst_F_PartialFPP_MeshPath[index];
                txtAppName_F_PartialFPP.Text = lst_F_PartialFPP_AppName[index];
                if (lst_F_PartialFPP_CastShadows[index] == "1")
                {
                    checkCastShadow_F_PartialFPP.IsChecked = true;
                }
                else
                {
                    checkCastShadow_F_PartialFPP.IsChecked = false;
                }


                // For example, a stored mask of "1" checks only item 0. Each higher item finds the
                // remaining value too small and is cleared.
                BigInteger fnum = BigInteger.Parse(lst_F_PartialFPP_ChunkMask[index]);
                BigInteger temp;

                for (int j = 64; j > 0; j--)
                {
                    CheckBox checkExisting = (CheckBox)boxChunkMask_F_PartialFPP.Items[j - 1];
                    temp = (BigInteger)Math.Pow(2, j - 1);
                    if (fnum - temp >= 0)
                    {
                        checkExisting.IsChecked = true;

                        fnum -= temp;
                    }
                    else
                    {
                        checkExisting.IsChecked = false;
                    }
                }
            }

            // The male TPP block mirrors the female TPP block, including the hair, rig and
            // animgraph handling, but uses the M_ controls and lists.
            if ((sender == btnEditMesh_M_TPP || sender == lstMeshes_M_TPP) && lstMeshes_M_TPP.SelectedIndex >= 0)
            {
                // The male hair mesh selector is reset to its first entry every time, as on the
                // female side.
                boxMeshSelection_M_TPP.SelectedIndex = 0;
                if (sender == btnEditMesh_M_TPP)
                {
                    btnConfirmEdit_M_TPP.Visibility = Visibility.Visible;
                    btnCancelEdit_M_TPP.Visibility = Visibility.Visible;
                    tabFPP_M.IsEnabled = false;
                    tabPartial_M.IsEnabled = false;
                    tabPartialFPP_M.IsEnabled = false;
                    tabHair_M.IsEnabled = false;
                    tabOverrides_M.IsEnabled = false;
                    // The female mesh tab control is disabled, so the other gender's meshes cannot
                    // be changed during a male edit.
                    meshTabs_F.IsEnabled = false;
                    btnRemoveMesh_M_TPP.IsEnabled = false;

                    lstMeshes_M_TPP.IsEnabled = false;
                    btnConfirmEdit.IsEnabled = false;
                    editModeMesh = true;
                    ToggleButtonsEditMode();
                }
                int index = lstMeshes_M_TPP.SelectedIndex;
                txtMeshLoc_M_TPP.Text = lst_M_TPP_MeshPath[index];
                txtAppName_M_TPP.Text = lst_M_TPP_AppName[index];
                if (lst_M_TPP_CastShadows[index] == "1")
                {
                    checkCastShadow_M_TPP.IsChecked = true;
                }
                else
                {
                    checkCastShadow_M_TPP.IsChecked = false;
                }
                // A male hair entry shows txtMeshLoc_M_BG, the selector and the hair path box. A
                // non-hair entry hides them.
                if (lst_M_TPP_IsHair[index] == "1")
                {
                    checkHair_M_TPP.IsChecked = true;
                    boxMeshSelection_M_TPP.SelectedIndex = 0;
                    txtMeshLoc_M_BG.Visibility = Visibility.Visible;
                    boxMeshSelection_M_TPP.Visibility = Visibility.Visible;
                    txtMeshLoc_M_TPP_Hair.Visibility = Visibility.Visible;
                }
                else
                {
                    checkHair_M_TPP.IsChecked = false;
                    txtMeshLoc_M_BG.Visibility = Visibility.Hidden;
                    boxMeshSelection_M_TPP.Visibility = Visibility.Hidden;
                    txtMeshLoc_M_TPP_Hair.Visibility = Visibility.Hidden;
                }
                // The same "0" rule applies here. A stored rig path replaces the label of combo
                // item 1, and the text "0" restores ".rig".
                if (lst_M_TPP_RigPath[index] != "0")
                {
                    ((ComboBoxItem)boxMeshLoc_M_TPP.Items[1]).Content =
                        lst_M_TPP_RigPath[index];
                }
                else
                {
                    ((ComboBoxItem)boxMeshLoc_M_TPP.Items[1]).Content = ".rig";
                }
                if (lst_M_TPP_AnimPath[index] != "0")
                {
                    ((ComboBoxItem)boxMeshLoc_M_TPP.Items[2]).Content =
                        lst_M_TPP_AnimPath[index];
                }
                else
                {
                    ((ComboBoxItem)boxMeshLoc_M_TPP.Items[2]).Content = ".animgraph";
                }


                // The male TPP mask is decoded into boxChunkMask_M_TPP, from the highest bit down.
                BigInteger fnum = BigInteger.Parse(lst_M_TPP_ChunkMask[index]);
                BigInteger temp;

                for (int j = 64; j > 0; j--)
                {
                    CheckBox checkExisting = (CheckBox)boxChunkMask_M_TPP.Items[j - 1];
                    temp = (BigInteger)Math.Pow(2, j - 1);
                    if (fnum - temp >= 0)
                    {
                        checkExisting.IsChecked = true;

                        fnum -= temp;
                    }
                    else
                    {
                        checkExisting.IsChecked = false;
                    }
                }
            }

            // The male FPP block loads the path, name, shadow flag and chunk mask from the
            // lst_M_FPP_* lists.
            if ((sender == btnEditMesh_M_FPP || sender == lstMeshes_M_FPP) && lstMeshes_M_FPP.SelectedIndex >= 0)
            {

                if (sender == btnEditMesh_M_FPP)
                {
                    btnConfirmEdit_M_FPP.Visibility = Visibility.Visible;
                    btnCancelEdit_M_FPP.Visibility = Visibility.Visible;
                    tabTPP_M.IsEnabled = false;
                    tabPartial_M.IsEnabled = false;
                    tabPartialFPP_M.IsEnabled = false;
                    tabHair_M.IsEnabled = false;
                    tabOverrides_M.IsEnabled = false;
                    // The female mesh tabs are locked out for as long as the male FPP edit is
                    // open.
                    meshTabs_F.IsEnabled = false;
                    btnRemoveMesh_M_FPP.IsEnabled = false;

                    lstMeshes_M_FPP.IsEnabled = false;
                    btnConfirmEdit.IsEnabled = false;
                    editModeMesh = true;
                    ToggleButtonsEditMode();
                }
                int index = lstMeshes_M_FPP.SelectedIndex;
                txtMeshLoc_M_FPP.Text = lst_M_FPP_MeshPath[index];
                txtAppName_M_FPP.Text = lst_M_FPP_AppName[index];
                if (lst_M_FPP_CastShadows[index] == "1")
                {
                    checkCastShadow_M_FPP.IsChecked = true;
                }
                else
                {
                    checkCastShadow_M_FPP.IsChecked = false;
                }


                // A mask such as "6" checks items 2 and 1 (4 + 2) and clears item 0 and all higher
                // items.
                BigInteger fnum = BigInteger.Parse(lst_M_FPP_ChunkMask[index]);
                BigInteger temp;

                for (int j = 64; j > 0; j--)
                {
                    CheckBox checkExisting = (CheckBox)boxChunkMask_M_FPP.Items[j - 1];
                    temp = (BigInteger)Math.Pow(2, j - 1);
                    if (fnum - temp >= 0)
                    {
                        checkExisting.IsChecked = true;

                        fnum -= temp;
                    }
                    else
                    {
                        checkExisting.IsChecked = false;
                    }
                }
            }

            // The male Partial block has the same structure as the other non-TPP blocks and reads
            // from the lst_M_Partial_* lists.
            if ((sender == btnEditMesh_M_Partial || sender == lstMeshes_M_Partial) && lstMeshes_M_Partial.SelectedIndex >= 0)
            {
                if (sender == btnEditMesh_M_Partial)
                {
                    btnConfirmEdit_M_Partial.Visibility = Visibility.Visible;
                    btnCancelEdit_M_Partial.Visibility = Visibility.Visible;
                    tabTPP_M.IsEnabled = false;
                    tabFPP_M.IsEnabled = false;
                    tabPartialFPP_M.IsEnabled = false;
                    tabHair_M.IsEnabled = false;
                    tabOverrides_M.IsEnabled = false;
                    meshTabs_F.IsEnabled = false;
                    btnRemoveMesh_M_Partial.IsEnabled = false;

                    lstMeshes_M_Partial.IsEnabled = false;
                    btnConfirmEdit.IsEnabled = false;
                    editModeMesh = true;
                    ToggleButtonsEditMode();
                }
                int index = lstMeshes_M_Partial.SelectedIndex;
                txtMeshLoc_M_Partial.Text = lst_M_Partial_MeshPath[index];
                txtAppName_M_Partial.Text = lst_M_Partial_AppName[index];
                if (lst_M_Partial_CastShadows[index] == "1")
                {
                    checkCastShadow_M_Partial.IsChecked = true;
                }
                else
                {
                    checkCastShadow_M_Partial.IsChecked = false;
                }


                // Decodes into boxChunkMask_M_Partial. Any parse failure throws before the boxes
                // are touched, so they keep whatever the previous entry set.
                BigInteger fnum = BigInteger.Parse(lst_M_Partial_ChunkMask[index]);
                BigInteger temp;

                for (int j = 64; j > 0; j--)
                {
                    CheckBox checkExisting = (CheckBox)boxChunkMask_M_Partial.Items[j - 1];
                    temp = (BigInteger)Math.Pow(2, j - 1);
                    if (fnum - temp >= 0)
                    {
                        checkExisting.IsChecked = true;

                        fnum -= temp;
                    }
                    else
                    {
                        checkExisting.IsChecked = false;
                    }
                }
            }

            // The male PartialFPP block is the last of the eight. At most one block matches a
            // given sender, so the earlier blocks have no effect for this control.
            if ((sender == btnEditMesh_M_PartialFPP || sender == lstMeshes_M_PartialFPP) && lstMeshes_M_PartialFPP.SelectedIndex >= 0)
            {

                if (sender == btnEditMesh_M_PartialFPP)
                {
                    btnConfirmEdit_M_PartialFPP.Visibility = Visibility.Visible;
                    btnCancelEdit_M_PartialFPP.Visibility = Visibility.Visible;
                    tabTPP_M.IsEnabled = false;
                    tabFPP_M.IsEnabled = false;
                    tabPartial_M.IsEnabled = false;
                    tabHair_M.IsEnabled = false;
                    tabOverrides_M.IsEnabled = false;
                    meshTabs_F.IsEnabled = false;
                    btnRemoveMesh_M_PartialFPP.IsEnabled = false;

                    lstMeshes_M_PartialFPP.IsEnabled = false;
                    btnConfirmEdit.IsEnabled = false;
                    editModeMesh = true;
                    ToggleButtonsEditMode();
                }
                int index = lstMeshes_M_PartialFPP.SelectedIndex;
                txtMeshLoc_M_PartialFPP.Text = lst_M_PartialFPP_MeshPath[index];
                txtAppName_M_PartialFPP.Text = lst_M_PartialFPP_AppName[index];
                if (lst_M_PartialFPP_CastShadows[index] == "1")
                {
                    checkCastShadow_M_PartialFPP.IsChecked = true;
                }
                else
                {
                    checkCastShadow_M_PartialFPP.IsChecked = false;
                }


                // The male PartialFPP mask is parsed from its stored decimal text before the 64
                // boxes are set.
                BigInteger fnum = BigInteger.Parse(lst_M_PartialFPP_ChunkMask[index]);
                BigInteger temp;

                // The same loop from bit 63 down as in every other section, here filling
                // boxChunkMask_M_PartialFPP.
                for (int j = 64; j > 0; j--)
                {
                    CheckBox checkExisting = (CheckBox)boxChunkMask_M_PartialFPP.Items[j - 1];
                    temp = (BigInteger)Math.Pow(2, j - 1);
                    if (fnum - temp >= 0)
                    {
                        checkExisting.IsChecked = true;

                        fnum -= temp;
                    }
                    else
                    {
                        checkExisting.IsChecked = false;
                    }
                }
            }
        }
        #endregion
    }
}
