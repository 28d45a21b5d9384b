/*
 * Builds one JSON entity file for all saved items by text substitution on template strings held by
 * the App, then runs an external converter on it. The first item starts from the full template,
 * and each later item splices a new block in at the <NEW_ENT> marker. For each item, ConfirmSuffix
 * is called before the create_ flags are read to choose which variant entries to add. Item
 * placeholders are filled inside the loop and project placeholders after it. The last marker then
 * becomes a closing brace, and the file is written and the command line is handed to
 * RunCommandAndWait.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Windows;

namespace EasyItemAdditions
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Works through the shared fields editFile, currentItem and cmdLine rather than return
        /// values. saveItems and lstItemID are indexed together, so lstItemID needs an entry for
        /// every index below saveItems.Count.
        /// </summary>
        private void CreateENT()
        {
            bool firstString = true;
            int count = saveItems.Count;
            for (int i = 0; i < count; i++)
            {
                currentItem = saveItems[i];
                // Called before the create_ flags are tested for this item.
                ConfirmSuffix();

                if (firstString)
                {
                    editFile = ((App)Application.Current)._G_ENT;
                }
                else
                {
                    editFile = editFile.Replace("<NEW_ENT>", ((App)Application.Current)._G_ENT_NEW);
                }

                // OG - begin

                if (!create_FPP_F && !create_FPP_M && !create_FPP_Hidden_F && !create_FPP_Hidden_M && !create_Partial_F && !create_Partial_M && !create_Hair_F && !create_Hair_M) //none are checked
                {
                    // With no flag set, the item gets a single entry with an empty suffix and an
                    // empty suffix ID.
                    editFile = editFile.Replace("<SUFFIX>", string.Empty);
                    editFile = editFile.Replace("<SUFFIX_ID>", string.Empty);
                }
                else if ((create_FPP_F || create_FPP_M || create_FPP_Hidden_F || create_FPP_Hidden_M) && (!create_Partial_F && !create_Partial_M && !create_Hair_F && !create_Hair_M)) //FPP but not Partial or Hair
                {
                    editFile = editFile.Replace("<SUFFIX>", string.Empty);
                    editFile = editFile.Replace("<SUFFIX_ID>", @"\u0026TPP");
                }
                else if ((create_FPP_F || create_FPP_M || create_FPP_Hidden_F || create_FPP_Hidden_M) && (create_Partial_F || create_Partial_M)) //FPP and Partial
                {
                    editFile = editFile.Replace("<SUFFIX>", string.Empty);
                    editFile = editFile.Replace("<SUFFIX_ID>", @"\u0026TPP\u0026Full");

                    // string.Replace changes every occurrence, so each new block's <SUFFIX> and
                    // <SUFFIX_ID> are filled right after it is spliced in. Otherwise the next
                    // block's placeholders would take this entry's values.
                    editFile = editFile.Replace("<NEW_ENT>", ((App)Application.Current)._G_ENT_NEW);
                    editFile = editFile.Replace("<SUFFIX>", "_partial");
                    editFile = editFile.Replace("<SUFFIX_ID>", @"\u0026TPP\u0026Part");
                }
                else if (!create_FPP_F && !create_FPP_M && !create_FPP_Hidden_F && !create_FPP_Hidden_M && (create_Partial_F || create_Partial_M)) //not FPP but Partial
                {
                    editFile = editFile.Replace("<SUFFIX>", string.Empty);
                    editFile = editFile.Replace("<SUFFIX_ID>", @"\u0026Full");

                    editFile = editFile.Replace("<NEW_ENT>", ((App)Application.Current)._G_ENT_NEW);
                    editFile = editFile.Replace("<SUFFIX>", "_partial");
                    editFile = editFile.Replace("<SUFFIX_ID>", @"\u0026Part");
                }
                else if (create_Hair_F || create_Hair_M) //Hair starter
                {
                    // Reached only when Hair is set and neither the FPP-only case nor any Partial
                    // case matched, so Partial wins over Hair when both are set. Adds buzz, short,
                    // long and dreads entries after the bald base entry.
                    editFile = editFile.Replace("<SUFFIX>", string.Empty);
                    editFile = editFile.Replace("<SUFFIX_ID>", @"\u0026TPP\u0026Bald");

                    editFile = editFile.Replace("<NEW_ENT>", ((App)Application.Current)._G_ENT_NEW);
                    editFile = editFile.Replace("<SUFFIX>", "_buzz");
                    editFile = editFile.Replace("<SUFFIX_ID>", @"\u0026TPP\u0026Buzz");
                    editFile = editFile.Replace("<NEW_ENT>", ((App)Application.Current)._G_ENT_NEW);
                    editFile = editFile.Replace("<SUFFIX>", "_short");
                    editFile = editFile.Replace("<SUFFIX_ID>", @"\u0026TPP\u0026Short");
                    editFile = editFile.Replace("<NEW_ENT>", ((App)Application.Current)._G_ENT_NEW);
                    editFile = editFile.Replace("<SUFFIX>", "_long");
                    editFile = editFile.Replace("<SUFFIX_ID>", @"\u0026TPP\u0026Long");
                    editFile = editFile.Replace("<NEW_ENT>", ((App)Application.Current)._G_ENT_NEW);
                    editFile = editFile.Replace("<SUFFIX>", "_dreads");
                    editFile = editFile.Replace("<SUFFIX_ID>", @"\u0026TPP\u0026Dreads");
                }
                //Hair ender

                //continue with suffix
                if ((create_FPP_F || create_FPP_M || create_FPP_Hidden_F || create_FPP_Hidden_M) && (!create_Partial_F && !create_Partial_M && !create_Hair_F && !create_Hair_M)) //FPP
                {
                    // This second chain runs after the first, so FPP entries follow the
                    // third-person ones. With FPP, Partial and Hair all set, the Partial branch is
                    // taken and no FPP hair entries are made.
                    editFile = editFile.Replace("<NEW_ENT>", ((App)Application.Current)._G_ENT_NEW);
                    editFile = editFile.Replace("<SUFFIX>", "_fpp");
                    editFile = editFile.Replace("<SUFFIX_ID>", @"\u0026FPP");
                }
                else if ((create_FPP_F || create_FPP_M || create_FPP_Hidden_F || create_FPP_Hidden_M) && (create_Partial_F || create_Partial_M)) //FPP and Partial
                {
                    editFile = editFile.Replace("<NEW_ENT>", ((App)Application.Current)._G_ENT_NEW);
                    editFile = editFile.Replace("<SUFFIX>", "_fpp");
                    editFile = editFile.Replace("<SUFFIX_ID>", @"\u0026FPP\u0026Full");

                    editFile = editFile.Replace("<NEW_ENT>", ((App)Application.Current)._G_ENT_NEW);
                    editFile = editFile.Replace("<SUFFIX>", "_fpp_partial");
                    editFile = editFile.Replace("<SUFFIX_ID>", @"\u0026FPP\u0026Part");
                }
                else if ((create_FPP_F || create_FPP_M || create_FPP_Hidden_F || create_FPP_Hidden_M) && (create_Hair_F || create_Hair_M)) //FPP and Hair
                {
                    editFile = editFile.Replace("<NEW_ENT>", ((App)Application.Current)._G_ENT_NEW);
                    editFile = editFile.Replace("<SUFFIX>", "_fpp");
                    editFile = editFile.Replace("<SUFFIX_ID>", @"\u0026FPP\u0026Bald");

                    editFile = editFile.Replace("<NEW_ENT>", ((App)Application.Current)._G_ENT_NEW);
                    editFile = editFile.Replace("<SUFFIX>", "_buzz_fpp");
                    editFile = editFile.Replace("<SUFFIX_ID>", @"\u0026FPP\u0026Buzz");
                    editFile = editFile.Replace("<NEW_ENT>", ((App)Application.Current)._G_ENT_NEW);
                    editFile = editFile.Replace("<SUFFIX>", "_short_fpp");
                    editFile = editFile.Replace("<SUFFIX_ID>", @"\u0026FPP\u0026Short");
                    editFile = editFile.Replace("<NEW_ENT>", ((App)Application.Current)._G_ENT_NEW);
                    editFile = editFile.Replace("<SUFFIX>", "_long_fpp");
                    editFile = editFile.Replace("<SUFFIX_ID>", @"\u0026FPP\u0026Long");
                    editFile = editFile.Replace("<NEW_ENT>", ((App)Application.Current)._G_ENT_NEW);
                    editFile = editFile.Replace("<SUFFIX>", "_dreads_fpp");
                    editFile = editFile.Replace("<SUFFIX_ID>", @"\u0026FPP\u0026Dreads");
                }

                //OG - end

                editFile = editFile.Replace("<ID>", lstItemID[i]);
                // Strips leading backslashes and doubles the rest so the path fits in a JSON
                // string; for example \mod\items becomes mod\\items. Like <ID>, this only reaches
                // blocks added for the current item, because earlier placeholders were already
                // consumed.
                editFile = editFile.Replace("<G_APP_PATH>", path_G_APP.TrimStart('\\').Replace("\\", "\\\\"));
                firstString = false;
            }
            // Filled once after the loop, so every block gets the same author and project text box
            // values.
            editFile = editFile.Replace("<AUTHOR>", txtAuthorID.Text);
            editFile = editFile.Replace("<P_ID>", txtProjectID.Text);
            // The last unused marker becomes the closing brace. With no items, the loop does
            // nothing and these replacements act on whatever editFile already held.
            editFile = editFile.Replace("<NEW_ENT>", "}");

            // The converter works on this written file, so the write must happen before the
            // command runs.
            File.WriteAllText(filePath + path_G_ENT + fileNameProject + ".ent.json", editFile);
            cmdLine = wkit + " convert d " + "\"" + filePath + path_G_ENT + fileNameProject + ".ent.json" + "\"";
            // IsChecked is a nullable bool, so an indeterminate state counts as not checked.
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
}
