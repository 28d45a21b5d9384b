/*
 * Loads one saved item back into the editor form. The click handler reads the selected row's
 * values from lists that run parallel to listItems, maps type and quality names onto combo box
 * positions, and decodes the vendor number into check boxes. It then cuts the saved item string in
 * currentItem apart by bracketed tag pairs such as [ICON]...[/ICON]. The female [F] and male [M]
 * sections are parsed the same way into the lst_F_ and lst_M_ list fields and into rows of the
 * matching list views. The FPP (unless marked Hidden), partial, hair and override sections, when
 * present, switch on their shared check box and the tabs for both genders. ClearFields runs before
 * anything is filled, and only a click on btnEditItem also switches into edit mode.
 */
using System.Windows;

using System.Linq;
using System.Windows.Controls;
using System;
using WF = System.Windows.Forms;
using Microsoft.Win32;
using System.Collections.Generic;

using System.IO.Compression;

namespace EasyItemAdditions
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {

		/// <summary>
		/// Fills the editor from the item at listItems.SelectedIndex. The index is used unchanged
		/// on saveItems and on every lst list, so those lists must hold the same items in the same
		/// order as listItems. With no selection, SelectedIndex is -1 and nothing happens.
		/// </summary>
		private void BtnEditItem_Click(object sender, RoutedEventArgs e)
		{

            if (listItems.SelectedIndex >= 0)
			{

				editRecreateEnt = false;
				ClearFields();

				// The index is read once and reused for every parallel list below, so all lookups
				// refer to the same row.
				int i = listItems.SelectedIndex;

				// currentItem holds the whole tagged string for the item. Every tag parse below
				// reads from it, so it has to be set before them.
				currentItem = saveItems.ElementAt(i);

				// Only btnEditItem enters edit mode and swaps the buttons. Any other sender that
				// calls this handler just gets the fields filled.
				if (sender == btnEditItem)
				{
					editMode = true;
					ToggleButtonsEditMode();
				}

				// txtItemID is set first because the next line builds ent_Path from its text.
				txtItemID.Text = lstItemID[i];
				// Every "[item]" in the path_ENT template is replaced by the ID, so with an ID of
				// hat01 each "[item]" becomes "hat01".
				ent_Path = path_ENT.Replace("[item]", txtItemID.Text);
				FillLocalization();

				//Set to the item slots by item chunk's type
				string itemType = lstItemType[i];
				// Type names map to boxItemSlot positions 0 to 5 in this order. Any other type,
				// including an empty string, selects position 6, so the combo box items must stay
				// in this order.
				if (itemType == "GenericHeadClothing")
					boxItemSlot.SelectedIndex = 0;
				else if (itemType == "GenericFaceClothing")
					boxItemSlot.SelectedIndex = 1;
				else if (itemType == "GenericInnerChestClothing")
					boxItemSlot.SelectedIndex = 2;
				else if (itemType == "GenericOuterChestClothing")
					boxItemSlot.SelectedIndex = 3;
				else if (itemType == "GenericLegClothing")
					boxItemSlot.SelectedIndex = 4;
				else if (itemType == "GenericFootClothing")
					boxItemSlot.SelectedIndex = 5;
				else
					boxItemSlot.SelectedIndex = 6;

				//Set qualities by item chunk's quality
				string itemQuality = lstItemQuality[i];
				// Quality names map to boxQuality positions 0 to 4, and any other text selects 5.
				// Matching is exact and case-sensitive.
				if (itemQuality == "Random")
					boxQuality.SelectedIndex = 0;
				else if (itemQuality == "Common")
					boxQuality.SelectedIndex = 1;
				else if (itemQuality == "Uncommon")
					boxQuality.SelectedIndex = 2;
				else if (itemQuality == "Rare")
					boxQuality.SelectedIndex = 3;
				else if (itemQuality == "Epic")
					boxQuality.SelectedIndex = 4;
				else
					boxQuality.SelectedIndex = 5;

				//Set stores to item chunk's vendors
				string itemVendor = lstItemVendor[i];
				// The vendor value is a decimal number whose bit n stands for boxVendor item n.
				// Convert.ToInt32 throws FormatException on text that isn't a whole number. It is
				// held as a double so it can be compared with the Math.Pow results below.
				double vendorFlags = Convert.ToInt32(itemVendor);
				// Walks the 14 flags from the highest (2^13 = 8192) down to 2^0 = 1, taking each
				// flag that still fits into the remainder. For a value of 5, flags 8192 down to 8
				// don't fit, 4 fits and leaves 1, 2 doesn't fit, and 1 fits and leaves 0. Items 2
				// and 0 are checked and the other twelve unchecked.
				for (int vendorIndex = 14; vendorIndex > 0; vendorIndex--)
				{
					double vendorFlag = Math.Pow(2, vendorIndex - 1);
					// boxVendor needs at least 14 items for this indexer. An item that isn't a
					// CheckBox is left as it is, and its flag is not taken off the remainder.
					CheckBox vendorBox = boxVendor.Items[vendorIndex - 1] as CheckBox;
					if (vendorFlags - vendorFlag >= 0 && vendorBox != null)
					{
						vendorFlags -= vendorFlag;
						vendorBox.IsChecked = true;
					}
					else if (vendorBox != null)
						vendorBox.IsChecked = false;
				}

				//Set equip slots
				boxEquipmentSlot.SelectedIndex = Convert.ToInt16(lstEquipmentType[i]);

				//Check/Uncheck toggle buttons by appropriate item chunks
				if (lstScaleToPlayer[i] == "1")
					checkScaleToPlayer.IsChecked = true;
				else
					checkScaleToPlayer.IsChecked = false;
				// As with the scale check above, only the exact text "1" checks the box. Anything
				// else, including "true", leaves it unchecked.
				if (lstIconicItem[i] == "1")
					checkIconicItem.IsChecked = true;
				else
					checkIconicItem.IsChecked = false;

				// Cursor pair and buffer reused by every tag parse below. The start is the index
				// of the opening tag plus its length, the end is the index of the closing tag, and
				// the text between them is taken. For "[ICON]a.png[/ICON]" the start is 0 + 6 = 6,
				// the end is 11, and the result is "a.png".
				int _selectStart = 0;
				int _selectEnd = 0;
				string _targetStr = "";

				//FILL IN THE FIELDS -- MPRDATA
				_selectStart = (currentItem.IndexOf("[ICON]")) + 6;
				// IndexOf finds the first match only. A missing closing tag gives -1 and a
				// negative Substring length, which throws. A missing opening tag makes the start
				// the tag length minus one, so every tag read without a Contains check must be
				// present.
				_selectEnd = (currentItem.IndexOf("[/ICON]"));
				_targetStr = currentItem.Substring(_selectStart, (_selectEnd - _selectStart));

				// A comma means two icons, female before male: "f.png,m.png" splits at index 5
				// into "f.png" and "m.png". Only the first comma splits, so any later comma stays
				// in the male part.
				if (_targetStr.Contains(','))
				{

					_selectStart = _targetStr.IndexOf(',');
					_selectEnd = _targetStr.Length;
					string _iconPath_F = _targetStr.Substring(0, _selectStart);
					// Step past the comma so it is not part of the male path.
					_selectStart++;
					string _iconPath_M = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));

					((ComboBoxItem)boxIconPath.Items[0]).Content = _iconPath_F;
					((ComboBoxItem)boxIconPath.Items[1]).Content = _iconPath_M;

					// In this branch [SLOT] is expected to hold a comma too. Without one, IndexOf
					// gives -1 and Substring(0, -1) throws ArgumentOutOfRangeException.
					_selectStart = (currentItem.IndexOf("[SLOT]")) + 6;
					_selectEnd = (currentItem.IndexOf("[/SLOT]"));
					_targetStr = currentItem.Substring(_selectStart, (_selectEnd - _selectStart));

					_selectStart = _targetStr.IndexOf(',');
					_selectEnd = _targetStr.Length;
					string _iconSlot_F = _targetStr.Substring(0, _selectStart);
					_selectStart++;
					string _iconSlot_M = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));

					((ComboBoxItem)boxIconSlot.Items[0]).Content = _iconSlot_F;
					((ComboBoxItem)boxIconSlot.Items[1]).Content = _iconSlot_M;
				}
				else
				{
					((ComboBoxItem)boxIconPath.Items[0]).Content = lstIconPath[i];
					((ComboBoxItem)boxIconPath.Items[1]).Content = "Add a second (male) icon. This is optional.";

					((ComboBoxItem)boxIconSlot.Items[0]).Content = lstIconSlot[i];
					((ComboBoxItem)boxIconSlot.Items[1]).Content = "";
				}

				// Both combo boxes start on entry 0, the female icon, and the two text boxes below
				// show that entry's content.
				boxIconPath.SelectedIndex = 0;
				boxIconSlot.SelectedIndex = 0;

				txtIconPath.Text = ((ComboBoxItem)boxIconPath.Items[boxIconPath.SelectedIndex]).Content.ToString();
				txtIconSlot.Text = ((ComboBoxItem)boxIconSlot.Items[boxIconPath.SelectedIndex]).Content.ToString();

				FillVisualTags();


				// Both hair choices go back to 0, so an item whose [HAIR] value is a list, or that
				// has no [HAIR], leaves them at 0.
				currentPartialHair_F = 0;
				currentPartialHair_M = 0;


				// [F] and [/F] must both be in currentItem. An empty female section skips all
				// female parsing below.
				_selectStart = (currentItem.IndexOf("[F]")) + 3;
				_selectEnd = (currentItem.IndexOf("[/F]"));
				string _femaleTags = currentItem.Substring(_selectStart, (_selectEnd - _selectStart));

				if (!string.IsNullOrEmpty(_femaleTags))
				{

					// The TPP block holds comma lists inside [MESH], [APP], [CHNK] and [SHDW], all
					// read without checks. Entry n of each list belongs to mesh n.
					if (_femaleTags.Contains("[TPP]"))
					{

						_selectStart = (_femaleTags.IndexOf("[TPP]")) + 5;
						_selectEnd = (_femaleTags.IndexOf("[/TPP]"));
						_targetStr = _femaleTags.Substring(_selectStart, (_selectEnd - _selectStart));

						_selectStart = (_targetStr.IndexOf("[MESH]")) + 6;
						_selectEnd = (_targetStr.IndexOf("[/MESH]"));
						string TPP_MeshPathFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
						// Split keeps empty entries, so "a,,b" gives three items. An empty [MESH]
						// gives one empty string, which still becomes one row below.
						lst_F_TPP_MeshPath = TPP_MeshPathFull.Split(',').ToList();

						_selectStart = (_targetStr.IndexOf("[APP]")) + 5;
						_selectEnd = (_targetStr.IndexOf("[/APP]"));
						string TPP_AppNameFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
						lst_F_TPP_AppName = TPP_AppNameFull.Split(',').ToList();

						_selectStart = (_targetStr.IndexOf("[CHNK]")) + 6;
						_selectEnd = (_targetStr.IndexOf("[/CHNK]"));
						string TPP_ChunkMaskFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
						lst_F_TPP_ChunkMask = TPP_ChunkMaskFull.Split(',').ToList();

						_selectStart = (_targetStr.IndexOf("[SHDW]")) + 6;
						_selectEnd = (_targetStr.IndexOf("[/SHDW]"));
						string TPP_CastShadowsFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
						lst_F_TPP_CastShadows = TPP_CastShadowsFull.Split(',').ToList();

						// Without [ISHR], the hair-flag list is built from the shadow list with
						// every "1" character turned into "0". For example, "1,0,1" becomes
						// "0,0,0", one zero per shadow entry, so the list stays as long as the
						// others.
						if (_femaleTags.Contains("[ISHR]"))
						{
							_selectStart = (_targetStr.IndexOf("[ISHR]")) + 6;
							_selectEnd = (_targetStr.IndexOf("[/ISHR]"));
							string TPP_IsHairFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
							lst_F_TPP_IsHair = TPP_IsHairFull.Split(',').ToList();
						}
						else
						{
							_selectStart = (_targetStr.IndexOf("[SHDW]")) + 6;
							_selectEnd = (_targetStr.IndexOf("[/SHDW]"));
							string TPP_IsHairFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart)).Replace("1", "0");
							lst_F_TPP_IsHair = TPP_IsHairFull.Split(',').ToList();
						}

						// Same zero-list fallback for rig paths when [RIG] is absent, built from
						// the shadow list.
						if (_femaleTags.Contains("[RIG]"))
						{
							_selectStart = (_targetStr.IndexOf("[RIG]")) + 5;
							_selectEnd = (_targetStr.IndexOf("[/RIG]"));
							string TPP_RigPathFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
							lst_F_TPP_RigPath = TPP_RigPathFull.Split(',').ToList();
						}
						else
						{
							_selectStart = (_targetStr.IndexOf("[SHDW]")) + 6;
							_selectEnd = (_targetStr.IndexOf("[/SHDW]"));
							string TPP_RigPathFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart)).Replace("1", "0");
							lst_F_TPP_RigPath = TPP_RigPathFull.Split(',').ToList();
						}

						// Same zero-list fallback for animation paths when [ANIM] is absent.
						if (_femaleTags.Contains("[ANIM]"))
						{
							_selectStart = (_targetStr.IndexOf("[ANIM]")) + 6;
							_selectEnd = (_targetStr.IndexOf("[/ANIM]"));
							string TPP_AnimPathFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
							lst_F_TPP_AnimPath = TPP_AnimPathFull.Split(',').ToList();
						}
						else
						{
							_selectStart = (_targetStr.IndexOf("[SHDW]")) + 6;
							_selectEnd = (_targetStr.IndexOf("[/SHDW]"));
							string TPP_AnimPathFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart)).Replace("1", "0");
							lst_F_TPP_AnimPath = TPP_AnimPathFull.Split(',').ToList();
						}

						// i_fe indexes the app-name list in step with the mesh loop. [APP] needs
						// at least as many entries as [MESH], or the indexer throws
						// ArgumentOutOfRangeException.
						int i_fe = 0;
						foreach (string item in lst_F_TPP_MeshPath)
						{

							var _meshPath_item = lst_F_TPP_MeshPath[i_fe];
							var _appName_item = lst_F_TPP_AppName[i_fe];

							// Each row is a one-item List<Item> carrying only the mesh path and
							// app name. Chunk masks, shadows and the other lists stay in their
							// fields.
							List<Item> _items = new List<Item>
							{
								new Item()
								{
									MeshPath_F = _meshPath_item,
									AppName_F = _appName_item,
								}
							};

							// Items.Add takes the whole list object as a single row of the female
							// third-person list view.
							lstMeshes_F_TPP.Items.Add(_items);
							i_fe++;

						}
					}

					if (_femaleTags.Contains("[FPP]"))
					{

						_selectStart = (_femaleTags.IndexOf("[FPP]")) + 5;
						_selectEnd = (_femaleTags.IndexOf("[/FPP]"));
						_targetStr = _femaleTags.Substring(_selectStart, (_selectEnd - _selectStart));

						// The text "Hidden" in place of tagged lists leaves FPP off from the
						// female side. The male section below can still switch it on.
						if (_targetStr != "Hidden")
						{

							// checkAddFPP and both FPP tabs are shared by the genders, so either
							// section turns them on.
							checkAddFPP.IsChecked = true;
							tabFPP_F.Visibility = Visibility.Visible;
							tabFPP_M.Visibility = Visibility.Visible;

							_selectStart = (_targetStr.IndexOf("[MESH]")) + 6;
							_selectEnd = (_targetStr.IndexOf("[/MESH]"));
							string FPP_MeshPathFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
							lst_F_FPP_MeshPath = FPP_MeshPathFull.Split(',').ToList();

							_selectStart = (_targetStr.IndexOf("[APP]")) + 5;
							_selectEnd = (_targetStr.IndexOf("[/APP]"));
							string FPP_AppNameFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
							lst_F_FPP_AppName = FPP_AppNameFull.Split(',').ToList();

							_selectStart = (_targetStr.IndexOf("[CHNK]")) + 6;
							_selectEnd = (_targetStr.IndexOf("[/CHNK]"));
							string FPP_ChunkMaskFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
							lst_F_FPP_ChunkMask = FPP_ChunkMaskFull.Split(',').ToList();

							_selectStart = (_targetStr.IndexOf("[SHDW]")) + 6;
							_selectEnd = (_targetStr.IndexOf("[/SHDW]"));
							string FPP_CastShadowsFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
							lst_F_FPP_CastShadows = FPP_CastShadowsFull.Split(',').ToList();

							int i_fe = 0;
							foreach (string item in lst_F_FPP_MeshPath)
							{

								var _meshPath_item = lst_F_FPP_MeshPath[i_fe];
								var _appName_item = lst_F_FPP_AppName[i_fe];

								List<Item> _items = new List<Item>
								{
									new Item()
									{
									    MeshPath_F = _meshPath_item,
									    AppName_F = _appName_item,

									}
								};

								// Rows go to the female first-person list view. [APP] needs as
								// many entries as [MESH] here too.
								lstMeshes_F_FPP.Items.Add(_items);
								i_fe++;

							}

						}

					}

					// The TPRT block uses the same four tags as TPP. It sets checkAddPartial and
					// shows the partial tabs for both genders.
					if (_femaleTags.Contains("[TPRT]"))
					{

						_selectStart = (_femaleTags.IndexOf("[TPRT]")) + 6;
						_selectEnd = (_femaleTags.IndexOf("[/TPRT]"));
						_targetStr = _femaleTags.Substring(_selectStart, (_selectEnd - _selectStart));

						checkAddPartial.IsChecked = true;
						tabPartial_F.Visibility = Visibility.Visible;
						tabPartial_M.Visibility = Visibility.Visible;

						_selectStart = (_targetStr.IndexOf("[MESH]")) + 6;
						_selectEnd = (_targetStr.IndexOf("[/MESH]"));
						string TPRT_MeshPathFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
						lst_F_Partial_MeshPath = TPRT_MeshPathFull.Split(',').ToList();

						_selectStart = (_targetStr.IndexOf("[APP]")) + 5;
						_selectEnd = (_targetStr.IndexOf("[/APP]"));
						string TPRT_AppNameFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
						lst_F_Partial_AppName = TPRT_AppNameFull.Split(',').ToList();

						_selectStart = (_targetStr.IndexOf("[CHNK]")) + 6;
						_selectEnd = (_targetStr.IndexOf("[/CHNK]"));
						string TPRT_ChunkMaskFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
						lst_F_Partial_ChunkMask = TPRT_ChunkMaskFull.Split(',').ToList();

						_selectStart = (_targetStr.IndexOf("[SHDW]")) + 6;
						_selectEnd = (_targetStr.IndexOf("[/SHDW]"));
						string TPRT_CastShadowsFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
						lst_F_Partial_CastShadows = TPRT_CastShadowsFull.Split(',').ToList();

						int i_fe = 0;
						foreach (string item in lst_F_Partial_MeshPath)
						{

							var _meshPath_item = lst_F_Partial_MeshPath[i_fe];
							var _appName_item = lst_F_Partial_AppName[i_fe];

							List<Item> _items = new List<Item>
								{
									new Item()
									{
										MeshPath_F = _meshPath_item,
										AppName_F = _appName_item,

									}
								};

							// Partial rows go to lstMeshes_F_Partial, with the same [APP]-length
							// rule as the other mesh loops.
							lstMeshes_F_Partial.Items.Add(_items);
							i_fe++;
						}
					}

					// FPRT sets the same checkAddPartial box as TPRT but reveals the separate
					// partial FPP tabs, so either block alone enables partials.
					if (_femaleTags.Contains("[FPRT]"))
					{

						_selectStart = (_femaleTags.IndexOf("[FPRT]")) + 6;
						_selectEnd = (_femaleTags.IndexOf("[/FPRT]"));
						_targetStr = _femaleTags.Substring(_selectStart, (_selectEnd - _selectStart));

						checkAddPartial.IsChecked = true;
						tabPartialFPP_F.Visibility = Visibility.Visible;
						tabPartialFPP_M.Visibility = Visibility.Visible;

						_selectStart = (_targetStr.IndexOf("[MESH]")) + 6;
						_selectEnd = (_targetStr.IndexOf("[/MESH]"));
						string TPRT_MeshPathFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
						lst_F_PartialFPP_MeshPath = TPRT_MeshPathFull.Split(',').ToList();

						_selectStart = (_targetStr.IndexOf("[APP]")) + 5;
						_selectEnd = (_targetStr.IndexOf("[/APP]"));
						string TPRT_AppNameFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
						lst_F_PartialFPP_AppName = TPRT_AppNameFull.Split(',').ToList();

						_selectStart = (_targetStr.IndexOf("[CHNK]")) + 6;
						_selectEnd = (_targetStr.IndexOf("[/CHNK]"));
						string TPRT_ChunkMaskFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
						lst_F_PartialFPP_ChunkMask = TPRT_ChunkMaskFull.Split(',').ToList();

						_selectStart = (_targetStr.IndexOf("[SHDW]")) + 6;
						_selectEnd = (_targetStr.IndexOf("[/SHDW]"));
						string TPRT_CastShadowsFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
						lst_F_PartialFPP_CastShadows = TPRT_CastShadowsFull.Split(',').ToList();

						int i_fe = 0;
						foreach (string item in lst_F_PartialFPP_MeshPath)
						{

							var _meshPath_item = lst_F_PartialFPP_MeshPath[i_fe];
							var _appName_item = lst_F_PartialFPP_AppName[i_fe];

							List<Item> _items = new List<Item>
								{
									new Item()
									{
										MeshPath_F = _meshPath_item,
										AppName_F = _appName_item,

									}
								};

							// First-person partial rows go to their own list view, with the same
							// [APP]-length rule.
							lstMeshes_F_PartialFPP.Items.Add(_items);
							i_fe++;
						}
					}



					// A [HAIR] value without a comma is a number, used as the boxHair_F position
					// and kept in currentPartialHair_F. For example, "2" selects entry 2.
					// Convert.ToInt16 throws on non-numeric text.
					if (_femaleTags.Contains("[HAIR]"))
					{

						_selectStart = (_femaleTags.IndexOf("[HAIR]")) + 6;
						_selectEnd = (_femaleTags.IndexOf("[/HAIR]"));
						_targetStr = _femaleTags.Substring(_selectStart, (_selectEnd - _selectStart));

						if (!_targetStr.Contains(','))
						{
							currentPartialHair_F = Convert.ToInt16(_targetStr);
							boxHair_F.SelectedIndex = currentPartialHair_F;
						}
						else
						{
							// With commas, entry 0 is selected and the parts fill the buzz, short,
							// long and dreads text boxes in that order. Fewer than four parts
							// throws IndexOutOfRangeException, and any parts past four are
							// ignored.
							boxHair_F.SelectedIndex = 0;
							var _targetStr_split = _targetStr.Split(',');

							txtMeshLoc_F_HairBuzz.Text = _targetStr_split[0];
							txtMeshLoc_F_HairShort.Text = _targetStr_split[1];
							txtMeshLoc_F_HairLong.Text = _targetStr_split[2];
							txtMeshLoc_F_HairDreads.Text = _targetStr_split[3];
						}

						checkAddHair.IsChecked = true;
						tabHair_F.Visibility = Visibility.Visible;
						tabHair_M.Visibility = Visibility.Visible;


					}

					// Overrides carry [ENT], [COMP], [APP] and [CHNK] lists, read without checks,
					// where entry n of each belongs to override n.
					if (_femaleTags.Contains("[OVER]"))
					{

						_selectStart = (_femaleTags.IndexOf("[OVER]")) + 6;
						_selectEnd = (_femaleTags.IndexOf("[/OVER]"));
						string _overridesList = _femaleTags.Substring(_selectStart, (_selectEnd - _selectStart));

						_selectStart = (_overridesList.IndexOf("[ENT]")) + 5;
						_selectEnd = (_overridesList.IndexOf("[/ENT]"));
						string OVER_EntPathFull = _overridesList.Substring(_selectStart, (_selectEnd - _selectStart));
						lst_F_Overrides_EntPath = OVER_EntPathFull.Split(',').ToList();

						_selectStart = (_overridesList.IndexOf("[COMP]")) + 6;
						_selectEnd = (_overridesList.IndexOf("[/COMP]"));
						string OVER_ComponentNameFull = _overridesList.Substring(_selectStart, (_selectEnd - _selectStart));
						lst_F_Overrides_ComponentName = OVER_ComponentNameFull.Split(',').ToList();

						_selectStart = (_overridesList.IndexOf("[APP]")) + 5;
						_selectEnd = (_overridesList.IndexOf("[/APP]"));
						string OVER_AppNameFull = _overridesList.Substring(_selectStart, (_selectEnd - _selectStart));
						lst_F_Overrides_AppName = OVER_AppNameFull.Split(',').ToList();

						_selectStart = (_overridesList.IndexOf("[CHNK]")) + 6;
						_selectEnd = (_overridesList.IndexOf("[/CHNK]"));
						string OVER_ChunkMaskFull = _overridesList.Substring(_selectStart, (_selectEnd - _selectStart));
						lst_F_Overrides_ChunkMask = OVER_ChunkMaskFull.Split(',').ToList();

						int i_fe = 0;
						foreach (string item in lst_F_Overrides_EntPath)
						{

							// Each row reuses the Item mesh-path and app-name properties to carry
							// the entity path and component name. [COMP] needs as many entries as
							// [ENT].
							var _entPath_item = lst_F_Overrides_EntPath[i_fe];
							var _componentName_item = lst_F_Overrides_ComponentName[i_fe];

							List<Item> _items = new List<Item>
							{
								new Item()
								{
									MeshPath_F = _entPath_item,
									AppName_F = _componentName_item,
								}
							};

							lstOverrides_F.Items.Add(_items);
							i_fe++;

						}

						// Overrides, like the other optional sections, switch on the shared check
						// box and both gender tabs.
						checkAddOverrides.IsChecked = true;
						tabOverrides_F.Visibility = Visibility.Visible;
						tabOverrides_M.Visibility = Visibility.Visible;
					}
				}

				// The male [M] section is parsed like [F], into the lst_M_ fields, the male list
				// views and the MeshPath_M and AppName_M properties. [M] and [/M] must both exist
				// in currentItem.
				_selectStart = (currentItem.IndexOf("[M]")) + 3;
				_selectEnd = (currentItem.IndexOf("[/M]"));
				string _maleTags = currentItem.Substring(_selectStart, (_selectEnd - _selectStart));

				if (!string.IsNullOrEmpty(_maleTags))
				{

					if (_maleTags.Contains("[TPP]"))
					{

						_selectStart = (_maleTags.IndexOf("[TPP]")) + 5;
						_selectEnd = (_maleTags.IndexOf("[/TPP]"));
						_targetStr = _maleTags.Substring(_selectStart, (_selectEnd - _selectStart));

						_selectStart = (_targetStr.IndexOf("[MESH]")) + 6;
						_selectEnd = (_targetStr.IndexOf("[/MESH]"));
						string TPP_MeshPathFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
						lst_M_TPP_MeshPath = TPP_MeshPathFull.Split(',').ToList();

						_selectStart = (_targetStr.IndexOf("[APP]")) + 5;
						_selectEnd = (_targetStr.IndexOf("[/APP]"));
						string TPP_AppNameFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
						lst_M_TPP_AppName = TPP_AppNameFull.Split(',').ToList();

						_selectStart = (_targetStr.IndexOf("[CHNK]")) + 6;
						_selectEnd = (_targetStr.IndexOf("[/CHNK]"));
						string TPP_ChunkMaskFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
						lst_M_TPP_ChunkMask = TPP_ChunkMaskFull.Split(',').ToList();

						_selectStart = (_targetStr.IndexOf("[SHDW]")) + 6;
						_selectEnd = (_targetStr.IndexOf("[/SHDW]"));
						string TPP_CastShadowsFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
						lst_M_TPP_CastShadows = TPP_CastShadowsFull.Split(',').ToList();

						if (_maleTags.Contains("[ISHR]"))
						{
							_selectStart = (_targetStr.IndexOf("[ISHR]")) + 6;
							_selectEnd = (_targetStr.IndexOf("[/ISHR]"));
							string TPP_IsHairFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
							lst_M_TPP_IsHair = TPP_IsHairFull.Split(',').ToList();
						}
						else
						{
							_selectStart = (_targetStr.IndexOf("[SHDW]")) + 6;
							_selectEnd = (_targetStr.IndexOf("[/SHDW]"));
							string TPP_IsHairFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart)).Replace("1", "0");
							lst_M_TPP_IsHair = TPP_IsHairFull.Split(',').ToList();
						}

						if (_maleTags.Contains("[RIG]"))
						{
							_selectStart = (_targetStr.IndexOf("[RIG]")) + 5;
							_selectEnd = (_targetStr.IndexOf("[/RIG]"));
							string TPP_RigPathFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
							lst_M_TPP_RigPath = TPP_RigPathFull.Split(',').ToList();
						}
						else
						{
							_selectStart = (_targetStr.IndexOf("[SHDW]")) + 6;
							_selectEnd = (_targetStr.IndexOf("[/SHDW]"));
							string TPP_RigPathFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart)).Replace("1", "0");
							lst_M_TPP_RigPath = TPP_RigPathFull.Split(',').ToList();
						}

						if (_maleTags.Contains("[ANIM]"))
						{
							_selectStart = (_targetStr.IndexOf("[ANIM]")) + 6;
							_selectEnd = (_targetStr.IndexOf("[/ANIM]"));
							string TPP_AnimPathFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
							lst_M_TPP_AnimPath = TPP_AnimPathFull.Split(',').ToList();
						}
						else
						{
							_selectStart = (_targetStr.IndexOf("[SHDW]")) + 6;
							_selectEnd = (_targetStr.IndexOf("[/SHDW]"));
							string TPP_AnimPathFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart)).Replace("1", "0");
							lst_M_TPP_AnimPath = TPP_AnimPathFull.Split(',').ToList();
						}

						int i_fe = 0;
						foreach (string item in lst_M_TPP_MeshPath)
						{

							var _meshPath_item = lst_M_TPP_MeshPath[i_fe];
							var _appName_item = lst_M_TPP_AppName[i_fe];
							// Chunk-mask, shadow and hair flags are read at the same index. In
							// this loop those lists must also be at least as long as the mesh
							// list, or indexing throws.
							var _chunkMask_item = lst_M_TPP_ChunkMask[i_fe];
							var _castShadows_item = lst_M_TPP_CastShadows[i_fe];

							var _isHair_item = lst_M_TPP_IsHair[i_fe];

							List<Item> _items = new List<Item>
								{
									new Item()
									{
										MeshPath_M = _meshPath_item,
										AppName_M = _appName_item,
									}
								};

							// Male third-person rows go to lstMeshes_M_TPP, one list object per
							// mesh.
							lstMeshes_M_TPP.Items.Add(_items);
							i_fe++;

						}
					}

					if (_maleTags.Contains("[FPP]"))
					{

						_selectStart = (_maleTags.IndexOf("[FPP]")) + 5;
						_selectEnd = (_maleTags.IndexOf("[/FPP]"));
						_targetStr = _maleTags.Substring(_selectStart, (_selectEnd - _selectStart));

						// Male "Hidden" behaves like the female case, so FPP stays as the female
						// section left it.
						if (_targetStr != "Hidden")
						{

							checkAddFPP.IsChecked = true;
							tabFPP_F.Visibility = Visibility.Visible;
							tabFPP_M.Visibility = Visibility.Visible;

							_selectStart = (_targetStr.IndexOf("[MESH]")) + 6;
							_selectEnd = (_targetStr.IndexOf("[/MESH]"));
							string FPP_MeshPathFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
							lst_M_FPP_MeshPath = FPP_MeshPathFull.Split(',').ToList();

							_selectStart = (_targetStr.IndexOf("[APP]")) + 5;
							_selectEnd = (_targetStr.IndexOf("[/APP]"));
							string FPP_AppNameFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
							lst_M_FPP_AppName = FPP_AppNameFull.Split(',').ToList();

							_selectStart = (_targetStr.IndexOf("[CHNK]")) + 6;
							_selectEnd = (_targetStr.IndexOf("[/CHNK]"));
							string FPP_ChunkMaskFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
							lst_M_FPP_ChunkMask = FPP_ChunkMaskFull.Split(',').ToList();

							_selectStart = (_targetStr.IndexOf("[SHDW]")) + 6;
							_selectEnd = (_targetStr.IndexOf("[/SHDW]"));
							string FPP_CastShadowsFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
							lst_M_FPP_CastShadows = FPP_CastShadowsFull.Split(',').ToList();

							int i_fe = 0;
							foreach (string item in lst_M_FPP_MeshPath)
							{

								var _meshPath_item = lst_M_FPP_MeshPath[i_fe];
								var _appName_item = lst_M_FPP_AppName[i_fe];
								// As in the male TPP loop, the chunk-mask and shadow lists must be
								// at least as long as the mesh list.
								var _chunkMask_item = lst_M_FPP_ChunkMask[i_fe];
								var _castShadows_item = lst_M_FPP_CastShadows[i_fe];

								List<Item> _items = new List<Item>
								{
									new Item()
									{
									    MeshPath_M = _meshPath_item,
									    AppName_M = _appName_item,

									}
								};

								lstMeshes_M_FPP.Items.Add(_items);
								i_fe++;

							}

						}

					}

					// Male TPRT mirrors the female block and sets the same shared check box and
					// tabs.
					if (_maleTags.Contains("[TPRT]"))
					{

						_selectStart = (_maleTags.IndexOf("[TPRT]")) + 6;
						_selectEnd = (_maleTags.IndexOf("[/TPRT]"));
						_targetStr = _maleTags.Substring(_selectStart, (_selectEnd - _selectStart));

						checkAddPartial.IsChecked = true;
						tabPartial_F.Visibility = Visibility.Visible;
						tabPartial_M.Visibility = Visibility.Visible;

						_selectStart = (_targetStr.IndexOf("[MESH]")) + 6;
						_selectEnd = (_targetStr.IndexOf("[/MESH]"));
						string TPRT_MeshPathFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
						lst_M_Partial_MeshPath = TPRT_MeshPathFull.Split(',').ToList();

						_selectStart = (_targetStr.IndexOf("[APP]")) + 5;
						_selectEnd = (_targetStr.IndexOf("[/APP]"));
						string TPRT_AppNameFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
						lst_M_Partial_AppName = TPRT_AppNameFull.Split(',').ToList();

						_selectStart = (_targetStr.IndexOf("[CHNK]")) + 6;
						_selectEnd = (_targetStr.IndexOf("[/CHNK]"));
						string TPRT_ChunkMaskFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
						lst_M_Partial_ChunkMask = TPRT_ChunkMaskFull.Split(',').ToList();

						_selectStart = (_targetStr.IndexOf("[SHDW]")) + 6;
						_selectEnd = (_targetStr.IndexOf("[/SHDW]"));
						string TPRT_CastShadowsFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
						lst_M_Partial_CastShadows = TPRT_CastShadowsFull.Split(',').ToList();

						int i_fe = 0;
						foreach (string item in lst_M_Partial_MeshPath)
						{

							var _meshPath_item = lst_M_Partial_MeshPath[i_fe];
							var _appName_item = lst_M_Partial_AppName[i_fe];
							// Here too the chunk-mask and shadow lists are indexed per mesh and
							// must keep up with [MESH].
							var _chunkMask_item = lst_M_Partial_ChunkMask[i_fe];
							var _castShadows_item = lst_M_Partial_CastShadows[i_fe];

							List<Item> _items = new List<Item>
								{
									new Item()
									{
										MeshPath_M = _meshPath_item,
										AppName_M = _appName_item,

									}
								};

							lstMeshes_M_Partial.Items.Add(_items);
							i_fe++;
						}
					}

					// Male FPRT mirrors the female block and reveals the partial FPP tabs.
					if (_maleTags.Contains("[FPRT]"))
					{

						_selectStart = (_maleTags.IndexOf("[FPRT]")) + 6;
						_selectEnd = (_maleTags.IndexOf("[/FPRT]"));
						_targetStr = _maleTags.Substring(_selectStart, (_selectEnd - _selectStart));

						checkAddPartial.IsChecked = true;
						tabPartialFPP_F.Visibility = Visibility.Visible;
						tabPartialFPP_M.Visibility = Visibility.Visible;

						_selectStart = (_targetStr.IndexOf("[MESH]")) + 6;
						_selectEnd = (_targetStr.IndexOf("[/MESH]"));
						string TPRT_MeshPathFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
						lst_M_PartialFPP_MeshPath = TPRT_MeshPathFull.Split(',').ToList();

						_selectStart = (_targetStr.IndexOf("[APP]")) + 5;
						_selectEnd = (_targetStr.IndexOf("[/APP]"));
						string TPRT_AppNameFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
						lst_M_PartialFPP_AppName = TPRT_AppNameFull.Split(',').ToList();

						_selectStart = (_targetStr.IndexOf("[CHNK]")) + 6;
						_selectEnd = (_targetStr.IndexOf("[/CHNK]"));
						string TPRT_ChunkMaskFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
						lst_M_PartialFPP_ChunkMask = TPRT_ChunkMaskFull.Split(',').ToList();

						_selectStart = (_targetStr.IndexOf("[SHDW]")) + 6;
						_selectEnd = (_targetStr.IndexOf("[/SHDW]"));
						string TPRT_CastShadowsFull = _targetStr.Substring(_selectStart, (_selectEnd - _selectStart));
						lst_M_PartialFPP_CastShadows = TPRT_CastShadowsFull.Split(',').ToList();

						int i_fe = 0;
						foreach (string item in lst_M_PartialFPP_MeshPath)
						{

							var _meshPath_item = lst_M_PartialFPP_MeshPath[i_fe];
							var _appName_item = lst_M_PartialFPP_AppName[i_fe];
							// The first-person partial chunk-mask and shadow lists must match the
							// mesh list length as well.
							var _chunkMask_item = lst_M_PartialFPP_ChunkMask[i_fe];
							var _castShadows_item = lst_M_PartialFPP_CastShadows[i_fe];

							List<Item> _items = new List<Item>
								{
									new Item()
									{
										MeshPath_M = _meshPath_item,
										AppName_M = _appName_item,

									}
								};

							lstMeshes_M_PartialFPP.Items.Add(_items);
							i_fe++;
						}
					}



					// Male hair follows the female rules, writing currentPartialHair_M, boxHair_M
					// and the male hair text boxes.
					if (_maleTags.Contains("[HAIR]"))
					{

						_selectStart = (_maleTags.IndexOf("[HAIR]")) + 6;
						_selectEnd = (_maleTags.IndexOf("[/HAIR]"));
						_targetStr = _maleTags.Substring(_selectStart, (_selectEnd - _selectStart));

						if (!_targetStr.Contains(','))
						{
							currentPartialHair_M = Convert.ToInt16(_targetStr);
							boxHair_M.SelectedIndex = currentPartialHair_M;
						}
						else
						{

							boxHair_M.SelectedIndex = 0;
							var _targetStr_split = _targetStr.Split(',');

							// The four comma parts go to the buzz, short, long and dreads boxes in
							// that order. Fewer than four throws.
							txtMeshLoc_M_HairBuzz.Text = _targetStr_split[0];
							txtMeshLoc_M_HairShort.Text = _targetStr_split[1];
							txtMeshLoc_M_HairLong.Text = _targetStr_split[2];
							txtMeshLoc_M_HairDreads.Text = _targetStr_split[3];
						}

						checkAddHair.IsChecked = true;
						tabHair_F.Visibility = Visibility.Visible;
						tabHair_M.Visibility = Visibility.Visible;

					}

					// Male overrides mirror the female ones, and [COMP] needs as many entries as
					// [ENT].
					if (_maleTags.Contains("[OVER]"))
					{

						_selectStart = (_maleTags.IndexOf("[OVER]")) + 6;
						_selectEnd = (_maleTags.IndexOf("[/OVER]"));
						string _overridesList = _maleTags.Substring(_selectStart, (_selectEnd - _selectStart));

						_selectStart = (_overridesList.IndexOf("[ENT]")) + 5;
						_selectEnd = (_overridesList.IndexOf("[/ENT]"));
						string OVER_EntPathFull = _overridesList.Substring(_selectStart, (_selectEnd - _selectStart));
						lst_M_Overrides_EntPath = OVER_EntPathFull.Split(',').ToList();

						_selectStart = (_overridesList.IndexOf("[COMP]")) + 6;
						_selectEnd = (_overridesList.IndexOf("[/COMP]"));
						string OVER_ComponentNameFull = _overridesList.Substring(_selectStart, (_selectEnd - _selectStart));
						lst_M_Overrides_ComponentName = OVER_ComponentNameFull.Split(',').ToList();

						_selectStart = (_overridesList.IndexOf("[APP]")) + 5;
						_selectEnd = (_overridesList.IndexOf("[/APP]"));
						string OVER_AppNameFull = _overridesList.Substring(_selectStart, (_selectEnd - _selectStart));
						lst_M_Overrides_AppName = OVER_AppNameFull.Split(',').ToList();

						_selectStart = (_overridesList.IndexOf("[CHNK]")) + 6;
						_selectEnd = (_overridesList.IndexOf("[/CHNK]"));
						string OVER_ChunkMaskFull = _overridesList.Substring(_selectStart, (_selectEnd - _selectStart));
						lst_M_Overrides_ChunkMask = OVER_ChunkMaskFull.Split(',').ToList();

						int i_fe = 0;
						foreach (string item in lst_M_Overrides_EntPath)
						{

							var _entPath_item = lst_M_Overrides_EntPath[i_fe];
							var _componentName_item = lst_M_Overrides_ComponentName[i_fe];

							List<Item> _items = new List<Item>
							{
								new Item()
								{
									MeshPath_M = _entPath_item,
									AppName_M = _componentName_item,
								}
							};

							lstOverrides_M.Items.Add(_items);
							i_fe++;

						}
						// Either gender's overrides enable the shared check box and both tabs.
						checkAddOverrides.IsChecked = true;
						tabOverrides_F.Visibility = Visibility.Visible;
						tabOverrides_M.Visibility = Visibility.Visible;
					}
				}
			}

		}
	}
}
