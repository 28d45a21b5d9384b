/*
 * Keeps the item editor's controls in step with the user's choices and reads stored item data back
 * into the form. TabsAndChecks, an event handler shared by several controls, first decides which
 * mesh checkboxes apply to the chosen slot. It then sets which female and male mesh tabs are
 * shown, and finally moves each tab control off a tab that has just been collapsed. That last step
 * must run after the visibility steps because it reads their results. HairMeshToggle,
 * PackingCopyAndRemove and TextLimitedInput each react to single controls, and ShowInfoMessage
 * shows a notice that later fades out. FillVisualTags decodes the current item's stored tag number
 * into the two visual-tag checkbox lists, and ConvertVendor turns a vendor name into a numeric
 * code.
 */
using Microsoft.Win32;
using System;
using System.IO.Compression;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.TextFormatting;
using System.Windows.Input;
using System.Text.RegularExpressions;
using System.Runtime.ConstrainedExecution;

namespace EasyItemAdditions
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Recomputes the whole mesh-tab layout from boxItemSlot.SelectedIndex and the add
        /// checkboxes on every call, whichever control raised it, so the result depends only on
        /// current state and not on the event order.
        /// </summary>
        private void TabsAndChecks(object sender, RoutedEventArgs e)
        {
            // Skips all work while any of the three add checkboxes is still null, as happens if
            // the handler fires before every named element has been assigned; the code below
            // dereferences them and the tabs without further checks.
            if (checkAddHair != null && checkAddFPP != null && checkAddPartial != null)
            {
                // Enabling/disabling mesh buttons based on item type
                if (boxItemSlot.SelectedIndex == 0)
                {
                    // Slot 0 is the only slot that offers the hair checkbox and the two hair TPP
                    // checkboxes.
                    checkAddHair.Visibility = Visibility.Visible;
                    checkAddFPP.Visibility = Visibility.Visible;
                    checkAddPartial.Visibility = Visibility.Hidden;

                    checkHair_F_TPP.Visibility = Visibility.Visible;
                    checkHair_M_TPP.Visibility = Visibility.Visible;
                }
                else if (boxItemSlot.SelectedIndex == 1)
                {
                    checkAddHair.Visibility = Visibility.Hidden;
                    checkAddFPP.Visibility = Visibility.Visible;
                    checkAddPartial.Visibility = Visibility.Hidden;

                    checkHair_F_TPP.Visibility = Visibility.Hidden;
                    checkHair_M_TPP.Visibility = Visibility.Hidden;
                }
                else if (boxItemSlot.SelectedIndex == 2)
                {
                    // Slot 2 is the only slot that offers the partial checkbox, next to FPP.
                    checkAddHair.Visibility = Visibility.Hidden;
                    checkAddFPP.Visibility = Visibility.Visible;
                    checkAddPartial.Visibility = Visibility.Visible;

                    checkHair_F_TPP.Visibility = Visibility.Hidden;
                    checkHair_M_TPP.Visibility = Visibility.Hidden;
                }
                else if (boxItemSlot.SelectedIndex == 3)
                {
                    checkAddHair.Visibility = Visibility.Hidden;
                    checkAddFPP.Visibility = Visibility.Visible;
                    checkAddPartial.Visibility = Visibility.Hidden;

                    checkHair_F_TPP.Visibility = Visibility.Hidden;
                    checkHair_M_TPP.Visibility = Visibility.Hidden;
                }
                else if (boxItemSlot.SelectedIndex == 6) //special case where sunglasser mask has no hair history bug
                {
                    checkAddHair.Visibility = Visibility.Hidden;
                    checkAddFPP.Visibility = Visibility.Visible;
                    checkAddPartial.Visibility = Visibility.Hidden;

                    checkHair_F_TPP.Visibility = Visibility.Hidden;
                    checkHair_M_TPP.Visibility = Visibility.Hidden;
                }
                else
                {
                    // Any index not handled above, such as 4, 5 or anything above 6, hides every
                    // mesh checkbox.
                    checkAddHair.Visibility = Visibility.Hidden;
                    checkAddFPP.Visibility = Visibility.Hidden;
                    checkAddPartial.Visibility = Visibility.Hidden;

                    checkHair_F_TPP.Visibility = Visibility.Hidden;
                    checkHair_M_TPP.Visibility = Visibility.Hidden;
                }

                // disable/show Hair TPP data
                if (checkAddHair.IsChecked == true && boxItemSlot.SelectedIndex == 0)
                {
                    // Hair tabs need both the checkbox and slot 0, so a hair box left checked from
                    // an earlier slot-0 choice shows nothing after switching slots.
                    tabHair_F.Visibility = Visibility.Visible;
                    tabHair_M.Visibility = Visibility.Visible;
                }
                else
                {
                    tabHair_F.Visibility = Visibility.Collapsed;
                    tabHair_M.Visibility = Visibility.Collapsed;
                }

                // disable/show FPP data
                if (checkAddFPP.IsChecked == true && (boxItemSlot.SelectedIndex <= 3 || boxItemSlot.SelectedIndex == 6))
                {
                    // Slots 0 to 3 and 6 follow the FPP checkbox directly. For slots 4 and 5 with
                    // FPP unchecked, or any slot above 6, no branch matches and the FPP tabs keep
                    // whatever visibility they had.
                    tabFPP_F.Visibility = Visibility.Visible;
                    tabFPP_M.Visibility = Visibility.Visible;
                }
                else if (checkAddFPP.IsChecked == false && (boxItemSlot.SelectedIndex <= 3 || boxItemSlot.SelectedIndex == 6))
                {
                    tabFPP_F.Visibility = Visibility.Collapsed;
                    tabFPP_M.Visibility = Visibility.Collapsed;
                }
                else if (checkAddFPP.IsChecked == true && (boxItemSlot.SelectedIndex == 4 || boxItemSlot.SelectedIndex == 5))
                {
                    tabFPP_F.Visibility = Visibility.Collapsed;
                    tabFPP_M.Visibility = Visibility.Collapsed;
                }

                // disable/show partial and partialfpp data
                if (checkAddPartial.IsChecked == true && checkAddFPP.IsChecked == true && boxItemSlot.SelectedIndex == 2)
                {
                    // Partial tabs need slot 2 and the partial checkbox; the partial FPP tabs also
                    // need FPP checked. For example, slot 2 with partial on and FPP off shows the
                    // two partial tabs and collapses the two partial FPP tabs.
                    tabPartial_F.Visibility = Visibility.Visible;
                    tabPartial_M.Visibility = Visibility.Visible;
                    tabPartialFPP_F.Visibility = Visibility.Visible;
                    tabPartialFPP_M.Visibility = Visibility.Visible;
                }
                else if (checkAddPartial.IsChecked == true && checkAddFPP.IsChecked == false && boxItemSlot.SelectedIndex == 2)
                {
                    tabPartial_F.Visibility = Visibility.Visible;
                    tabPartial_M.Visibility = Visibility.Visible;
                    tabPartialFPP_F.Visibility = Visibility.Collapsed;
                    tabPartialFPP_M.Visibility = Visibility.Collapsed;
                }
                else
                {
                    tabPartial_F.Visibility = Visibility.Collapsed;
                    tabPartial_M.Visibility = Visibility.Collapsed;
                    tabPartialFPP_F.Visibility = Visibility.Collapsed;
                    tabPartialFPP_M.Visibility = Visibility.Collapsed;
                }

                // disable/show overrides data
                if (sender == checkAddOverrides)
                {
                    // Overrides tabs change only when this call came from checkAddOverrides
                    // itself. They use Hidden rather than Collapsed, and the tab fallback below
                    // never looks at them.
                    if (checkAddOverrides.IsChecked == true)
                    {
                        tabOverrides_F.Visibility = Visibility.Visible;
                        tabOverrides_M.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        tabOverrides_F.Visibility = Visibility.Hidden;
                        tabOverrides_M.Visibility = Visibility.Hidden;
                    }
                }

                // selected tab based on availability
                if (tabFPP_F.Visibility == Visibility.Collapsed && meshTabs_F.SelectedIndex == 1)
                {
                    // The fallback treats tab index 0 as base, 1 as FPP, 2 as partial, 3 as
                    // partial FPP and 4 as hair, and moves a selection off a collapsed tab to the
                    // nearest lower visible one. For example, index 3 with partial FPP and partial
                    // collapsed but FPP visible becomes 1. Each check reads the index left by the
                    // previous one.
                    meshTabs_F.SelectedIndex = 0;
                }
                if (tabPartial_F.Visibility == Visibility.Collapsed && tabFPP_F.Visibility == Visibility.Visible && meshTabs_F.SelectedIndex == 2)
                {
                    meshTabs_F.SelectedIndex = 1;
                }
                else if (tabPartial_F.Visibility == Visibility.Collapsed && tabFPP_F.Visibility == Visibility.Collapsed && meshTabs_F.SelectedIndex == 2)
                {
                    meshTabs_F.SelectedIndex = 0;
                }
                if (tabPartialFPP_F.Visibility == Visibility.Collapsed && tabPartial_F.Visibility == Visibility.Visible && meshTabs_F.SelectedIndex == 3)
                {
                    meshTabs_F.SelectedIndex = 2;
                }
                else if (tabPartialFPP_F.Visibility == Visibility.Collapsed && tabPartial_F.Visibility == Visibility.Collapsed && tabFPP_F.Visibility == Visibility.Visible && meshTabs_F.SelectedIndex == 3)
                {
                    meshTabs_F.SelectedIndex = 1;
                }
                else if (tabPartialFPP_F.Visibility == Visibility.Collapsed && tabPartial_F.Visibility == Visibility.Collapsed && tabFPP_F.Visibility == Visibility.Collapsed && meshTabs_F.SelectedIndex == 3)
                {
                    meshTabs_F.SelectedIndex = 0;
                }
                if (tabHair_F.Visibility == Visibility.Collapsed && tabFPP_F.Visibility == Visibility.Visible && meshTabs_F.SelectedIndex == 4)
                {
                    meshTabs_F.SelectedIndex = 1;
                }
                else if (tabHair_F.Visibility == Visibility.Collapsed && tabFPP_F.Visibility == Visibility.Collapsed && meshTabs_F.SelectedIndex == 4)
                {
                    meshTabs_F.SelectedIndex = 0;
                }

                //for male below
                if (tabFPP_M.Visibility == Visibility.Collapsed && meshTabs_M.SelectedIndex == 1)
                {
                    // Same fallback as above, applied to the male tab control and tabs.
                    meshTabs_M.SelectedIndex = 0;
                }
                if (tabPartial_M.Visibility == Visibility.Collapsed && tabFPP_M.Visibility == Visibility.Visible && meshTabs_M.SelectedIndex == 2)
                {
                    meshTabs_M.SelectedIndex = 1;
                }
                else if (tabPartial_M.Visibility == Visibility.Collapsed && tabFPP_M.Visibility == Visibility.Collapsed && meshTabs_M.SelectedIndex == 2)
                {
                    meshTabs_M.SelectedIndex = 0;
                }
                if (tabPartialFPP_M.Visibility == Visibility.Collapsed && tabPartial_M.Visibility == Visibility.Visible && meshTabs_M.SelectedIndex == 3)
                {
                    meshTabs_M.SelectedIndex = 2;
                }
                else if (tabPartialFPP_M.Visibility == Visibility.Collapsed && tabPartial_M.Visibility == Visibility.Collapsed && tabFPP_M.Visibility == Visibility.Visible && meshTabs_M.SelectedIndex == 3)
                {
                    meshTabs_M.SelectedIndex = 1;
                }
                else if (tabPartialFPP_M.Visibility == Visibility.Collapsed && tabPartial_M.Visibility == Visibility.Collapsed && tabFPP_M.Visibility == Visibility.Collapsed && meshTabs_M.SelectedIndex == 3)
                {
                    meshTabs_M.SelectedIndex = 0;
                }
                if (tabHair_M.Visibility == Visibility.Collapsed && tabFPP_M.Visibility == Visibility.Visible && meshTabs_M.SelectedIndex == 4)
                {
                    meshTabs_M.SelectedIndex = 1;
                }
                else if (tabHair_M.Visibility == Visibility.Collapsed && tabFPP_M.Visibility == Visibility.Collapsed && meshTabs_M.SelectedIndex == 4)
                {
                    meshTabs_M.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Shows or hides the female or male hair mesh selector and its two location fields, chosen
        /// by comparing sender with each hair TPP checkbox. An indeterminate (null) IsChecked
        /// matches neither branch and changes nothing.
        /// </summary>
        private void HairMeshToggle(object sender, RoutedEventArgs e)
        {
            if (sender == checkHair_F_TPP)
            {
                if (checkHair_F_TPP.IsChecked == true)
                {
                    boxMeshSelection_F_TPP.Visibility = Visibility.Visible;
                    txtMeshLoc_F_TPP_Hair.Visibility = Visibility.Visible;
                    txtMeshLoc_F_BG.Visibility = Visibility.Visible;
                }
                else if (checkHair_F_TPP.IsChecked == false)
                {
                    boxMeshSelection_F_TPP.Visibility = Visibility.Hidden;
                    txtMeshLoc_F_TPP_Hair.Visibility = Visibility.Hidden;
                    txtMeshLoc_F_BG.Visibility = Visibility.Hidden;
                    // Resets the hidden selector to its first entry, so re-checking later starts
                    // from index 0 rather than an earlier choice.
                    boxMeshSelection_F_TPP.SelectedIndex = 0;
                }
            }
            if (sender == checkHair_M_TPP)
            {
                if (checkHair_M_TPP.IsChecked == true)
                {
                    boxMeshSelection_M_TPP.Visibility = Visibility.Visible;
                    txtMeshLoc_M_TPP_Hair.Visibility = Visibility.Visible;
                    txtMeshLoc_M_BG.Visibility = Visibility.Visible;
                }
                else if (checkHair_M_TPP.IsChecked == false)
                {
                    boxMeshSelection_M_TPP.Visibility = Visibility.Hidden;
                    txtMeshLoc_M_TPP_Hair.Visibility = Visibility.Hidden;
                    txtMeshLoc_M_BG.Visibility = Visibility.Hidden;
                    boxMeshSelection_M_TPP.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Preview text handler: setting Handled to true stops the typed text from reaching the
        /// control.
        /// </summary>
        private void TextLimitedInput(object sender, TextCompositionEventArgs e)
        {
            // The pattern matches any character outside lowercase letters, digits and underscore.
            // Typing "a" or "_" is let through, while "A" or "-" is blocked.
            e.Handled = !IsTextAllowed(e.Text, "[^a-z0-9_]");
        }

        // Below text limit functions modified from: https://docs.microsoft.com/en-us/dotnet/desktop/wpf/advanced/how-to-implement-a-method-validation-rule?view=netframeworkdesktop-4.8 
        // and https://msdn.microsoft.com/en-nz/data/jj127530.aspx
        private static bool IsTextAllowed(string Text, string AllowedRegex)
        {
            // Returns true when the pattern finds no match in Text. A pattern that fails to build
            // falls into the catch and also returns true, so input is then let through.
            try
            {
                Regex regex = new Regex(AllowedRegex);

                return regex.IsMatch(Text) != true;
            }
            
            catch { return true; }
        }

        /// <summary>
        /// Makes infoMessage visible and starts a storyboard that fades it out and then hides it.
        /// </summary>
        private void ShowInfoMessage()
        {
            infoMessage.Visibility = Visibility.Visible;

            // The message stays fully opaque for 5 seconds, then fades from 1 to 0 over half a
            // second.
            DoubleAnimation infoMessageAnimation = new DoubleAnimation
            {
                From = 1.0,
                To = 0.0,
                BeginTime = TimeSpan.FromSeconds(5.0),
                Duration = new Duration(TimeSpan.FromSeconds(0.5)),
                FillBehavior = FillBehavior.Stop
            };
            Storyboard storyboard = new Storyboard();
            storyboard.Children.Add(infoMessageAnimation);
            Storyboard.SetTarget(infoMessageAnimation, infoMessage);
            Storyboard.SetTargetProperty(infoMessageAnimation, new PropertyPath(OpacityProperty));
            // FillBehavior.Stop drops the animated value at the end, so Opacity would jump back to
            // its base value; hiding the element on Completed keeps it from reappearing.
            storyboard.Completed += delegate (object sender, EventArgs e) { infoMessage.Visibility = Visibility.Hidden; };
            storyboard.Begin();
        }

        /// <summary>
        /// Links two checkboxes without reading their states. Any call from checkRemoveSerialized
        /// clears checkPackingFolder, and any call from checkPackingFolder sets
        /// checkRemoveSerialized.
        /// </summary>
        private void PackingCopyAndRemove(object sender, RoutedEventArgs e)
        {
            if (sender == checkRemoveSerialized)
            {
                checkPackingFolder.IsChecked = false;
            }
            if (sender == checkPackingFolder)
            {
                checkRemoveSerialized.IsChecked = true;
            }
        }

        /// <summary>
        /// Reads the number between [TAGS] and [/TAGS] inside the [TPP] block of the [F] and then
        /// the [M] section of currentItem. It stores the text in visualTags_F or visualTags_M and
        /// ticks the matching checkboxes. The added 3, 5 and 6 are the lengths of "[F]", "[TPP]"
        /// and "[TAGS]", so each substring starts just after its opening marker.
        /// </summary>
        private void FillVisualTags()
        {
            int useStartIndex = (currentItem.IndexOf("[F]")) + 3;
            int useEndIndex = currentItem.IndexOf("[/F]");
            string itemRead = currentItem.Substring(useStartIndex, useEndIndex - useStartIndex);

            // An empty [F] section, or one with no [TPP] block, leaves visualTags_F and the female
            // checkboxes untouched.
            if (itemRead != null && itemRead != "")
            {
                if (itemRead.Contains("[TPP]"))
                {
                    useStartIndex = (itemRead.IndexOf("[TPP]")) + 5;
                    useEndIndex = itemRead.IndexOf("[/TPP]");
                    string itemReadTPP = itemRead.Substring(useStartIndex, useEndIndex - useStartIndex);

                    string useString;
                    useStartIndex = (itemReadTPP.IndexOf("[TAGS]")) + 6;
                    useEndIndex = itemReadTPP.IndexOf("[/TAGS]");
                    useString = itemReadTPP.Substring(useStartIndex, useEndIndex - useStartIndex);

                    visualTags_F = useString;
                    // Convert.ToInt32 throws if the tag text is not an integer. The loop splits
                    // the value into powers of two, from 2^20 down to 2^0. For example, 5 ticks
                    // item 2 (value 4) and item 0 (value 1) and clears the rest.
                    double currentTag = Convert.ToInt32(useString);
                    for (int i = 21; i > 0; i--)
                    {
                        double tryCalc = Math.Pow(2, (i - 1));
                        // Item i-1 of the list stands for bit value 2^(i-1), so the list needs at
                        // least 21 items. An item that is not a CheckBox is skipped and its value
                        // is not subtracted.
                        CheckBox flagCheck = (boxVisualTags_F.Items[i - 1] as CheckBox);
                        if (currentTag - tryCalc >= 0 && flagCheck != null)
                        {
                            currentTag -= tryCalc;
                            flagCheck.IsChecked = true;
                        }
                        else if (flagCheck != null)
                        {
                            flagCheck.IsChecked = false;
                        }
                    }
                }
            }

            // now F for M
            useStartIndex = (currentItem.IndexOf("[M]")) + 3;
            // Repeats the same parsing and decoding for the [M] section into visualTags_M and
            // boxVisualTags_M.
            useEndIndex = currentItem.IndexOf("[/M]");
            itemRead = currentItem.Substring(useStartIndex, useEndIndex - useStartIndex);
            if (itemRead != null && itemRead != "")
            {
                if (itemRead.Contains("[TPP]"))
                {
                    useStartIndex = (itemRead.IndexOf("[TPP]")) + 5;
                    useEndIndex = itemRead.IndexOf("[/TPP]");
                    string itemReadTPP = itemRead.Substring(useStartIndex, useEndIndex - useStartIndex);

                    string useString;
                    useStartIndex = (itemReadTPP.IndexOf("[TAGS]")) + 6;
                    useEndIndex = itemReadTPP.IndexOf("[/TAGS]");
                    useString = itemReadTPP.Substring(useStartIndex, useEndIndex - useStartIndex);

                    visualTags_M = useString;
                    double currentTag = Convert.ToInt32(useString);
                    for (int i = 21; i > 0; i--)
                    {
                        double tryCalc = Math.Pow(2, (i - 1));
                        CheckBox flagCheck = (boxVisualTags_M.Items[i - 1] as CheckBox);
                        if (currentTag - tryCalc >= 0 && flagCheck != null)
                        {
                            currentTag -= tryCalc;
                            flagCheck.IsChecked = true;
                        }
                        else if (flagCheck != null)
                        {
                            flagCheck.IsChecked = false;
                        }
                    }
                }
            }

        }


        /// <summary>
        /// Maps each known vendor name to a fixed numeric string: "none" gives "0" and every other
        /// known name gives a distinct power of two. An unknown name, which includes text that is
        /// already numeric, is returned unchanged, so calling this twice gives the same result.
        /// </summary>
        private static string ConvertVendor(string oldVendor)
        {
            if (oldVendor == "none") { return "0"; }
            else if (oldVendor == "wat_lch_clothingshop_01") { return "1"; }
            else if (oldVendor == "wat_kab_clothingshop_01") { return "2"; }
            else if (oldVendor == "wat_nid_clothingshop_01") { return "4"; }
            else if (oldVendor == "wbr_jpn_clothingshop_01") { return "8"; }
            else if (oldVendor == "wbr_jpn_clothingshop_02") { return "16"; }
            else if (oldVendor == "wbr_hil_clothingshop_01") { return "32"; }
            else if (oldVendor == "std_arr_clothingshop_01") { return "64"; }
            else if (oldVendor == "std_rcr_clothingshop_01") { return "128"; }
            else if (oldVendor == "bls_ina_se1_clothingshop_01") { return "256"; }
            else if (oldVendor == "hey_spr_clothingshop_01") { return "2048"; }
            else if (oldVendor == "pac_cvi_clothingshop_01") { return "4096"; }
            else if (oldVendor == "pac_wwd_clothingshop_01") { return "8192"; }
            else { return oldVendor; }
        } 
    }
}
