/*
 * Holds the parsed item list and the window's event handlers. FillItemLists turns each tagged
 * string in saveItems into eleven parallel lists, one entry per item at the same index, plus a
 * display row in listItems with an English-only name, a short slot label and a vendor label.
 * File_Drop puts a dropped file into the text box it landed on, but only if the file has the
 * extension that box expects. The checkbox handlers recompute masks, counts and labels from the
 * order of the checkboxes. FixVisualTags upgrades a visual-tag mask from saveVersion 1 or 2.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Numerics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Application = System.Windows.Application;
using ContextMenu = System.Windows.Controls.ContextMenu;
using DragEventArgs = System.Windows.DragEventArgs;
using Path = System.IO.Path;
using Point = System.Windows.Point;

namespace EasyItemAdditions
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        //	item list
        private readonly List<string> lstItemID = new List<string>();
        /// <summary>
        /// FillItemLists gives each of these parallel lists one entry per saved item, so index i in
        /// every list, and row i of listItems, describes the same item. Adding to one list without
        /// the others breaks that pairing.
        /// </summary>
        private readonly List<string> lstItemName = new List<string>();
        private readonly List<string> lstItemDesc = new List<string>();
        private readonly List<string> lstIconPath = new List<string>();
        private readonly List<string> lstIconSlot = new List<string>();
        private readonly List<string> lstItemType = new List<string>();
        private readonly List<string> lstItemQuality = new List<string>();
        private readonly List<string> lstItemVendor = new List<string>();
        private readonly List<string> lstEquipmentType = new List<string>();
        private readonly List<string> lstScaleToPlayer = new List<string>();
        private readonly List<string> lstIconicItem = new List<string>();
        /// <summary>
        /// Raw entries, one tagged string per item, in the order the list shows them. FillItemLists
        /// rebuilds everything from this list.
        /// </summary>
        private List<string> saveItems = new List<string>();
        /// <summary>
        /// Format version of the loaded save; it decides which migration steps FixVisualTags
        /// applies.
        /// </summary>
        private int saveVersion;

        /// <summary>
        /// Rebuilds all item lists and the visible rows from saveItems, clearing first so a
        /// repeated call does not append duplicates. The stored values keep their tagged form,
        /// while the row gets display versions of the name, type and vendor.
        /// </summary>
        private void FillItemLists()
        {
            lstItemID.Clear();
            lstItemName.Clear();
            lstItemDesc.Clear();
            lstItemType.Clear();
            lstItemQuality.Clear();
            lstItemVendor.Clear();
            lstIconPath.Clear();
            lstIconSlot.Clear();
            listItems.Items.Clear();
            lstEquipmentType.Clear();
            lstScaleToPlayer.Clear();
            lstIconicItem.Clear();
            
            var start = 0;
            var end = 0;

            var iterator = 1;
            foreach (var item in saveItems)
            {
                // A field sits between an opening tag and its closing tag, and adding 6, the
                // length of every opening tag used here, skips past the tag. Every tag pair must
                // be present except [EQEX]: for a missing tag IndexOf returns -1 and Substring
                // throws.
                start = item.IndexOf("[ITEM]") + 6; 
                end = item.IndexOf("[/ITEM]");
                var ItemId = item.Substring(start, end - start);
                lstItemID.Add(ItemId);
                
                start = item.IndexOf("[NAME]") + 6;
                end = item.IndexOf("[/NAME]");
                var ItemName = item.Substring(start, end - start);
                // An untagged name such as "Coat" is stored as "[ENUS]Coat[/ENUS]", so stored
                // names always carry an English tag, the same form GetLocalization builds.
                if (!ItemName.Contains("[ENUS]")) ItemName = "[ENUS]" + ItemName + "[/ENUS]";
                lstItemName.Add(ItemName);
                
                start = item.IndexOf("[DESC]") + 6;
                end = item.IndexOf("[/DESC]");
                var ItemDesc = item.Substring(start, end - start);
                if (!ItemDesc.Contains("[ENUS]")) ItemDesc = "[ENUS]" + ItemDesc + "[/ENUS]";
                lstItemDesc.Add(ItemDesc);
                
                start = item.IndexOf("[TYPE]") + 6;
                end = item.IndexOf("[/TYPE]");
                var ItemType = item.Substring(start, end - start);
                lstItemType.Add(ItemType);
                
                start = item.IndexOf("[QUAL]") + 6;
                end = item.IndexOf("[/QUAL]");
                var ItemQuality = item.Substring(start, end - start);
                lstItemQuality.Add(ItemQuality);
                
                start = item.IndexOf("[VEND]") + 6;
                end = item.IndexOf("[/VEND]");
                var ItemVendor = item.Substring(start, end - start);
                // Both the stored vendor and the row label below use the value returned by
                // ConvertVendor, not the raw text from the entry.
                ItemVendor = ConvertVendor(ItemVendor);
                lstItemVendor.Add(ItemVendor);
                
                start = item.IndexOf("[ICNC]") + 6;
                end = item.IndexOf("[/ICNC]");
                var IconicItem = item.Substring(start, end - start);
                lstIconicItem.Add(IconicItem);
                
                start = item.IndexOf("[SCLE]") + 6;
                end = item.IndexOf("[/SCLE]");
                var ScaleToPlayer = item.Substring(start, end - start);
                lstScaleToPlayer.Add(ScaleToPlayer);
                
                start = item.IndexOf("[ICON]") + 6;
                end = item.IndexOf("[/ICON]");
                var IconPath = item.Substring(start, end - start);
                lstIconPath.Add(IconPath);

                start = item.IndexOf("[SLOT]") + 6;
                end = item.IndexOf("[/SLOT]");
                var IconSlot = item.Substring(start, end - start);
                lstIconSlot.Add(IconSlot);
                
                // An entry without an [EQEX] tag gets "0", which GetEquipmentType turns into an
                // empty name.
                var EquipmentType = "0";
                if(item.Contains("[EQEX]"))
                {
                    start = item.IndexOf("[EQEX]") + 6;
                    end = item.IndexOf("[/EQEX]");
                    EquipmentType = item.Substring(start, end - start);
                }
                lstEquipmentType.Add(EquipmentType);

                // Only the row shows the bare English text; the lists already hold the tagged
                // strings. For "[ENUS]Coat[/ENUS][DEDE]Mantel[/DEDE]" the row shows "Coat".
                if(ItemName.Contains("[ENUS]"))
                {
                    start = ItemName.IndexOf("[ENUS]") + 6;
                    end = ItemName.IndexOf("[/ENUS]");
                    ItemName = ItemName.Substring(start, end - start);
                }
                if(ItemDesc.Contains("[ENUS]"))
                {
                    start = ItemDesc.IndexOf("[ENUS]") + 6;
                    end = ItemDesc.IndexOf("[/ENUS]");
                    ItemDesc = ItemDesc.Substring(start, end - start);
                }
                // Reverses GetItemType: each of the six Generic...Clothing names becomes a short
                // slot label, and any other value, Outfit included, shows as Outfit.
                if(ItemType == "GenericHeadClothing") ItemType = "Head";
                else if(ItemType == "GenericFaceClothing") ItemType = "Face";
                else if(ItemType == "GenericInnerChestClothing") ItemType = "Inner Torso";
                else if(ItemType == "GenericOuterChestClothing") ItemType = "Outer Torso";
                else if(ItemType == "GenericLegClothing") ItemType = "Legs";
                else if(ItemType == "GenericFootClothing") ItemType = "Feet";
                else ItemType = "Outfit";

                // A single power of two names one vendor, in checkbox order: 1 is the first box
                // and 8192 the fourteenth. "0" means no vendor.
                if (ItemVendor == "0") ItemVendor = "";
                else if (ItemVendor == "1") ItemVendor = "Little China";
                else if (ItemVendor == "2") ItemVendor = "Kabuki";
                else if (ItemVendor == "4") ItemVendor = "Northside";
                else if (ItemVendor == "8") ItemVendor = "Japantown N";
                else if (ItemVendor == "16") ItemVendor = "Japantown S";
                else if (ItemVendor == "32") ItemVendor = "Charter Hill";
                else if (ItemVendor == "64") ItemVendor = "Arroyoo";
                else if (ItemVendor == "128") ItemVendor = "Rancho Coronado";
                else if (ItemVendor == "256") ItemVendor = "Red Peaks";
                else if (ItemVendor == "512") ItemVendor = "Downtown";
                else if (ItemVendor == "1024") ItemVendor = "Corpo Plaza";
                else if (ItemVendor == "2048") ItemVendor = "Wellsprings";
                else if (ItemVendor == "4096") ItemVendor = "Coastview";
                else if (ItemVendor == "8192") ItemVendor = "West Wind Estate";
                else
                {
                    // Any other value is read as a mask, and the code counts its set bits among
                    // the lowest 14 by subtracting powers of two from 8192 down to 1. For "5", 4
                    // and then 1 are subtracted, so the label is "Multiple (2)".
                    int vendcount = 0;
                    double num = Convert.ToInt32(ItemVendor);
                    for (var i = 14; i > 0; i--)
                    {
                        double temp2 = Math.Pow(2, i - 1);
                        if (num - temp2 >= 0)
                        {
                            num -= temp2;
                            vendcount++;
                        }
                    }
                    ItemVendor = ("Multiple (" + vendcount + ")");
                }
                // Each row is added as a one-element list of Item. ItemNum counts from 1, one more
                // than the item's list index.
                var newItem = new List<Item> {
                            new Item {
                                ItemNum = iterator.ToString(),
                                ItemID = ItemId,
                                ItemName = ItemName,
                                ItemType = ItemType,
                                ItemQuality = ItemQuality,
                                ItemVendor = ItemVendor
                            }
                        };
                listItems.Items.Add(newItem);
                iterator++;
            }
        }
        
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            this.DragMove();
        }
        
        private void File_Drop(object sender, DragEventArgs e)
        {
            // Only the first of several dropped files is used. A drag that carries no file list
            // leaves every box unchanged.
            var droppedFiles = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (droppedFiles != null)
            {
                var path = droppedFiles[0];
                
                // The two path boxes accept only their expected executable, recognised by how the
                // path ends. They return early so the extension checks below never apply to them.
                if(sender == txtWkitPath && path.EndsWith("WolvenKit.CLI.exe"))
                {
                    ((TextBox)sender).Text = path;
                    return;
                }
                else if(sender == txtGamePath && path.EndsWith("Cyberpunk2077.exe"))
                {
                    // Drops the file name and the two folders above it but keeps the trailing
                    // backslash. "C:\G\bin\x64\game.exe" becomes "C:\G\bin\x64", then "C:\G\bin",
                    // then "C:\G\", because the last cut keeps indexPath + 1 characters.
                    var pathway = path;
                    var indexPath = pathway.LastIndexOf("\\");
                    pathway = pathway.Substring(0, indexPath);
                    indexPath = pathway.LastIndexOf("\\");
                    pathway = pathway.Substring(0, indexPath);
                    indexPath = pathway.LastIndexOf("\\");
                    pathway = pathway.Substring(0, indexPath + 1);
                    
                    ((TextBox)sender).Text = pathway;
                    return;
                }
                
                var baseIndex = 0;
                
                // A resource path is cut to start at its first "base\" folder, so
                // "D:\proj\archive\base\a\b.xbm" becomes "base\a\b.xbm". A path without that
                // folder is kept whole.
                if (sender == txtIconPath && (path.EndsWith(".inkatlas") || path.EndsWith(".xbm")))
                {
                    if (path.Contains("base\\"))
                    {
                        baseIndex = path.IndexOf("base\\");
                        path = path.Substring(baseIndex, path.Length - baseIndex);
                    }
                    ((TextBox)sender).Text = path;
                }
                else if (sender == txtIconPath && (path.EndsWith(".png") || path.EndsWith(".tga") || path.EndsWith(".dds") || path.EndsWith(".bmp") || path.EndsWith(".jpg")))
                {
                    ((TextBox)sender).Text = path;
                    return;
                }
                else if ((sender == txtMeshLoc_F_TPP_Hair && boxMeshLoc_F_TPP.SelectedIndex == 1 || sender == txtMeshLoc_M_TPP_Hair && boxMeshLoc_M_TPP.SelectedIndex == 1) && path.EndsWith(".rig"))
                {
                    if (path.Contains("base\\"))
                    {
                        baseIndex = path.IndexOf("base\\");
                        path = path.Substring(baseIndex, path.Length - baseIndex);
                    }
                    ((TextBox)sender).Text = path;
                }
                else if ((sender == txtMeshLoc_F_TPP_Hair && boxMeshLoc_F_TPP.SelectedIndex == 2 || sender == txtMeshLoc_M_TPP_Hair && boxMeshLoc_M_TPP.SelectedIndex == 2) && path.EndsWith(".animgraph"))
                {
                    if (path.Contains("base\\"))
                    {
                        baseIndex = path.IndexOf("base\\");
                        path = path.Substring(baseIndex, path.Length - baseIndex);
                    }
                    ((TextBox)sender).Text = path;
                }
                else if (sender != txtWkitPath && sender != txtGamePath && sender != txtIconPath && path.EndsWith(".mesh"))
                {
                    if (path.Contains("base\\"))
                    {
                        baseIndex = path.IndexOf("base\\");
                        path = path.Substring(baseIndex, path.Length - baseIndex);
                    }
                    ((TextBox)sender).Text = path;
                }
            }
        }
        
        /// <summary>
        /// Marking drag-over as handled stops the text box's built-in text drag handling from
        /// refusing file data, so the drop reaches File_Drop.
        /// </summary>
        private void File_PreviewDragOver(object sender, DragEventArgs e)
        {
            e.Handled = true;
        }
        
        public void BringToForeground()
        {
            if (WindowState == WindowState.Minimized || Visibility == Visibility.Hidden)
            {
                Show();
                WindowState = WindowState.Normal;
            }
            
            Activate();
            // Turning Topmost on and straight off raises the window above the others once, without
            // leaving it pinned on top.
            Topmost = true;
            Topmost = false;
            Focus();
        }
        
        /// <summary>
        /// Rebuilds the mask for the combo that holds the clicked checkbox: the n-th box, counting
        /// from 0, adds 2^n when it is checked. BigInteger keeps the sum exact however many boxes
        /// there are. Each checkbox must sit directly in a ComboBox, or the casts throw.
        /// </summary>
        private void Update_ChunkMasks(object sender, RoutedEventArgs e)
        {
            var parent = (ComboBox)((CheckBox)sender).Parent;
            Label dest;
            BigInteger chunkFlag = 1;
            BigInteger chunkMask = 0;

            // Any combo not listed above writes to txtChunkMask_M_Overrides.
            if (parent == boxChunkMask_F_TPP) dest = txtChunkMask_F_TPP;
            else if (parent == boxChunkMask_F_FPP) dest = txtChunkMask_F_FPP;
            else if (parent == boxChunkMask_F_Partial) dest = txtChunkMask_F_Partial;
            else if (parent == boxChunkMask_F_PartialFPP) dest = txtChunkMask_F_PartialFPP;
            else if (parent == boxChunkMask_M_TPP) dest = txtChunkMask_M_TPP;
            else if (parent == boxChunkMask_M_FPP) dest = txtChunkMask_M_FPP;
            else if (parent == boxChunkMask_M_Partial) dest = txtChunkMask_M_Partial;
            else if (parent == boxChunkMask_M_PartialFPP) dest = txtChunkMask_M_PartialFPP;
            else if (parent == boxChunkMask_F_Overrides) dest = txtChunkMask_F_Overrides;
            else dest = txtChunkMask_M_Overrides;

            // The flag doubles for every box, checked or not, so each bit depends only on the
            // box's position. With the first and third boxes checked, the label shows 1 + 4 = 5.
            foreach (CheckBox item in parent.Items)
            {
                if (item.IsChecked == true)
                    chunkMask = chunkMask + chunkFlag;
                chunkFlag = chunkFlag * 2;
            }

            {
                dest.Content = chunkMask.ToString();
            }
        }
        
        /// <summary>
        /// Counts the checked visual-tag boxes in the combo that holds the clicked box. The female
        /// combo writes to its own label, and every other combo writes to the male label.
        /// </summary>
        private void VisualTagsChanged(object sender, RoutedEventArgs e)
        {
            var count = 0;
            var tagBox = (ComboBox)((CheckBox)sender).Parent;
            Label preview;
            foreach (var item in tagBox.Items)
            {
                if (((CheckBox)item).IsChecked == true) count++;
            }
            if (tagBox == boxVisualTags_F) preview = labelVisualTags_F;
            else preview = labelVisualTags_M;
            preview.Content = ("visualTags (" + count + ")");

        }
        
        /// <summary>
        /// Spreads the bits of an old mask apart. For saveVersion 1, bits 0 to 2 stay put and bits
        /// 3 to 15 each move up one place. Then, for versions 1 and 2, bits 0 to 9 stay put and
        /// bits 10 to 19 move up four places. For saveVersion 1 and "9" (8 + 1), step one gives 16
        /// + 1 = 17, and step two leaves 17 unchanged.
        /// </summary>
        private string FixVisualTags(string vis)
        {
            double converted = 0;
            double num = 0;
            if (saveVersion == 1)
            {
                num = Convert.ToInt32(vis);
                for (var j = 16; j > 0; j--)
                {
                    double tagFlag = Math.Pow(2, j - 1);
                    if (num - tagFlag >= 0)
                    {
                        num -= tagFlag;
                        if (j < 4) converted += tagFlag;
                        else converted += tagFlag * 2;
                    }
                }
            }
            // Version 2 starts from the stored string, while version 1 feeds in step one's result,
            // so both steps chain. For version 2, "1024" becomes 1024 × 16 = 16384.
            if (saveVersion <= 2)
            {
                if (saveVersion == 2) num = Convert.ToInt32(vis);
                else if (saveVersion < 2) num = converted;
                converted = 0;
                for (var j = 20; j > 0; j--)
                {
                    double tagFlag = Math.Pow(2, j - 1);
                    if (num - tagFlag >= 0)
                    {
                        num -= tagFlag;
                        if (j < 11) converted += tagFlag;
                        else converted += tagFlag * 16;
                    }
                }
            }
            // For a saveVersion above 2 neither step runs, and the result is "0".
            return converted.ToString();
        }
        
        /// <summary>
        /// Hides the visual-tag combo and its label on the hair and overrides tabs and shows them
        /// on the other tabs. The null checks skip the work while the window is still being built
        /// and the later elements do not exist yet.
        /// </summary>
        private void VisualTagsVisibility(object sender, RoutedEventArgs e)
        {
            if (sender == meshTabs_F && tabOverrides_F != null)
            {
                if (tabHair_F.IsSelected || tabOverrides_F.IsSelected)
                {
                    boxVisualTags_F.Visibility = Visibility.Hidden;
                    labelVisualTags_F.Visibility = Visibility.Hidden;
                }
                else if (boxVisualTags_F != null)
                {
                    boxVisualTags_F.Visibility = Visibility.Visible;
                    labelVisualTags_F.Visibility = Visibility.Visible;
                }
            }

            if (sender == meshTabs_M && tabOverrides_M != null)
            {
                if (tabHair_M.IsSelected || tabOverrides_M.IsSelected)
                {
                    boxVisualTags_M.Visibility = Visibility.Hidden;
                    labelVisualTags_M.Visibility = Visibility.Hidden;
                }
                else if (boxVisualTags_M != null)
                {
                    boxVisualTags_M.Visibility = Visibility.Visible;
                    labelVisualTags_M.Visibility = Visibility.Visible;
                }
            }
        }
        
        /// <summary>
        /// Shows an empty label when no vendor is checked, the vendor's name when exactly one is,
        /// and "Multiple (n)" otherwise. The name comes from the box where the count first reaches
        /// 1, which is the first checked box. Only positions 1 to 14 have names.
        /// </summary>
        private void VendorsChanged(object sender, RoutedEventArgs e)
        {
            var count = 0;
            var total = 0;
            var selected = 0;
            var selectedName = "";
            foreach (CheckBox item in boxVendor.Items)
            {
                if (item.IsChecked == true) count++;
                total++;
                if (count == 1 && selected == 0)
                {
                    if (total == 1) selectedName = "Little China";
                    if (total == 2) selectedName = "Kabuki";
                    if (total == 3) selectedName = "Northside";
                    if (total == 4) selectedName = "Japantown N";
                    if (total == 5) selectedName = "Japantown S";
                    if (total == 6) selectedName = "Charter Hill";
                    if (total == 7) selectedName = "Arroyoo";
                    if (total == 8) selectedName = "Rancho Coronado";
                    if (total == 9) selectedName = "Red Peaks";
                    if (total == 10) selectedName = "Downtown";
                    if (total == 11) selectedName = "Corpo Plaza";
                    if (total == 12) selectedName = "Wellsprings";
                    if (total == 13) selectedName = "Coastview";
                    if (total == 14) selectedName = "West Wind Estate";
                    selected++;
                }
            }
            if (count == 0) labelVendors.Content = "";
            else if (count == 1) labelVendors.Content = selectedName;
            else labelVendors.Content = ("Multiple (" + count + ")");
        }
    }
}
