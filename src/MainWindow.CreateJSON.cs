/*
 * Builds one localization JSON file per language from the item lists and runs a command line built
 * from wkit on each file. CreateJSON grows the shared editFile string from the App templates _JSON
 * and _JSON_NEW, one item per loop pass, filling <NAME>, <DESC> and <ID> with text cut from
 * lstItemName, lstItemDesc and lstItemID at the same index. The English pass always runs first.
 * Each later language pass runs only when some saveItems entry holds that language's opening tag,
 * and it uses English text for items that lack it. Every pass then fills <AUTHOR>, closes the last
 * <NEW_LOC>, writes the file, sets cmdLine and calls RunCommandAndWait.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Controls.Primitives;
using System.Windows.Resources;
using System.Windows.Markup;
using System.Windows.Ink;
using System.Linq.Expressions;
using System.Resources;
using System.IO.Compression;
using System.Windows.Threading;
using Microsoft.Win32;

namespace EasyItemAdditions
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        // Json files to save

        private void CreateJSON()
        {
            // first marks the opening pass of an item loop. It chooses between loading the base
            // template and appending another item slot. Every language block sets it back to true
            // before its own loop, so each file starts from a fresh template.
            bool first = true;
            // max comes from saveItems, yet the loops read lstItemName, lstItemDesc and lstItemID
            // at the same index. Those three collections must each hold at least max entries,
            // aligned item for item, or the index lookup throws and the export stops partway.
            int max = saveItems.Count;
            // start and end are reused by every tag lookup. start is the index just past an
            // opening tag and end is the index where its closing tag begins, so end minus start is
            // the length of the text between the tags.
            int start;
            int end;

            // Save all items from the list in the ENUS language
            for (int i = 0; i < max; i++)
            {
                // On the first pass editFile is replaced outright by the _JSON template,
                // discarding whatever an earlier call left in the field. Later passes build on
                // that same string rather than reloading it.
                if (first)
                {
                    editFile = ((App)System.Windows.Application.Current)._JSON;
                }
                else
                {
                    // Each later pass expands the single <NEW_LOC> marker into a fresh _JSON_NEW
                    // copy. After this, the <NAME>, <DESC> and <ID> tokens still in editFile are
                    // the ones just brought in, because every earlier pass already replaced its
                    // own.
                    editFile = editFile.Replace("<NEW_LOC>", ((App)System.Windows.Application.Current)._JSON_NEW);
                }

                // The +6 skips the six characters of the opening tag itself. For
                // "[ENUS]Sword[/ENUS]", IndexOf returns 0, so start is 6; the closing tag is found
                // at 11, which gives a Substring length of 5 and the text Sword.
                start = lstItemName[i].IndexOf("[ENUS]") + 6;
                end = lstItemName[i].IndexOf("[/ENUS]");
                // Both English tags must be present, and only their first occurrences count. A
                // missing [/ENUS] makes end -1 and the length negative, so Substring throws
                // ArgumentOutOfRangeException. A missing [ENUS] turns start into 5, so the text is
                // cut from index 5 instead of after a tag.
                string nameJSON = lstItemName[i].Substring(start, end - start);

                // The description follows the same tag rule. For "[ENUS]A sharp blade[/ENUS]",
                // start is 6 and the closing tag sits at 19, so the cut is 13 characters long.
                start = lstItemDesc[i].IndexOf("[ENUS]") + 6;
                end = lstItemDesc[i].IndexOf("[/ENUS]");
                string descJSON = lstItemDesc[i].Substring(start, end - start);

                // Replace swaps every remaining occurrence, not just the first. If a name itself
                // contains the text <DESC> or <ID>, the next lines fill it in as well. The cut
                // text is escaped for JSON, so quotes, backslashes and line breaks stay inside
                // their string.
                editFile = editFile.Replace("<NAME>", EscapeJSON(nameJSON));
                editFile = editFile.Replace("<DESC>", EscapeJSON(descJSON));
                // The ID is taken whole from lstItemID, with no tag parsing and no language
                // fallback, so every language file gets the same ID for the same item.
                editFile = editFile.Replace("<ID>", lstItemID[i]);

                // Cleared after the opening pass so that each following item is appended through
                // <NEW_LOC> rather than restarting from the template.
                first = false;
            }

            // Author is filled once, after all items. Every <AUTHOR> token left anywhere in the
            // accumulated text, across all item copies, therefore gets the same value from
            // txtAuthorID.
            editFile = editFile.Replace("<AUTHOR>", txtAuthorID.Text);
            // The last pass leaves one open <NEW_LOC> marker, and turning it into a closing brace
            // ends the structure before the write. With an empty item list the loop never runs,
            // and editFile is written with whatever it held before this call.
            editFile = editFile.Replace("<NEW_LOC>", "}");

            // The path is plain concatenation with no separator added, so filePath and path_JSON
            // must already end in one where needed. WriteAllText creates the file or overwrites
            // it. An IO exception here leaves CreateJSON before any language file is written. The
            // English file has no language suffix: project name Mod gives Mod.json.json.
            File.WriteAllText(filePath + path_JSON + fileNameProject + ".json.json", editFile);

            // The file path sits inside double quotes so that a path containing spaces stays one
            // argument. cmdLine is a field, and each later language block overwrites it with its
            // own path.
            cmdLine = wkit + " convert d \"" + filePath + path_JSON + fileNameProject + ".json.json\"";

            // IsChecked is a nullable bool, so comparing it with true sends both the unchecked and
            // the indeterminate states to the false call.
            if (checkRunAndWait.IsChecked == true)
            {
                RunCommandAndWait(true);
            }
            else
            {
                RunCommandAndWait(false);
            }

            // Save all items from the list with the PLPL localization
            if (saveItems.Any(s => s.Contains("[PLPL]")))
            {
                // Reached only when at least one saveItems entry contains the exact text [PLPL].
                // The check reads saveItems, while the text comes from lstItemName and
                // lstItemDesc. If no name or description actually carries the tag, this file is
                // all English fallback. Resetting first matters because editFile still holds the
                // finished English text.
                first = true;
                for (int i = 0; i < max; i++)
                {
                    if (first)
                    {
                        editFile = ((App)System.Windows.Application.Current)._JSON;
                    }
                    else
                    {
                        editFile = editFile.Replace("<NEW_LOC>", ((App)System.Windows.Application.Current)._JSON_NEW);
                    }

                    // Name and description choose their source separately, so an item can have a
                    // [PLPL] name but an English description. For
                    // "[ENUS]Sword[/ENUS][PLPL]Miecz[/PLPL]", [PLPL] is at 18, so start is 24;
                    // [/PLPL] is at 29, so the cut is Miecz.
                    if (lstItemName[i].Contains("[PLPL]"))
                    {
                        start = lstItemName[i].IndexOf("[PLPL]") + 6;
                        end = lstItemName[i].IndexOf("[/PLPL]");
                    }
                    else
                    {
                        // Fallback: an item without [PLPL] keeps its English text in the pl-pl
                        // file, so every item in the list appears in every language file.
                        start = lstItemName[i].IndexOf("[ENUS]") + 6;
                        end = lstItemName[i].IndexOf("[/ENUS]");
                    }
                    string nameJSON = lstItemName[i].Substring(start, end - start);

                    // Contains tests only the opening tag. Once [PLPL] is present, [/PLPL] must
                    // follow it, or end becomes -1 and Substring throws.
                    if (lstItemDesc[i].Contains("[PLPL]"))
                    {
                        start = lstItemDesc[i].IndexOf("[PLPL]") + 6;
                        end = lstItemDesc[i].IndexOf("[/PLPL]");
                    }
                    else
                    {
                        start = lstItemDesc[i].IndexOf("[ENUS]") + 6;
                        end = lstItemDesc[i].IndexOf("[/ENUS]");
                    }
                    string descJSON = lstItemDesc[i].Substring(start, end - start);

                    editFile = editFile.Replace("<NAME>", EscapeJSON(nameJSON));
                    editFile = editFile.Replace("<DESC>", EscapeJSON(descJSON));
                    editFile = editFile.Replace("<ID>", lstItemID[i]);

                    first = false;
                }

                editFile = editFile.Replace("<AUTHOR>", txtAuthorID.Text);
                editFile = editFile.Replace("<NEW_LOC>", "}");

                // The _pl-pl suffix before the doubled extension keeps this file apart from the
                // English one in the same folder. Mod becomes Mod_pl-pl.json.json.
                File.WriteAllText(filePath + path_JSON + fileNameProject + "_pl-pl.json.json", editFile);

                // Same quoted convert command as the English pass, now naming the pl-pl file. It
                // is issued before the next language block begins, so files are handled strictly
                // one after another.
                cmdLine = wkit + " convert d \"" + filePath + path_JSON + fileNameProject + "_pl-pl.json.json\"";

                if (checkRunAndWait.IsChecked == true)
                {
                    RunCommandAndWait(true);
                }
                else
                {
                    RunCommandAndWait(false);
                }
            }

            // Save all items from the list with the DEDE localization
            if (saveItems.Any(s => s.Contains("[DEDE]")))
            {
                // Each language block repeats the same sequence on its own. An exception in one
                // block stops every block after it, while the files already written stay on disk.
                first = true;
                for (int i = 0; i < max; i++)
                {
                    if (first)
                    {
                        editFile = ((App)System.Windows.Application.Current)._JSON;
                    }
                    else
                    {
                        editFile = editFile.Replace("<NEW_LOC>", ((App)System.Windows.Application.Current)._JSON_NEW);
                    }

                    // Tag order inside the string does not matter. For
                    // "[DEDE]Schwert[/DEDE][ENUS]Sword[/ENUS]", IndexOf finds [DEDE] at 0, so
                    // start is 6; [/DEDE] is at 13, so the cut is Schwert.
                    if (lstItemName[i].Contains("[DEDE]"))
                    {
                        start = lstItemName[i].IndexOf("[DEDE]") + 6;
                        end = lstItemName[i].IndexOf("[/DEDE]");
                    }
                    else
                    {
                        start = lstItemName[i].IndexOf("[ENUS]") + 6;
                        end = lstItemName[i].IndexOf("[/ENUS]");
                    }
                    string nameJSON = lstItemName[i].Substring(start, end - start);

                    // When a description carries [DEDE] more than once, IndexOf pairs the first
                    // opening tag with the first closing tag, and any later tagged text is
                    // ignored.
                    if (lstItemDesc[i].Contains("[DEDE]"))
                    {
                        start = lstItemDesc[i].IndexOf("[DEDE]") + 6;
                        end = lstItemDesc[i].IndexOf("[/DEDE]");
                    }
                    else
                    {
                        start = lstItemDesc[i].IndexOf("[ENUS]") + 6;
                        end = lstItemDesc[i].IndexOf("[/ENUS]");
                    }
                    string descJSON = lstItemDesc[i].Substring(start, end - start);

                    editFile = editFile.Replace("<NAME>", EscapeJSON(nameJSON));
                    editFile = editFile.Replace("<DESC>", EscapeJSON(descJSON));
                    editFile = editFile.Replace("<ID>", lstItemID[i]);

                    first = false;
                }

                editFile = editFile.Replace("<AUTHOR>", txtAuthorID.Text);
                editFile = editFile.Replace("<NEW_LOC>", "}");

                // This file is written only when the [DEDE] check above passed, so a project
                // without German tags produces no de-de file and no command for it.
                File.WriteAllText(filePath + path_JSON + fileNameProject + "_de-de.json.json", editFile);

                cmdLine = wkit + " convert d \"" + filePath + path_JSON + fileNameProject + "_de-de.json.json\"";

                if (checkRunAndWait.IsChecked == true)
                {
                    RunCommandAndWait(true);
                }
                else
                {
                    RunCommandAndWait(false);
                }
            }

            // Save all items from the list with the FRFR localization
            if (saveItems.Any(s => s.Contains("[FRFR]")))
            {
                // Contains here is an ordinal, case-sensitive match, so a lower-case [frfr] tag is
                // not recognised, and this block is skipped unless some entry has the exact
                // upper-case tag.
                first = true;
                for (int i = 0; i < max; i++)
                {
                    if (first)
                    {
                        editFile = ((App)System.Windows.Application.Current)._JSON;
                    }
                    else
                    {
                        editFile = editFile.Replace("<NEW_LOC>", ((App)System.Windows.Application.Current)._JSON_NEW);
                    }

                    // An item tagged only in English takes the fallback. "[ENUS]Shield[/ENUS]"
                    // gives start 6 and end 12, so the fr-fr file shows Shield.
                    if (lstItemName[i].Contains("[FRFR]"))
                    {
                        start = lstItemName[i].IndexOf("[FRFR]") + 6;
                        end = lstItemName[i].IndexOf("[/FRFR]");
                    }
                    else
                    {
                        start = lstItemName[i].IndexOf("[ENUS]") + 6;
                        end = lstItemName[i].IndexOf("[/ENUS]");
                    }
                    string nameJSON = lstItemName[i].Substring(start, end - start);

                    if (lstItemDesc[i].Contains("[FRFR]"))
                    {
                        start = lstItemDesc[i].IndexOf("[FRFR]") + 6;
                        end = lstItemDesc[i].IndexOf("[/FRFR]");
                    }
                    else
                    {
                        start = lstItemDesc[i].IndexOf("[ENUS]") + 6;
                        end = lstItemDesc[i].IndexOf("[/ENUS]");
                    }
                    string descJSON = lstItemDesc[i].Substring(start, end - start);

                    editFile = editFile.Replace("<NAME>", EscapeJSON(nameJSON));
                    editFile = editFile.Replace("<DESC>", EscapeJSON(descJSON));
                    editFile = editFile.Replace("<ID>", lstItemID[i]);

                    first = false;
                }

                editFile = editFile.Replace("<AUTHOR>", txtAuthorID.Text);
                editFile = editFile.Replace("<NEW_LOC>", "}");

                // Like every language file, this one is written in full before its command line is
                // built, so the command always refers to a file that exists.
                File.WriteAllText(filePath + path_JSON + fileNameProject + "_fr-fr.json.json", editFile);

                cmdLine = wkit + " convert d \"" + filePath + path_JSON + fileNameProject + "_fr-fr.json.json\"";

                if (checkRunAndWait.IsChecked == true)
                {
                    RunCommandAndWait(true);
                }
                else
                {
                    RunCommandAndWait(false);
                }
            }

            // Save all items from the list with the ESES localization
            if (saveItems.Any(s => s.Contains("[ESES]")))
            {
                // ESES and ESMX are separate tags with separate files. An item tagged only [ESMX]
                // falls back to English in the es-es file, not to its ESMX text.
                first = true;
                for (int i = 0; i < max; i++)
                {
                    if (first)
                    {
                        editFile = ((App)System.Windows.Application.Current)._JSON;
                    }
                    else
                    {
                        editFile = editFile.Replace("<NEW_LOC>", ((App)System.Windows.Application.Current)._JSON_NEW);
                    }

                    // For "[ESES]Hacha[/ESES]", start is 6 and [/ESES] is at 11, so the cut is
                    // Hacha.
                    if (lstItemName[i].Contains("[ESES]"))
                    {
                        start = lstItemName[i].IndexOf("[ESES]") + 6;
                        end = lstItemName[i].IndexOf("[/ESES]");
                    }
                    else
                    {
                        start = lstItemName[i].IndexOf("[ENUS]") + 6;
                        end = lstItemName[i].IndexOf("[/ENUS]");
                    }
                    string nameJSON = lstItemName[i].Substring(start, end - start);

                    if (lstItemDesc[i].Contains("[ESES]"))
                    {
                        start = lstItemDesc[i].IndexOf("[ESES]") + 6;
                        end = lstItemDesc[i].IndexOf("[/ESES]");
                    }
                    else
                    {
                        start = lstItemDesc[i].IndexOf("[ENUS]") + 6;
                        end = lstItemDesc[i].IndexOf("[/ENUS]");
                    }
                    string descJSON = lstItemDesc[i].Substring(start, end - start);

                    editFile = editFile.Replace("<NAME>", EscapeJSON(nameJSON));
                    editFile = editFile.Replace("<DESC>", EscapeJSON(descJSON));
                    editFile = editFile.Replace("<ID>", lstItemID[i]);

                    first = false;
                }

                editFile = editFile.Replace("<AUTHOR>", txtAuthorID.Text);
                editFile = editFile.Replace("<NEW_LOC>", "}");

                // Suffix _es-es. Each block spells out its own tag text and file suffix
                // separately, so changing one does not carry over to the other.
                File.WriteAllText(filePath + path_JSON + fileNameProject + "_es-es.json.json", editFile);

                cmdLine = wkit + " convert d \"" + filePath + path_JSON + fileNameProject + "_es-es.json.json\"";

                if (checkRunAndWait.IsChecked == true)
                {
                    RunCommandAndWait(true);
                }
                else
                {
                    RunCommandAndWait(false);
                }
            }

            // Save all items from the list with the ITIT localization
            if (saveItems.Any(s => s.Contains("[ITIT]")))
            {
                // Within a pass, items keep list order. The item at index 0 fills the _JSON
                // template and later items follow in the same order as in the English file.
                first = true;
                for (int i = 0; i < max; i++)
                {
                    if (first)
                    {
                        editFile = ((App)System.Windows.Application.Current)._JSON;
                    }
                    else
                    {
                        editFile = editFile.Replace("<NEW_LOC>", ((App)System.Windows.Application.Current)._JSON_NEW);
                    }

                    // For "[ENUS]Bow[/ENUS][ITIT]Arco[/ITIT]", [ITIT] is at 16, so start is 22;
                    // [/ITIT] is at 26, so the cut is Arco.
                    if (lstItemName[i].Contains("[ITIT]"))
                    {
                        start = lstItemName[i].IndexOf("[ITIT]") + 6;
                        end = lstItemName[i].IndexOf("[/ITIT]");
                    }
                    else
                    {
                        start = lstItemName[i].IndexOf("[ENUS]") + 6;
                        end = lstItemName[i].IndexOf("[/ENUS]");
                    }
                    string nameJSON = lstItemName[i].Substring(start, end - start);

                    if (lstItemDesc[i].Contains("[ITIT]"))
                    {
                        start = lstItemDesc[i].IndexOf("[ITIT]") + 6;
                        end = lstItemDesc[i].IndexOf("[/ITIT]");
                    }
                    else
                    {
                        start = lstItemDesc[i].IndexOf("[ENUS]") + 6;
                        end = lstItemDesc[i].IndexOf("[/ENUS]");
                    }
                    string descJSON = lstItemDesc[i].Substring(start, end - start);

                    editFile = editFile.Replace("<NAME>", EscapeJSON(nameJSON));
                    editFile = editFile.Replace("<DESC>", EscapeJSON(descJSON));
                    editFile = editFile.Replace("<ID>", lstItemID[i]);

                    first = false;
                }

                editFile = editFile.Replace("<AUTHOR>", txtAuthorID.Text);
                editFile = editFile.Replace("<NEW_LOC>", "}");

                // Suffix _it-it. As in every block, the author text and the closing brace are
                // applied before this write, so the file holds no <AUTHOR> or <NEW_LOC> tokens.
                File.WriteAllText(filePath + path_JSON + fileNameProject + "_it-it.json.json", editFile);

                cmdLine = wkit + " convert d \"" + filePath + path_JSON + fileNameProject + "_it-it.json.json\"";

                if (checkRunAndWait.IsChecked == true)
                {
                    RunCommandAndWait(true);
                }
                else
                {
                    RunCommandAndWait(false);
                }
            }

            // Save all items from the list with the CZCZ localization
            if (saveItems.Any(s => s.Contains("[CZCZ]")))
            {
                // The detection tag is [CZCZ] and the file suffix is _cz-cz. The two are written
                // independently in this block.
                first = true;
                for (int i = 0; i < max; i++)
                {
                    if (first)
                    {
                        editFile = ((App)System.Windows.Application.Current)._JSON;
                    }
                    else
                    {
                        editFile = editFile.Replace("<NEW_LOC>", ((App)System.Windows.Application.Current)._JSON_NEW);
                    }

                    // A tag in the description alone still triggers this block, because saveItems
                    // is checked, not the name list. The name then takes the English fallback
                    // here.
                    if (lstItemName[i].Contains("[CZCZ]"))
                    {
                        start = lstItemName[i].IndexOf("[CZCZ]") + 6;
                        end = lstItemName[i].IndexOf("[/CZCZ]");
                    }
                    else
                    {
                        start = lstItemName[i].IndexOf("[ENUS]") + 6;
                        end = lstItemName[i].IndexOf("[/ENUS]");
                    }
                    string nameJSON = lstItemName[i].Substring(start, end - start);

                    if (lstItemDesc[i].Contains("[CZCZ]"))
                    {
                        start = lstItemDesc[i].IndexOf("[CZCZ]") + 6;
                        end = lstItemDesc[i].IndexOf("[/CZCZ]");
                    }
                    else
                    {
                        start = lstItemDesc[i].IndexOf("[ENUS]") + 6;
                        end = lstItemDesc[i].IndexOf("[/ENUS]");
                    }
                    string descJSON = lstItemDesc[i].Substring(start, end - start);

                    editFile = editFile.Replace("<NAME>", EscapeJSON(nameJSON));
                    editFile = editFile.Replace("<DESC>", EscapeJSON(descJSON));
                    editFile = editFile.Replace("<ID>", lstItemID[i]);

                    first = false;
                }

                editFile = editFile.Replace("<AUTHOR>", txtAuthorID.Text);
                editFile = editFile.Replace("<NEW_LOC>", "}");

                // Written as _cz-cz.json.json next to the other language files.
                File.WriteAllText(filePath + path_JSON + fileNameProject + "_cz-cz.json.json", editFile);

                cmdLine = wkit + " convert d \"" + filePath + path_JSON + fileNameProject + "_cz-cz.json.json\"";

                if (checkRunAndWait.IsChecked == true)
                {
                    RunCommandAndWait(true);
                }
                else
                {
                    RunCommandAndWait(false);
                }
            }

            // Save all items from the list with the HUHU localization
            if (saveItems.Any(s => s.Contains("[HUHU]")))
            {
                // The HUHU pass is the same sequence again; only the tag text and the file suffix
                // differ.
                first = true;
                for (int i = 0; i < max; i++)
                {
                    if (first)
                    {
                        editFile = ((App)System.Windows.Application.Current)._JSON;
                    }
                    else
                    {
                        editFile = editFile.Replace("<NEW_LOC>", ((App)System.Windows.Application.Current)._JSON_NEW);
                    }

                    // For "[HUHU]Kard[/HUHU]", start is 6 and [/HUHU] is at 10, so the
                    // four-character text Kard is cut.
                    if (lstItemName[i].Contains("[HUHU]"))
                    {
                        start = lstItemName[i].IndexOf("[HUHU]") + 6;
                        end = lstItemName[i].IndexOf("[/HUHU]");
                    }
                    else
                    {
                        start = lstItemName[i].IndexOf("[ENUS]") + 6;
                        end = lstItemName[i].IndexOf("[/ENUS]");
                    }
                    string nameJSON = lstItemName[i].Substring(start, end - start);

                    if (lstItemDesc[i].Contains("[HUHU]"))
                    {
                        start = lstItemDesc[i].IndexOf("[HUHU]") + 6;
                        end = lstItemDesc[i].IndexOf("[/HUHU]");
                    }
                    else
                    {
                        start = lstItemDesc[i].IndexOf("[ENUS]") + 6;
                        end = lstItemDesc[i].IndexOf("[/ENUS]");
                    }
                    string descJSON = lstItemDesc[i].Substring(start, end - start);

                    editFile = editFile.Replace("<NAME>", EscapeJSON(nameJSON));
                    editFile = editFile.Replace("<DESC>", EscapeJSON(descJSON));
                    editFile = editFile.Replace("<ID>", lstItemID[i]);

                    first = false;
                }

                editFile = editFile.Replace("<AUTHOR>", txtAuthorID.Text);
                editFile = editFile.Replace("<NEW_LOC>", "}");

                // Suffix _hu-hu.
                File.WriteAllText(filePath + path_JSON + fileNameProject + "_hu-hu.json.json", editFile);

                cmdLine = wkit + " convert d \"" + filePath + path_JSON + fileNameProject + "_hu-hu.json.json\"";

                if (checkRunAndWait.IsChecked == true)
                {
                    RunCommandAndWait(true);
                }
                else
                {
                    RunCommandAndWait(false);
                }
            }

            // Save all items from the list with the ESMX localization
            if (saveItems.Any(s => s.Contains("[ESMX]")))
            {
                // ESMX gets its own file even when ESES text exists, and it never borrows ESES
                // text for an item that lacks [ESMX].
                first = true;
                for (int i = 0; i < max; i++)
                {
                    if (first)
                    {
                        editFile = ((App)System.Windows.Application.Current)._JSON;
                    }
                    else
                    {
                        editFile = editFile.Replace("<NEW_LOC>", ((App)System.Windows.Application.Current)._JSON_NEW);
                    }

                    // For "[ENUS]Axe[/ENUS][ESMX]Hacha[/ESMX]", [ESMX] is at 16, so start is 22;
                    // [/ESMX] is at 27, so the cut is Hacha.
                    if (lstItemName[i].Contains("[ESMX]"))
                    {
                        start = lstItemName[i].IndexOf("[ESMX]") + 6;
                        end = lstItemName[i].IndexOf("[/ESMX]");
                    }
                    else
                    {
                        start = lstItemName[i].IndexOf("[ENUS]") + 6;
                        end = lstItemName[i].IndexOf("[/ENUS]");
                    }
                    string nameJSON = lstItemName[i].Substring(start, end - start);

                    if (lstItemDesc[i].Contains("[ESMX]"))
                    {
                        start = lstItemDesc[i].IndexOf("[ESMX]") + 6;
                        end = lstItemDesc[i].IndexOf("[/ESMX]");
                    }
                    else
                    {
                        start = lstItemDesc[i].IndexOf("[ENUS]") + 6;
                        end = lstItemDesc[i].IndexOf("[/ENUS]");
                    }
                    string descJSON = lstItemDesc[i].Substring(start, end - start);

                    editFile = editFile.Replace("<NAME>", EscapeJSON(nameJSON));
                    editFile = editFile.Replace("<DESC>", EscapeJSON(descJSON));
                    editFile = editFile.Replace("<ID>", lstItemID[i]);

                    first = false;
                }

                editFile = editFile.Replace("<AUTHOR>", txtAuthorID.Text);
                editFile = editFile.Replace("<NEW_LOC>", "}");

                // Suffix _es-mx.
                File.WriteAllText(filePath + path_JSON + fileNameProject + "_es-mx.json.json", editFile);

                cmdLine = wkit + " convert d \"" + filePath + path_JSON + fileNameProject + "_es-mx.json.json\"";

                if (checkRunAndWait.IsChecked == true)
                {
                    RunCommandAndWait(true);
                }
                else
                {
                    RunCommandAndWait(false);
                }
            }

            // Save all items from the list with the PTBR localization
            if (saveItems.Any(s => s.Contains("[PTBR]")))
            {
                // PTBR pass, same order of steps: reset, build item by item, close, write, run.
                first = true;
                for (int i = 0; i < max; i++)
                {
                    if (first)
                    {
                        editFile = ((App)System.Windows.Application.Current)._JSON;
                    }
                    else
                    {
                        editFile = editFile.Replace("<NEW_LOC>", ((App)System.Windows.Application.Current)._JSON_NEW);
                    }

                    // For "[PTBR]Espada[/PTBR]", start is 6 and [/PTBR] is at 12, so the cut is
                    // Espada.
                    if (lstItemName[i].Contains("[PTBR]"))
                    {
                        start = lstItemName[i].IndexOf("[PTBR]") + 6;
                        end = lstItemName[i].IndexOf("[/PTBR]");
                    }
                    else
                    {
                        start = lstItemName[i].IndexOf("[ENUS]") + 6;
                        end = lstItemName[i].IndexOf("[/ENUS]");
                    }
                    string nameJSON = lstItemName[i].Substring(start, end - start);

                    if (lstItemDesc[i].Contains("[PTBR]"))
                    {
                        start = lstItemDesc[i].IndexOf("[PTBR]") + 6;
                        end = lstItemDesc[i].IndexOf("[/PTBR]");
                    }
                    else
                    {
                        start = lstItemDesc[i].IndexOf("[ENUS]") + 6;
                        end = lstItemDesc[i].IndexOf("[/ENUS]");
                    }
                    string descJSON = lstItemDesc[i].Substring(start, end - start);

                    editFile = editFile.Replace("<NAME>", EscapeJSON(nameJSON));
                    editFile = editFile.Replace("<DESC>", EscapeJSON(descJSON));
                    editFile = editFile.Replace("<ID>", lstItemID[i]);

                    first = false;
                }

                editFile = editFile.Replace("<AUTHOR>", txtAuthorID.Text);
                editFile = editFile.Replace("<NEW_LOC>", "}");

                // Suffix _pt-br.
                File.WriteAllText(filePath + path_JSON + fileNameProject + "_pt-br.json.json", editFile);

                cmdLine = wkit + " convert d \"" + filePath + path_JSON + fileNameProject + "_pt-br.json.json\"";

                if (checkRunAndWait.IsChecked == true)
                {
                    RunCommandAndWait(true);
                }
                else
                {
                    RunCommandAndWait(false);
                }
            }

            // Save all items from the list with the KRKR localization
            if (saveItems.Any(s => s.Contains("[KRKR]")))
            {
                // KRKR pass. The tag rule matters most when someone edits tags by hand, because
                // one item with a broken pair stops this and all later files.
                first = true;
                for (int i = 0; i < max; i++)
                {
                    if (first)
                    {
                        editFile = ((App)System.Windows.Application.Current)._JSON;
                    }
                    else
                    {
                        editFile = editFile.Replace("<NEW_LOC>", ((App)System.Windows.Application.Current)._JSON_NEW);
                    }

                    // For "[ENUS]Bow[/ENUS][KRKR]x" with no closing tag, start is 22 and end is
                    // -1. The length of -23 makes Substring throw ArgumentOutOfRangeException.
                    if (lstItemName[i].Contains("[KRKR]"))
                    {
                        start = lstItemName[i].IndexOf("[KRKR]") + 6;
                        end = lstItemName[i].IndexOf("[/KRKR]");
                    }
                    else
                    {
                        start = lstItemName[i].IndexOf("[ENUS]") + 6;
                        end = lstItemName[i].IndexOf("[/ENUS]");
                    }
                    string nameJSON = lstItemName[i].Substring(start, end - start);

                    if (lstItemDesc[i].Contains("[KRKR]"))
                    {
                        start = lstItemDesc[i].IndexOf("[KRKR]") + 6;
                        end = lstItemDesc[i].IndexOf("[/KRKR]");
                    }
                    else
                    {
                        start = lstItemDesc[i].IndexOf("[ENUS]") + 6;
                        end = lstItemDesc[i].IndexOf("[/ENUS]");
                    }
                    string descJSON = lstItemDesc[i].Substring(start, end - start);

                    editFile = editFile.Replace("<NAME>", EscapeJSON(nameJSON));
                    editFile = editFile.Replace("<DESC>", EscapeJSON(descJSON));
                    editFile = editFile.Replace("<ID>", lstItemID[i]);

                    first = false;
                }

                editFile = editFile.Replace("<AUTHOR>", txtAuthorID.Text);
                editFile = editFile.Replace("<NEW_LOC>", "}");

                // Suffix _kr-kr.
                File.WriteAllText(filePath + path_JSON + fileNameProject + "_kr-kr.json.json", editFile);

                cmdLine = wkit + " convert d \"" + filePath + path_JSON + fileNameProject + "_kr-kr.json.json\"";

                if (checkRunAndWait.IsChecked == true)
                {
                    RunCommandAndWait(true);
                }
                else
                {
                    RunCommandAndWait(false);
                }
            }

            // Save all items from the list with the JPJP localization
            if (saveItems.Any(s => s.Contains("[JPJP]")))
            {
                // JPJP pass. editFile still holds the text of the previous file written, and the
                // first pass here replaces it.
                first = true;
                for (int i = 0; i < max; i++)
                {
                    if (first)
                    {
                        editFile = ((App)System.Windows.Application.Current)._JSON;
                    }
                    else
                    {
                        editFile = editFile.Replace("<NEW_LOC>", ((App)System.Windows.Application.Current)._JSON_NEW);
                    }

                    if (lstItemName[i].Contains("[JPJP]"))
                    {
                        start = lstItemName[i].IndexOf("[JPJP]") + 6;
                        end = lstItemName[i].IndexOf("[/JPJP]");
                    }
                    else
                    {
                        start = lstItemName[i].IndexOf("[ENUS]") + 6;
                        end = lstItemName[i].IndexOf("[/ENUS]");
                    }
                    string nameJSON = lstItemName[i].Substring(start, end - start);

                    // Description and name fallbacks are independent, so an item may have a [JPJP]
                    // description while its name stays in English.
                    if (lstItemDesc[i].Contains("[JPJP]"))
                    {
                        start = lstItemDesc[i].IndexOf("[JPJP]") + 6;
                        end = lstItemDesc[i].IndexOf("[/JPJP]");
                    }
                    else
                    {
                        start = lstItemDesc[i].IndexOf("[ENUS]") + 6;
                        end = lstItemDesc[i].IndexOf("[/ENUS]");
                    }
                    string descJSON = lstItemDesc[i].Substring(start, end - start);

                    editFile = editFile.Replace("<NAME>", EscapeJSON(nameJSON));
                    editFile = editFile.Replace("<DESC>", EscapeJSON(descJSON));
                    editFile = editFile.Replace("<ID>", lstItemID[i]);

                    first = false;
                }

                editFile = editFile.Replace("<AUTHOR>", txtAuthorID.Text);
                editFile = editFile.Replace("<NEW_LOC>", "}");

                // Suffix _jp-jp.
                File.WriteAllText(filePath + path_JSON + fileNameProject + "_jp-jp.json.json", editFile);

                cmdLine = wkit + " convert d \"" + filePath + path_JSON + fileNameProject + "_jp-jp.json.json\"";

                if (checkRunAndWait.IsChecked == true)
                {
                    RunCommandAndWait(true);
                }
                else
                {
                    RunCommandAndWait(false);
                }
            }

            // Save all items from the list with the THTH localization
            if (saveItems.Any(s => s.Contains("[THTH]")))
            {
                // THTH pass, built the same way.
                first = true;
                for (int i = 0; i < max; i++)
                {
                    if (first)
                    {
                        editFile = ((App)System.Windows.Application.Current)._JSON;
                    }
                    else
                    {
                        editFile = editFile.Replace("<NEW_LOC>", ((App)System.Windows.Application.Current)._JSON_NEW);
                    }

                    // "[ENUS]Lamp[/ENUS]" with no [THTH] falls back: start 6, end 10, so the th-th
                    // file shows Lamp.
                    if (lstItemName[i].Contains("[THTH]"))
                    {
                        start = lstItemName[i].IndexOf("[THTH]") + 6;
                        end = lstItemName[i].IndexOf("[/THTH]");
                    }
                    else
                    {
                        start = lstItemName[i].IndexOf("[ENUS]") + 6;
                        end = lstItemName[i].IndexOf("[/ENUS]");
                    }
                    string nameJSON = lstItemName[i].Substring(start, end - start);

                    if (lstItemDesc[i].Contains("[THTH]"))
                    {
                        start = lstItemDesc[i].IndexOf("[THTH]") + 6;
                        end = lstItemDesc[i].IndexOf("[/THTH]");
                    }
                    else
                    {
                        start = lstItemDesc[i].IndexOf("[ENUS]") + 6;
                        end = lstItemDesc[i].IndexOf("[/ENUS]");
                    }
                    string descJSON = lstItemDesc[i].Substring(start, end - start);

                    editFile = editFile.Replace("<NAME>", EscapeJSON(nameJSON));
                    editFile = editFile.Replace("<DESC>", EscapeJSON(descJSON));
                    editFile = editFile.Replace("<ID>", lstItemID[i]);

                    first = false;
                }

                editFile = editFile.Replace("<AUTHOR>", txtAuthorID.Text);
                editFile = editFile.Replace("<NEW_LOC>", "}");

                // Suffix _th-th.
                File.WriteAllText(filePath + path_JSON + fileNameProject + "_th-th.json.json", editFile);

                cmdLine = wkit + " convert d \"" + filePath + path_JSON + fileNameProject + "_th-th.json.json\"";

                if (checkRunAndWait.IsChecked == true)
                {
                    RunCommandAndWait(true);
                }
                else
                {
                    RunCommandAndWait(false);
                }
            }

            // Save all items from the list with the ZHCN localization
            if (saveItems.Any(s => s.Contains("[ZHCN]")))
            {
                // ZHCN and ZHTW produce two files, each falling back only to English, never to
                // each other.
                first = true;
                for (int i = 0; i < max; i++)
                {
                    if (first)
                    {
                        editFile = ((App)System.Windows.Application.Current)._JSON;
                    }
                    else
                    {
                        editFile = editFile.Replace("<NEW_LOC>", ((App)System.Windows.Application.Current)._JSON_NEW);
                    }

                    // Only the exact tag [ZHCN] counts here. A [ZHTW] tag in the same string is
                    // ignored by this pass.
                    if (lstItemName[i].Contains("[ZHCN]"))
                    {
                        start = lstItemName[i].IndexOf("[ZHCN]") + 6;
                        end = lstItemName[i].IndexOf("[/ZHCN]");
                    }
                    else
                    {
                        start = lstItemName[i].IndexOf("[ENUS]") + 6;
                        end = lstItemName[i].IndexOf("[/ENUS]");
                    }
                    string nameJSON = lstItemName[i].Substring(start, end - start);

                    if (lstItemDesc[i].Contains("[ZHCN]"))
                    {
                        start = lstItemDesc[i].IndexOf("[ZHCN]") + 6;
                        end = lstItemDesc[i].IndexOf("[/ZHCN]");
                    }
                    else
                    {
                        start = lstItemDesc[i].IndexOf("[ENUS]") + 6;
                        end = lstItemDesc[i].IndexOf("[/ENUS]");
                    }
                    string descJSON = lstItemDesc[i].Substring(start, end - start);

                    editFile = editFile.Replace("<NAME>", EscapeJSON(nameJSON));
                    editFile = editFile.Replace("<DESC>", EscapeJSON(descJSON));
                    editFile = editFile.Replace("<ID>", lstItemID[i]);

                    first = false;
                }

                editFile = editFile.Replace("<AUTHOR>", txtAuthorID.Text);
                editFile = editFile.Replace("<NEW_LOC>", "}");

                // Suffix _zh-cn.
                File.WriteAllText(filePath + path_JSON + fileNameProject + "_zh-cn.json.json", editFile);

                cmdLine = wkit + " convert d \"" + filePath + path_JSON + fileNameProject + "_zh-cn.json.json\"";

                if (checkRunAndWait.IsChecked == true)
                {
                    RunCommandAndWait(true);
                }
                else
                {
                    RunCommandAndWait(false);
                }
            }

            // Save all items from the list with the ZHTW localization
            if (saveItems.Any(s => s.Contains("[ZHTW]")))
            {
                // ZHTW pass, independent of the ZHCN one above.
                first = true;
                for (int i = 0; i < max; i++)
                {
                    if (first)
                    {
                        editFile = ((App)System.Windows.Application.Current)._JSON;
                    }
                    else
                    {
                        editFile = editFile.Replace("<NEW_LOC>", ((App)System.Windows.Application.Current)._JSON_NEW);
                    }

                    // For "[ZHCN]a[/ZHCN][ZHTW]b[/ZHTW]", [ZHTW] is at 14, so start is 20; [/ZHTW]
                    // is at 21, so the one-character text b is cut.
                    if (lstItemName[i].Contains("[ZHTW]"))
                    {
                        start = lstItemName[i].IndexOf("[ZHTW]") + 6;
                        end = lstItemName[i].IndexOf("[/ZHTW]");
                    }
                    else
                    {
                        start = lstItemName[i].IndexOf("[ENUS]") + 6;
                        end = lstItemName[i].IndexOf("[/ENUS]");
                    }
                    string nameJSON = lstItemName[i].Substring(start, end - start);

                    if (lstItemDesc[i].Contains("[ZHTW]"))
                    {
                        start = lstItemDesc[i].IndexOf("[ZHTW]") + 6;
                        end = lstItemDesc[i].IndexOf("[/ZHTW]");
                    }
                    else
                    {
                        start = lstItemDesc[i].IndexOf("[ENUS]") + 6;
                        end = lstItemDesc[i].IndexOf("[/ENUS]");
                    }
                    string descJSON = lstItemDesc[i].Substring(start, end - start);

                    editFile = editFile.Replace("<NAME>", EscapeJSON(nameJSON));
                    editFile = editFile.Replace("<DESC>", EscapeJSON(descJSON));
                    editFile = editFile.Replace("<ID>", lstItemID[i]);

                    first = false;
                }

                editFile = editFile.Replace("<AUTHOR>", txtAuthorID.Text);
                editFile = editFile.Replace("<NEW_LOC>", "}");

                // Suffix _zh-tw.
                File.WriteAllText(filePath + path_JSON + fileNameProject + "_zh-tw.json.json", editFile);

                cmdLine = wkit + " convert d \"" + filePath + path_JSON + fileNameProject + "_zh-tw.json.json\"";

                if (checkRunAndWait.IsChecked == true)
                {
                    RunCommandAndWait(true);
                }
                else
                {
                    RunCommandAndWait(false);
                }
            }

            // Save all items from the list with the TRTR localization
            if (saveItems.Any(s => s.Contains("[TRTR]")))
            {
                // TRTR pass.
                first = true;
                for (int i = 0; i < max; i++)
                {
                    if (first)
                    {
                        editFile = ((App)System.Windows.Application.Current)._JSON;
                    }
                    else
                    {
                        editFile = editFile.Replace("<NEW_LOC>", ((App)System.Windows.Application.Current)._JSON_NEW);
                    }

                    // For "[TRTR]Kalkan[/TRTR]", start is 6 and [/TRTR] is at 12, so the cut is
                    // Kalkan.
                    if (lstItemName[i].Contains("[TRTR]"))
                    {
                        start = lstItemName[i].IndexOf("[TRTR]") + 6;
                        end = lstItemName[i].IndexOf("[/TRTR]");
                    }
                    else
                    {
                        start = lstItemName[i].IndexOf("[ENUS]") + 6;
                        end = lstItemName[i].IndexOf("[/ENUS]");
                    }
                    string nameJSON = lstItemName[i].Substring(start, end - start);

                    if (lstItemDesc[i].Contains("[TRTR]"))
                    {
                        start = lstItemDesc[i].IndexOf("[TRTR]") + 6;
                        end = lstItemDesc[i].IndexOf("[/TRTR]");
                    }
                    else
                    {
                        start = lstItemDesc[i].IndexOf("[ENUS]") + 6;
                        end = lstItemDesc[i].IndexOf("[/ENUS]");
                    }
                    string descJSON = lstItemDesc[i].Substring(start, end - start);

                    editFile = editFile.Replace("<NAME>", EscapeJSON(nameJSON));
                    editFile = editFile.Replace("<DESC>", EscapeJSON(descJSON));
                    editFile = editFile.Replace("<ID>", lstItemID[i]);

                    first = false;
                }

                editFile = editFile.Replace("<AUTHOR>", txtAuthorID.Text);
                editFile = editFile.Replace("<NEW_LOC>", "}");

                // Suffix _tr-tr.
                File.WriteAllText(filePath + path_JSON + fileNameProject + "_tr-tr.json.json", editFile);

                cmdLine = wkit + " convert d \"" + filePath + path_JSON + fileNameProject + "_tr-tr.json.json\"";

                if (checkRunAndWait.IsChecked == true)
                {
                    RunCommandAndWait(true);
                }
                else
                {
                    RunCommandAndWait(false);
                }
            }

            // Save all items from the list with the ARAR localization
            if (saveItems.Any(s => s.Contains("[ARAR]")))
            {
                // ARAR pass. Text goes in verbatim whatever its script or direction, since only
                // string positions are used.
                first = true;
                for (int i = 0; i < max; i++)
                {
                    if (first)
                    {
                        editFile = ((App)System.Windows.Application.Current)._JSON;
                    }
                    else
                    {
                        editFile = editFile.Replace("<NEW_LOC>", ((App)System.Windows.Application.Current)._JSON_NEW);
                    }

                    if (lstItemName[i].Contains("[ARAR]"))
                    {
                        start = lstItemName[i].IndexOf("[ARAR]") + 6;
                        end = lstItemName[i].IndexOf("[/ARAR]");
                    }
                    else
                    {
                        start = lstItemName[i].IndexOf("[ENUS]") + 6;
                        end = lstItemName[i].IndexOf("[/ENUS]");
                    }
                    string nameJSON = lstItemName[i].Substring(start, end - start);

                    // An empty tagged description such as "[ARAR][/ARAR]" gives start 6 and end 6.
                    // The length is 0, so an empty string fills <DESC> and the English text is not
                    // used.
                    if (lstItemDesc[i].Contains("[ARAR]"))
                    {
                        start = lstItemDesc[i].IndexOf("[ARAR]") + 6;
                        end = lstItemDesc[i].IndexOf("[/ARAR]");
                    }
                    else
                    {
                        start = lstItemDesc[i].IndexOf("[ENUS]") + 6;
                        end = lstItemDesc[i].IndexOf("[/ENUS]");
                    }
                    string descJSON = lstItemDesc[i].Substring(start, end - start);

                    editFile = editFile.Replace("<NAME>", EscapeJSON(nameJSON));
                    editFile = editFile.Replace("<DESC>", EscapeJSON(descJSON));
                    editFile = editFile.Replace("<ID>", lstItemID[i]);

                    first = false;
                }

                editFile = editFile.Replace("<AUTHOR>", txtAuthorID.Text);
                editFile = editFile.Replace("<NEW_LOC>", "}");

                // Suffix _ar-ar.
                File.WriteAllText(filePath + path_JSON + fileNameProject + "_ar-ar.json.json", editFile);

                cmdLine = wkit + " convert d \"" + filePath + path_JSON + fileNameProject + "_ar-ar.json.json\"";

                if (checkRunAndWait.IsChecked == true)
                {
                    RunCommandAndWait(true);
                }
                else
                {
                    RunCommandAndWait(false);
                }
            }

            // Save all items from the list with the RURU localization
            if (saveItems.Any(s => s.Contains("[RURU]")))
            {
                // RURU is the last block. After it, CreateJSON returns with editFile and cmdLine
                // still holding the values for the last file that was written.
                first = true;
                for (int i = 0; i < max; i++)
                {
                    if (first)
                    {
                        editFile = ((App)System.Windows.Application.Current)._JSON;
                    }
                    else
                    {
                        editFile = editFile.Replace("<NEW_LOC>", ((App)System.Windows.Application.Current)._JSON_NEW);
                    }

                    // For "[RURU]Mech[/RURU]", start is 6 and [/RURU] is at 10, so the cut is
                    // Mech.
                    if (lstItemName[i].Contains("[RURU]"))
                    {
                        start = lstItemName[i].IndexOf("[RURU]") + 6;
                        end = lstItemName[i].IndexOf("[/RURU]");
                    }
                    else
                    {
                        start = lstItemName[i].IndexOf("[ENUS]") + 6;
                        end = lstItemName[i].IndexOf("[/ENUS]");
                    }
                    string nameJSON = lstItemName[i].Substring(start, end - start);

                    if (lstItemDesc[i].Contains("[RURU]"))
                    {
                        start = lstItemDesc[i].IndexOf("[RURU]") + 6;
                        end = lstItemDesc[i].IndexOf("[/RURU]");
                    }
                    else
                    {
                        start = lstItemDesc[i].IndexOf("[ENUS]") + 6;
                        end = lstItemDesc[i].IndexOf("[/ENUS]");
                    }
                    string descJSON = lstItemDesc[i].Substring(start, end - start);

                    editFile = editFile.Replace("<NAME>", EscapeJSON(nameJSON));
                    editFile = editFile.Replace("<DESC>", EscapeJSON(descJSON));
                    editFile = editFile.Replace("<ID>", lstItemID[i]);

                    first = false;
                }

                editFile = editFile.Replace("<AUTHOR>", txtAuthorID.Text);
                editFile = editFile.Replace("<NEW_LOC>", "}");

                // Suffix _ru-ru. This is the final write, and its command is the last one issued
                // by this method.
                File.WriteAllText(filePath + path_JSON + fileNameProject + "_ru-ru.json.json", editFile);

                cmdLine = wkit + " convert d \"" + filePath + path_JSON + fileNameProject + "_ru-ru.json.json\"";

                if (checkRunAndWait.IsChecked == true)
                {
                    RunCommandAndWait(true);
                }
                else
                {
                    RunCommandAndWait(false);
                }
            }
        }

        private static string EscapeJSON(string text)
        {
            return JsonEncodedText.Encode(text, JavaScriptEncoder.UnsafeRelaxedJsonEscaping).Value;
        }
    }
}
