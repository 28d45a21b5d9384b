/*
 * Returns the item editor to a blank state and sets which buttons and lists are available in
 * normal mode, item-edit mode, mesh-edit mode and override-edit mode. ClearFields empties every
 * text box, per-mesh parallel list and ListBox, restores checkbox defaults, resets shared fields
 * such as editFile and gender, and collapses the optional mesh tabs. ToggleButtonsEditMode reads
 * the editMode, editModeMesh and editModeEnt flags and runs its blocks in order, so a later block
 * can overwrite what an earlier one set. It has to be called again whenever those flags change.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace EasyItemAdditions;

public partial class MainWindow
{
    /// <summary>
    /// Resets every input of the item form and the shared state that ConfirmCreation reads. It does
    /// not touch the project path boxes, listItems or deleteItems.
    /// </summary>
    private void ClearFields()
    {
        txtItemID.Clear();
        boxLocSelection.SelectedIndex = 0;

        // Entries 0 to 17 get their Content reassigned, so the box needs at least 18 items or the
        // indexer throws. Entry 0 is selected and blanked, and the rest get back fixed language
        // labels.
        boxItemName.SelectedIndex = 0;
        txtItemName.Clear();
        ((ComboBoxItem)boxItemName.Items[0]).Content = "";
        ((ComboBoxItem)boxItemName.Items[1]).Content = "Polish";
        ((ComboBoxItem)boxItemName.Items[2]).Content = "German";
        ((ComboBoxItem)boxItemName.Items[3]).Content = "French";
        ((ComboBoxItem)boxItemName.Items[4]).Content = "Spanish";
        ((ComboBoxItem)boxItemName.Items[5]).Content = "Italian";
        ((ComboBoxItem)boxItemName.Items[6]).Content = "Czech";
        ((ComboBoxItem)boxItemName.Items[7]).Content = "Hungarian";
        ((ComboBoxItem)boxItemName.Items[8]).Content = "Latin American Spanish";
        ((ComboBoxItem)boxItemName.Items[9]).Content = "Brazilian Portuguese";
        ((ComboBoxItem)boxItemName.Items[10]).Content = "Korean";
        ((ComboBoxItem)boxItemName.Items[11]).Content = "Japanese";
        ((ComboBoxItem)boxItemName.Items[12]).Content = "Thai";
        ((ComboBoxItem)boxItemName.Items[13]).Content = "Simplified Chinese";
        ((ComboBoxItem)boxItemName.Items[14]).Content = "Traditional Chinese";
        ((ComboBoxItem)boxItemName.Items[15]).Content = "Turkish";
        ((ComboBoxItem)boxItemName.Items[16]).Content = "Arabic";
        ((ComboBoxItem)boxItemName.Items[17]).Content = "Russian";

        boxItemDesc.SelectedIndex = 0;
        txtItemDesc.Clear();
        // Unlike the name box, every description entry has its Content blanked rather than
        // relabelled.
        foreach (ComboBoxItem item in boxItemDesc.Items) item.Content = "";

        boxIconSelection.SelectedIndex = 0;
        boxIconPath.SelectedIndex = 0;
        // ConfirmCreation reads boxIconPath entry 0's Content as the main icon path and entry 1's
        // as the second one. Setting entry 0 to empty and entry 1 to a sentence with no image
        // extension makes ConfirmCreation treat the item as having a single icon, so its
        // iconPathSExt stays false.
        txtIconPath.Clear();
        ((ComboBoxItem)boxIconPath.Items[0]).Content = "";
        ((ComboBoxItem)boxIconPath.Items[1]).Content = "Add a second (male) icon. This is optional.";
        boxIconSlot.SelectedIndex = 0;
        txtIconSlot.Clear();
        foreach (ComboBoxItem item in boxIconSlot.Items) item.Content = "";

        // boxVendor holds CheckBox items directly, so the foreach casts each entry to CheckBox; an
        // entry of any other type would throw InvalidCastException.
        foreach (CheckBox vendor in boxVendor.Items) vendor.IsChecked = false;
        boxEquipmentSlot.SelectedIndex = 0;

        // Each mesh section pairs a ListBox with parallel lists: path, appearance name, chunk
        // mask, shadows and, for TPP, hair, rig and animation paths. They are cleared together so
        // the visible rows and stored columns keep the same count, because ConfirmCreation reads
        // the path list count in some checks and the ListBox count in others.
        lstMeshes_F_TPP.Items.Clear();
        lst_F_TPP_MeshPath.Clear();
        lst_F_TPP_AppName.Clear();
        lst_F_TPP_ChunkMask.Clear();
        lst_F_TPP_CastShadows.Clear();
        lst_F_TPP_IsHair.Clear();
        lst_F_TPP_RigPath.Clear();
        lst_F_TPP_AnimPath.Clear();
        txtMeshLoc_F_TPP.Clear();
        // The appearance name box is reset to "default" rather than emptied, and every section
        // below does the same.
        txtAppName_F_TPP.Text = "default";
        // Chunk mask boxes default to all checked and visual tags to none checked. With no tags
        // checked, ConfirmCreation's bit sum for visual tags comes out as "0".
        foreach (CheckBox item in boxChunkMask_F_TPP.Items) item.IsChecked = true;
        foreach (CheckBox item in boxVisualTags_F.Items) item.IsChecked = false;
        checkCastShadow_F_TPP.IsChecked = false;
        checkHair_F_TPP.IsChecked = false;
        // The background mesh box, mesh selector and hair path box are set to Hidden, not
        // Collapsed, so they keep their layout space. Entries 1 and 2 of the mesh location box
        // then get their ".rig" and ".animgraph" Content back, and entry 0 is left as it is.
        txtMeshLoc_F_BG.Visibility = Visibility.Hidden;
        boxMeshSelection_F_TPP.Visibility = Visibility.Hidden;
        txtMeshLoc_F_TPP_Hair.Visibility = Visibility.Hidden;
        ((ComboBoxItem)boxMeshLoc_F_TPP.Items[1]).Content = ".rig";
        ((ComboBoxItem)boxMeshLoc_F_TPP.Items[2]).Content = ".animgraph";

        // The male TPP section mirrors the female one field for field.
        lstMeshes_M_TPP.Items.Clear();
        lst_M_TPP_MeshPath.Clear();
        lst_M_TPP_AppName.Clear();
        lst_M_TPP_ChunkMask.Clear();
        lst_M_TPP_CastShadows.Clear();
        lst_M_TPP_IsHair.Clear();
        lst_M_TPP_RigPath.Clear();
        lst_M_TPP_AnimPath.Clear();
        txtMeshLoc_M_TPP.Clear();
        txtAppName_M_TPP.Text = "default";
        foreach (CheckBox item in boxChunkMask_M_TPP.Items) item.IsChecked = true;
        foreach (CheckBox item in boxVisualTags_M.Items) item.IsChecked = false;
        checkCastShadow_M_TPP.IsChecked = false;
        checkHair_M_TPP.IsChecked = false;
        txtMeshLoc_M_BG.Visibility = Visibility.Hidden;
        boxMeshSelection_M_TPP.Visibility = Visibility.Hidden;
        txtMeshLoc_M_TPP_Hair.Visibility = Visibility.Hidden;
        ((ComboBoxItem)boxMeshLoc_M_TPP.Items[1]).Content = ".rig";
        ((ComboBoxItem)boxMeshLoc_M_TPP.Items[2]).Content = ".animgraph";

        // First-person and partial sections have no hair, rig, animation or visual tag data, so
        // only their path, name, mask and shadow values are reset.
        lstMeshes_F_FPP.Items.Clear();
        lst_F_FPP_MeshPath.Clear();
        lst_F_FPP_AppName.Clear();
        lst_F_FPP_ChunkMask.Clear();
        lst_F_FPP_CastShadows.Clear();
        txtMeshLoc_F_FPP.Clear();
        txtAppName_F_FPP.Text = "default";
        foreach (CheckBox item in boxChunkMask_F_FPP.Items) item.IsChecked = true;
        checkCastShadow_F_FPP.IsChecked = false;

        lstMeshes_M_FPP.Items.Clear();
        lst_M_FPP_MeshPath.Clear();
        lst_M_FPP_AppName.Clear();
        lst_M_FPP_ChunkMask.Clear();
        lst_M_FPP_CastShadows.Clear();
        txtMeshLoc_M_FPP.Clear();
        txtAppName_M_FPP.Text = "default";
        foreach (CheckBox item in boxChunkMask_M_FPP.Items) item.IsChecked = true;
        checkCastShadow_M_FPP.IsChecked = false;

        lstMeshes_F_Partial.Items.Clear();
        lst_F_Partial_MeshPath.Clear();
        lst_F_Partial_AppName.Clear();
        lst_F_Partial_ChunkMask.Clear();
        lst_F_Partial_CastShadows.Clear();
        txtMeshLoc_F_Partial.Clear();
        txtAppName_F_Partial.Text = "default";
        foreach (CheckBox item in boxChunkMask_F_Partial.Items) item.IsChecked = true;
        checkCastShadow_F_Partial.IsChecked = false;

        lstMeshes_M_Partial.Items.Clear();
        lst_M_Partial_MeshPath.Clear();
        lst_M_Partial_AppName.Clear();
        lst_M_Partial_ChunkMask.Clear();
        lst_M_Partial_CastShadows.Clear();
        txtMeshLoc_M_Partial.Clear();
        txtAppName_M_Partial.Text = "default";
        foreach (CheckBox item in boxChunkMask_M_Partial.Items) item.IsChecked = true;
        checkCastShadow_M_Partial.IsChecked = false;

        lstMeshes_F_PartialFPP.Items.Clear();
        lst_F_PartialFPP_MeshPath.Clear();
        lst_F_PartialFPP_AppName.Clear();
        lst_F_PartialFPP_ChunkMask.Clear();
        lst_F_PartialFPP_CastShadows.Clear();
        txtMeshLoc_F_PartialFPP.Clear();
        txtAppName_F_PartialFPP.Text = "default";
        foreach (CheckBox item in boxChunkMask_F_PartialFPP.Items) item.IsChecked = true;
        checkCastShadow_F_PartialFPP.IsChecked = false;

        lstMeshes_M_PartialFPP.Items.Clear();
        lst_M_PartialFPP_MeshPath.Clear();
        lst_M_PartialFPP_AppName.Clear();
        lst_M_PartialFPP_ChunkMask.Clear();
        lst_M_PartialFPP_CastShadows.Clear();
        txtMeshLoc_M_PartialFPP.Clear();
        txtAppName_M_PartialFPP.Text = "default";
        foreach (CheckBox item in boxChunkMask_M_PartialFPP.Items) item.IsChecked = true;
        checkCastShadow_M_PartialFPP.IsChecked = false;

        // Override sections store an entity path and a component name instead of a mesh path. The
        // component box is emptied, while the appearance box again becomes "default".
        lstOverrides_F.Items.Clear();
        lst_F_Overrides_EntPath.Clear();
        lst_F_Overrides_ComponentName.Clear();
        lst_F_Overrides_AppName.Clear();
        lst_F_Overrides_ChunkMask.Clear();
        txtEntLoc_F.Clear();
        txtComponentName_F_Overrides.Clear();
        txtAppName_F_Overrides.Text = "default";
        foreach (CheckBox item in boxChunkMask_F_Overrides.Items) item.IsChecked = true;

        lstOverrides_M.Items.Clear();
        lst_M_Overrides_EntPath.Clear();
        lst_M_Overrides_ComponentName.Clear();
        lst_M_Overrides_AppName.Clear();
        lst_M_Overrides_ChunkMask.Clear();
        txtEntLoc_M.Clear();
        txtComponentName_M_Overrides.Clear();
        txtAppName_M_Overrides.Text = "default";
        foreach (CheckBox item in boxChunkMask_M_Overrides.Items) item.IsChecked = true;

        // Trailing backslashes are stripped from the saved game location and exactly one is put
        // back, so a stored value ending in two backslashes ends in one. An empty or
        // whitespace-only setting stays without a separator.
        txtGamePath.Text = Settings.Default.GameLocation.TrimEnd('\\');
        if (!string.IsNullOrWhiteSpace(txtGamePath.Text)) txtGamePath.Text += "\\";
        // Shared creation state is reset here: strings become empty and numType becomes 0.
        cmdLine = "";
        itemType = "";
        itemQuality = "";
        numType = 0;
        editFile = "";
        gender = "";
        iconPath = "";
        iconSlot = "";
        // Unchecking the optional-part boxes goes together with collapsing their tabs below.
        checkAddFPP.IsChecked = false;
        checkAddHair.IsChecked = false;
        checkAddPartial.IsChecked = false;
        checkScaleToPlayer.IsChecked = false;
        checkIconicItem.IsChecked = false;
        checkAddOverrides.IsChecked = false;
        // Tab 0 is selected before the other tabs are collapsed, so neither control is left
        // showing a tab that is about to be collapsed.
        meshTabs_F.SelectedIndex = 0;
        meshTabs_M.SelectedIndex = 0;
        tabFPP_F.Visibility = Visibility.Collapsed;
        tabPartial_F.Visibility = Visibility.Collapsed;
        tabPartialFPP_F.Visibility = Visibility.Collapsed;
        tabHair_F.Visibility = Visibility.Collapsed;
        tabOverrides_F.Visibility = Visibility.Collapsed;
        tabFPP_M.Visibility = Visibility.Collapsed;
        tabPartial_M.Visibility = Visibility.Collapsed;
        tabPartialFPP_M.Visibility = Visibility.Collapsed;
        tabHair_M.Visibility = Visibility.Collapsed;
        tabOverrides_M.Visibility = Visibility.Collapsed;
    }

    /// <summary>
    /// Applies button and list availability for the current combination of editMode, editModeMesh
    /// and editModeEnt. Its five blocks run in sequence and none returns early, so the final state
    /// is the combined effect of every block whose condition holds. For example, with only editMode
    /// set, the first, third and fourth blocks run.
    /// </summary>
    private void ToggleButtonsEditMode()
    {
        // Item-level edit with no mesh or override edit: Edit is swapped for Confirm and Cancel,
        // and the item list and ID box are locked while editing.
        if (editMode && !editModeMesh && !editModeEnt)
        {
            btnEditItem.Visibility = Visibility.Hidden;
            btnConfirmEdit.Visibility = Visibility.Visible;
            btnCancelEdit.Visibility = Visibility.Visible;
            listItems.IsEnabled = false;
            txtItemID.IsEnabled = false;
        }

        // During a mesh or override edit, the item-level Confirm and Edit buttons are disabled.
        // The fourth block, which would enable them again, is skipped in this case.
        if (editModeMesh || editModeEnt)
        {
            btnConfirmEdit.IsEnabled = false;
            btnEditItem.IsEnabled = false;
        }

        // Any edit mode disables the project-wide actions (create, finalize, remove, pack,
        // install, share, reset, save, new and load). Only the last block enables them again, and
        // only when no edit flag is set.
        if (editMode || editModeMesh || editModeEnt)
        {
            btnCreate.IsEnabled = false;
            btnFinalize.IsEnabled = false;
            btnRemoveItem.IsEnabled = false;
            btnPack.IsEnabled = false;
            btnInstall.IsEnabled = false;
            btnShare.IsEnabled = false;
            btnReset.IsEnabled = false;
            btnSave.IsEnabled = false;
            btnNewProject.IsEnabled = false;
            btnLoadProject.IsEnabled = false;
        }

        // When no mesh or override edit is in progress, the per-section confirm and cancel buttons
        // are hidden, and every mesh tab, remove button and list is enabled for both genders. This
        // block runs both during plain item editing and when no edit is active.
        if (!editModeMesh && !editModeEnt)
        {
            btnConfirmEdit_F_TPP.Visibility = Visibility.Hidden;
            btnCancelEdit_F_TPP.Visibility = Visibility.Hidden;
            btnConfirmEdit_F_FPP.Visibility = Visibility.Hidden;
            btnCancelEdit_F_FPP.Visibility = Visibility.Hidden;
            btnConfirmEdit_F_Partial.Visibility = Visibility.Hidden;
            btnCancelEdit_F_Partial.Visibility = Visibility.Hidden;
            btnConfirmEdit_F_PartialFPP.Visibility = Visibility.Hidden;
            btnCancelEdit_F_PartialFPP.Visibility = Visibility.Hidden;
            btnConfirmEdit_F_Override.Visibility = Visibility.Hidden;
            btnCancelEdit_F_Override.Visibility = Visibility.Hidden;
            meshTabs_F.IsEnabled = true;
            tabTPP_F.IsEnabled = true;
            tabFPP_F.IsEnabled = true;
            tabPartial_F.IsEnabled = true;
            tabPartialFPP_F.IsEnabled = true;
            tabHair_F.IsEnabled = true;
            tabOverrides_F.IsEnabled = true;
            btnRemoveMesh_F_TPP.IsEnabled = true;
            btnRemoveMesh_F_FPP.IsEnabled = true;
            btnRemoveMesh_F_Partial.IsEnabled = true;
            btnRemoveMesh_F_PartialFPP.IsEnabled = true;
            btnRemoveOverride_F.IsEnabled = true;
            lstMeshes_F_TPP.IsEnabled = true;
            lstMeshes_F_FPP.IsEnabled = true;
            lstMeshes_F_Partial.IsEnabled = true;
            lstMeshes_F_PartialFPP.IsEnabled = true;
            lstOverrides_F.IsEnabled = true;

            btnConfirmEdit_M_TPP.Visibility = Visibility.Hidden;
            btnCancelEdit_M_TPP.Visibility = Visibility.Hidden;
            btnConfirmEdit_M_FPP.Visibility = Visibility.Hidden;
            btnCancelEdit_M_FPP.Visibility = Visibility.Hidden;
            btnConfirmEdit_M_Partial.Visibility = Visibility.Hidden;
            btnCancelEdit_M_Partial.Visibility = Visibility.Hidden;
            btnConfirmEdit_M_PartialFPP.Visibility = Visibility.Hidden;
            btnCancelEdit_M_PartialFPP.Visibility = Visibility.Hidden;
            btnConfirmEdit_M_Override.Visibility = Visibility.Hidden;
            btnCancelEdit_M_Override.Visibility = Visibility.Hidden;
            meshTabs_M.IsEnabled = true;
            tabTPP_M.IsEnabled = true;
            tabFPP_M.IsEnabled = true;
            tabPartial_M.IsEnabled = true;
            tabPartialFPP_M.IsEnabled = true;
            tabHair_M.IsEnabled = true;
            tabOverrides_M.IsEnabled = true;
            btnRemoveMesh_M_TPP.IsEnabled = true;
            btnRemoveMesh_M_FPP.IsEnabled = true;
            btnRemoveMesh_M_Partial.IsEnabled = true;
            btnRemoveMesh_M_PartialFPP.IsEnabled = true;
            btnRemoveOverride_M.IsEnabled = true;
            lstMeshes_M_TPP.IsEnabled = true;
            lstMeshes_M_FPP.IsEnabled = true;
            lstMeshes_M_Partial.IsEnabled = true;
            lstMeshes_M_PartialFPP.IsEnabled = true;
            lstOverrides_M.IsEnabled = true;

            // The second block only runs during a mesh or override edit, so whenever this block
            // runs, the item-level Confirm and Edit buttons end up enabled.
            btnConfirmEdit.IsEnabled = true;
            btnEditItem.IsEnabled = true;
        }

        // Normal mode: restores the item list, ID box and top-level buttons to their idle state.
        if (!editMode && !editModeMesh && !editModeEnt)
        {
            btnEditItem.Visibility = Visibility.Visible;
            btnConfirmEdit.IsEnabled = true;
            btnConfirmEdit.Visibility = Visibility.Hidden;
            btnCancelEdit.Visibility = Visibility.Hidden;
            listItems.IsEnabled = true;
            txtItemID.IsEnabled = true;
            btnCreate.IsEnabled = true;
            btnReset.IsEnabled = true;
            btnNewProject.IsEnabled = true;
            btnRemoveItem.IsEnabled = true;
            btnLoadProject.IsEnabled = true;

            // Finalize and Save need at least one entry in listItems. If the list is empty they
            // keep their previous state, which after any edit mode is disabled by the third block.
            if (listItems.Items.Count > 0)
            {
                btnFinalize.IsEnabled = true;
                btnSave.IsEnabled = true;
            }

            // Pack is enabled only when the project YAML file exists on disk. Its path is built as
            // projectPath, a backslash, fileNameProject and ".yaml".
            if (File.Exists(projectPath + "\\" + fileNameProject + ".yaml"))
            {
                btnPack.IsEnabled = true;
            }

            // Install and Share are enabled only once the matching ".archive" file exists in the
            // same folder.
            if (File.Exists(projectPath + "\\" + fileNameProject + ".archive"))
            {
                btnInstall.IsEnabled = true;
                btnShare.IsEnabled = true;
            }
        }
    }
}
