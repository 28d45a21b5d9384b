/*
 * Holds the text templates for every file a new item needs, and keeps the program to one running
 * copy. Each template carries angle-bracket placeholders such as <AUTHOR> or <ID>. Parts that hold
 * lists end in a slot placeholder, and each matching fragment field re-emits that same slot at its
 * own end, so putting a fragment into its slot adds one entry and leaves the slot open for the
 * next. Fragments also carry their own per-entry placeholders, so those must be filled in the
 * fragment before it is inserted; otherwise a later whole-text replace gives every entry the same
 * value. When the application object is built, the class either signals a copy that is already
 * running and closes, or starts listening for later launches.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using Task = System.Threading.Tasks.Task;

namespace EasyItemAdditions
{
  public partial class App
  {
    #region Public fields

    /// <summary>
    /// Small JSON manifest with the name taken from &lt;FILE_NAME&gt;, a fixed version "1.0" and an
    /// empty customSounds array. It has no slot placeholder, so it always describes exactly one
    /// name. &lt;FILE_NAME&gt; lands between JSON quotes, so the value must not contain an
    /// unescaped quote or backslash, or the text stops being valid JSON. Every line ends in \r\n
    /// except the closing brace, so the finished text has no trailing line break.
    /// </summary>
    public readonly string _INFO = "{\r\n" +
                                   "  \"name\": \"<FILE_NAME>\",\r\n" +
                                   "  \"version\": \"1.0\",\r\n" +
                                   "  \"customSounds\": []\r\n" +
                                   "}";
    /// <summary>
    /// YAML listing that points at one factory CSV (&lt;PATH_CSV&gt;&lt;FILE_NAME&gt;.csv) and one
    /// on-screen localization file for en-us (&lt;PATH_LOC&gt;&lt;FILE_NAME&gt;.json). Both paths
    /// are built from placeholders, so the files produced from _CSV and _JSON have to be saved
    /// under the same folder and &lt;FILE_NAME&gt; values for these entries to match them. Only
    /// en-us is written directly. Other languages enter through &lt;NEW_LANGUAGE&gt;, which sits
    /// before the final \r\n, so added lines fall between the en-us line and the end of the text.
    /// </summary>
    public readonly string _XL = "factories:\r\n" +
                               "  - <PATH_CSV><FILE_NAME>.csv\r\n" +
                               "localization:\r\n" +
                               "  onscreens:\r\n" +
                               "    en-us: <PATH_LOC><FILE_NAME>.json<NEW_LANGUAGE>\r\n";
    /// <summary>
    /// One extra language line for the onscreens map in _XL. It opens with a line break, so it
    /// starts its own line after the previous entry, and its four-space indent makes it a sibling
    /// of en-us. &lt;LANGUAGE&gt; appears twice, as the key and as the file-name suffix, so both
    /// must be replaced in this copy before it goes into &lt;NEW_LANGUAGE&gt;. Example: LANGUAGE
    /// de-de, PATH_LOC loc/ and FILE_NAME hat give "    de-de: loc/hat_de-de.json" followed by a
    /// fresh &lt;NEW_LANGUAGE&gt;. Once the last language is in, that slot has to be replaced with
    /// empty text, or it stays in the YAML literally.
    /// </summary>
    public readonly string _XL_LANGUAGE = "\r\n" +
                               "    <LANGUAGE>: <PATH_LOC><FILE_NAME>_<LANGUAGE>.json<NEW_LANGUAGE>";
    /// <summary>
    /// One item record and its icon record. The text opens with a line break, so it can follow
    /// earlier text. It then has a YAML comment line that holds the AddToInventory call for the
    /// item. Items.&lt;AUTHOR&gt;_&lt;ID&gt;, the icon: reference and the
    /// UIIcon.&lt;AUTHOR&gt;_&lt;ID&gt; key all build the same id and must stay in step. entityName
    /// uses &lt;P_ID&gt; where every other key uses &lt;ID&gt;, so items that differ in &lt;ID&gt;
    /// can share one entity name. displayName and localizedDescription build the same
    /// &lt;AUTHOR&gt;_&lt;ID&gt;_name and _desc strings that _JSON writes as secondaryKey.
    /// </summary>
    public readonly string _YAML = "\r\n" +
                                 "# <NAME>: Game.AddToInventory(\"Items.<AUTHOR>_<ID>\",1)\r\n" +
                                 "Items.<AUTHOR>_<ID>:\r\n" +
                                 "  $base: Items.<ITEM_TYPE>\r\n" +
                                 "  entityName: <AUTHOR>_<P_ID>\r\n" +
                                 "  appearanceName: <AUTHOR>_<ID>_<APP_SUFFIX>\r\n" +
                                 "  displayName: <AUTHOR>_<ID>_name\r\n" +
                                 "  localizedDescription: <AUTHOR>_<ID>_desc<HAIR>\r\n" +
                                 "  quality: Quality.<QUALITY><STAT_MOD><EQEX>\r\n" +
                                 "  icon: UIIcon.<AUTHOR>_<ID>\r\n" +
                                 "  iconPath: <AUTHOR>_<ID>\r\n" +
                                 "UIIcon.<AUTHOR>_<ID>:\r\n" +
                                 "  $base: UIIcon.ItemIcon\r\n" +
                                 "  atlasResourcePath: <ICON_PATH>\r\n" +
                                 "  atlasPartName: <ICON_NAME>\r\n" +
                                 "  <NEXT_ITEM><VENDOR>";
    /// <summary>
    /// Opens the appearanceSuffixes list and is meant for the &lt;APP_SUFFIX&gt; slot at the end of
    /// _YAML's appearanceName line. Example: with AUTHOR ab, ID hat, &lt;APPEND&gt; empty and
    /// NEW_SUFFIX S1, the record reads "appearanceName: ab_hat_", then "  appearanceSuffixes:",
    /// then "    - itemsFactoryAppearanceSuffix.S1", followed by &lt;APP_SUFFIX&gt; again. The
    /// appearance name therefore ends in an underscore whenever the suffix list is used.
    /// &lt;APPEND&gt; and &lt;NEW_SUFFIX&gt; belong to this entry and must be filled in the copy
    /// before it is inserted.
    /// </summary>
    public readonly string _YAML_APP_SUFFIX = "\r\n" +
                                            "  appearanceSuffixes:\r\n" +
                                            "    - <APPEND>itemsFactoryAppearanceSuffix.<NEW_SUFFIX><APP_SUFFIX>";
    /// <summary>
    /// Adds one more suffix line to a list that _YAML_APP_SUFFIX has already opened, and passes
    /// &lt;APP_SUFFIX&gt; on for the next one. If it is put in place with no list opened, its dash
    /// line sits directly under appearanceName with no appearanceSuffixes key above it.
    /// </summary>
    public readonly string _YAML_APP_NEW_SUFFIX = "\r\n" +
                                                "    - <APPEND>itemsFactoryAppearanceSuffix.<NEW_SUFFIX><APP_SUFFIX>";
    /// <summary>
    /// Starts a vendor record after a blank line. It stocks this item once, with quantity
    /// Vendors.IsPresent, through an !append entry. It re-emits &lt;VENDOR_ITEM&gt; before
    /// &lt;VENDOR&gt;, so extra stock lines go into this vendor's itemStock list and a further
    /// vendor block goes after them. Because it sits in the &lt;VENDOR&gt; slot at column zero,
    /// Vendors.&lt;VENDOR_ID&gt; becomes a top-level key like Items.*. &lt;VENDOR_ID&gt; differs
    /// per vendor, so it must be set in the copy before insertion.
    /// </summary>
    public readonly string _YAML_VENDOR = "\r\n" +
                                        "\r\n" +
                                        "Vendors.<VENDOR_ID>:\r\n" +
                                        "  itemStock:\r\n" +
                                        "    - !append { item: Items.<AUTHOR>_<ID>, quantity: [ Vendors.IsPresent ] }<VENDOR_ITEM><VENDOR>";
    /// <summary>
    /// One more itemStock line at the same indent as the first, ending in a fresh
    /// &lt;VENDOR_ITEM&gt;. It carries its own &lt;AUTHOR&gt;_&lt;ID&gt;, so adding a different
    /// item to the same vendor needs those filled in this copy first. If they are left for a later
    /// whole-text replace, the line becomes a copy of the vendor's first entry.
    /// </summary>
    public readonly string _YAML_VENDOR_ITEM = "\r\n" +
                                             "    - !append { item: Items.<AUTHOR>_<ID>, quantity: [ Vendors.IsPresent ] }<VENDOR_ITEM>";
    /// <summary>
    /// Opens the statModifiers list for the &lt;STAT_MOD&gt; slot, which sits right after the
    /// quality value. The result is "quality: Quality.&lt;QUALITY&gt;", then "  statModifiers:",
    /// then "    - !append " followed by the stat text, then &lt;NEW_STAT&gt; for further lines.
    /// &lt;STAT&gt; is the whole modifier text after !append and is written as given, so it must
    /// already be valid at that position in the YAML.
    /// </summary>
    public readonly string _YAML_STAT_MOD = "\r\n" +
                                          "  statModifiers:\r\n" +
                                          "    - !append <STAT><NEW_STAT>";
    /// <summary>
    /// Adds one more "- !append" stat line under the list that _YAML_STAT_MOD opened, and passes
    /// &lt;NEW_STAT&gt; on for the next one. Used alone, it would put a list item under the quality
    /// line with no statModifiers key above it.
    /// </summary>
    public readonly string _YAML_NEW_STAT = "\r\n" +
                                          "    - !append <STAT><NEW_STAT>";
    /// <summary>
    /// Fills the &lt;HAIR&gt; slot after localizedDescription with a hairSkinnedMeshComponents list
    /// of four fixed names: buzz, short, long and dreads. It re-emits &lt;HAIR&gt;, so lines from
    /// _YAML_HAIR_MAIN_NEW can continue the same list. When no hair list is wanted, &lt;HAIR&gt;
    /// has to be replaced with empty text.
    /// </summary>
    public readonly string _YAML_HAIR = "\r\n" +
                                      "  hairSkinnedMeshComponents:\r\n" +
                                      "    - buzz\r\n" +
                                      "    - short\r\n" +
                                      "    - long\r\n" +
                                      "    - dreads<HAIR>";
    /// <summary>
    /// The other way to open hairSkinnedMeshComponents, with one numbered entry: HAIR_NUM 3 gives "
    /// - hair_3". It and _YAML_HAIR both write the same key, and a YAML mapping may not hold a key
    /// twice, so only one of the two belongs in a record. Both end in &lt;HAIR&gt;, so either can
    /// be followed by _YAML_HAIR_MAIN_NEW lines.
    /// </summary>
    public readonly string _YAML_HAIR_MAIN = "\r\n" +
                                           "  hairSkinnedMeshComponents:\r\n" +
                                           "    - hair_<HAIR_NUM><HAIR>";
    /// <summary>
    /// Adds one more hair_&lt;HAIR_NUM&gt; entry to whichever hair list is already open, and passes
    /// &lt;HAIR&gt; on. &lt;HAIR_NUM&gt; differs per line, so it must be filled in this copy before
    /// insertion.
    /// </summary>
    public readonly string _YAML_HAIR_MAIN_NEW = "\r\n" +
                                               "    - hair_<HAIR_NUM><HAIR>";
    /// <summary>
    /// Fills the &lt;EQEX&gt; slot with a placementSlots list that appends one OutfitSlots entry.
    /// &lt;STAT_MOD&gt; comes before &lt;EQEX&gt; on the quality line, so any stat list is complete
    /// before this block starts. The fragment ends without a slot placeholder, so a record gets one
    /// placement slot at most. The space after "placementSlots:" carries no meaning in YAML.
    /// </summary>
    public readonly string _YAML_EQEX = "\r\n" +
                                      "  placementSlots: \r\n" +
                                      "    - !append OutfitSlots.<EQEX_SLOT>";
    /// <summary>
    /// JSON form of a two-dimensional table resource with one row: the name &lt;FILE_NAME&gt;, the
    /// path &lt;G_ENT_PATH&gt;&lt;FILE_NAME&gt;.ent, and the text "true". The same row appears in
    /// both compiledData and data, and the same three headers (name, path, preload) appear in both
    /// compiledHeaders and headers, so a change to one copy has to be made in the other. No slot
    /// placeholder follows the row, so the table always has exactly one entry. &lt;G_ENT_PATH&gt;
    /// sits inside a JSON string, so backslashes in it must be doubled.
    /// </summary>
    public readonly string _CSV = "{\r\n" +
                                  "  \"Header\": {\r\n" +
                                  "    \"WolvenKitVersion\": \"8.7.1\",\r\n" +
                                  "    \"WKitJsonVersion\": \"0.0.3\",\r\n" +
                                  "    \"GameVersion\": 1610,\r\n" +
                                  "    \"DataType\": \"CR2W\"\r\n" +
                                  "  },\r\n" +
                                  "  \"Data\": {\r\n" +
                                  "    \"Version\": 195,\r\n" +
                                  "    \"BuildVersion\": 0,\r\n" +
                                  "    \"RootChunk\": {\r\n" +
                                  "      \"$type\": \"C2dArray\",\r\n" +
                                  "      \"compiledData\": [\r\n" +
                                  "        [\r\n" +
                                  "          \"<FILE_NAME>\",\r\n" +
                                  "          \"<G_ENT_PATH><FILE_NAME>.ent\",\r\n" +
                                  "          \"true\"\r\n" +
                                  "        ]\r\n" +
                                  "      ],\r\n" +
                                  "      \"compiledHeaders\": [\r\n" +
                                  "        \"name\",\r\n" +
                                  "        \"path\",\r\n" +
                                  "        \"preload\"\r\n" +
                                  "      ],\r\n" +
                                  "      \"cookingPlatform\": \"PLATFORM_PC\",\r\n" +
                                  "      \"data\": [\r\n" +
                                  "        [\r\n" +
                                  "          \"<FILE_NAME>\",\r\n" +
                                  "          \"<G_ENT_PATH><FILE_NAME>.ent\",\r\n" +
                                  "          \"true\"\r\n" +
                                  "        ]\r\n" +
                                  "      ],\r\n" +
                                  "      \"headers\": [\r\n" +
                                  "        \"name\",\r\n" +
                                  "        \"path\",\r\n" +
                                  "        \"preload\"\r\n" +
                                  "      ]\r\n" +
                                  "    },\r\n" +
                                  "    \"EmbeddedFiles\": []\r\n" +
                                  "  }\r\n" +
                                  "}";
    /// <summary>
    /// On-screen localization resource with two entries: the item name under secondaryKey
    /// &lt;AUTHOR&gt;_&lt;ID&gt;_name and the description under &lt;AUTHOR&gt;_&lt;ID&gt;_desc. The
    /// text goes in femaleVariant, with maleVariant empty and primaryKey 0. The description entry
    /// is left without its closing brace before &lt;NEW_LOC&gt;, so the last fill must supply "}".
    /// With nothing added, &lt;NEW_LOC&gt; becomes "}" and the array closes normally. &lt;NAME&gt;
    /// and &lt;DESC&gt; land inside JSON quotes, so quotes, backslashes and line breaks in the
    /// user's text must be escaped.
    /// </summary>
    public readonly string _JSON = "{\r\n" +
                                   "  \"Header\": {\r\n" +
                                   "    \"WolvenKitVersion\": \"8.7.1\",\r\n" +
                                   "    \"WKitJsonVersion\": \"0.0.3\",\r\n" +
                                   "    \"GameVersion\": 1610,\r\n" +
                                   "    \"DataType\": \"CR2W\"\r\n" +
                                   "  },\r\n" +
                                   "  \"Data\": {\r\n" +
                                   "    \"Version\": 195,\r\n" +
                                   "    \"BuildVersion\": 0,\r\n" +
                                   "    \"RootChunk\": {\r\n" +
                                   "      \"$type\": \"JsonResource\",\r\n" +
                                   "      \"cookingPlatform\": \"PLATFORM_PC\",\r\n" +
                                   "      \"root\": {\r\n" +
                                   "        \"HandleId\": \"0\",\r\n" +
                                   "        \"Data\": {\r\n" +
                                   "          \"$type\": \"localizationPersistenceOnScreenEntries\",\r\n" +
                                   "          \"entries\": [\r\n" +
                                   "            {\r\n" +
                                   "              \"$type\": \"localizationPersistenceOnScreenEntry\",\r\n" +
                                   "              \"femaleVariant\": \"<NAME>\",\r\n" +
                                   "              \"maleVariant\": \"\",\r\n" +
                                   "              \"primaryKey\": 0,\r\n" +
                                   "              \"secondaryKey\": \"<AUTHOR>_<ID>_name\"\r\n" +
                                   "            },\r\n" +
                                   "            {\r\n" +
                                   "              \"$type\": \"localizationPersistenceOnScreenEntry\",\r\n" +
                                   "              \"femaleVariant\": \"<DESC>\",\r\n" +
                                   "              \"maleVariant\": \"\",\r\n" +
                                   "              \"primaryKey\": 0,\r\n" +
                                   "              \"secondaryKey\": \"<AUTHOR>_<ID>_desc\"\r\n" +
                                   "            <NEW_LOC>\r\n" +
                                   "          ]\r\n" +
                                   "        }\r\n" +
                                   "      }\r\n" +
                                   "    },\r\n" +
                                   "    \"EmbeddedFiles\": []\r\n" +
                                   "  }\r\n" +
                                   "}";
    /// <summary>
    /// Adds a name and description entry pair for another item. It opens with "}," to close the
    /// entry left open before &lt;NEW_LOC&gt;. It leaves its own description entry open and
    /// re-emits &lt;NEW_LOC&gt;, so the closing rule of _JSON passes on to it. Example with one
    /// extra item: the first desc entry is closed by "},", the new pair follows, and the new
    /// trailing &lt;NEW_LOC&gt; still needs "}". &lt;NAME&gt;, &lt;DESC&gt;, &lt;AUTHOR&gt; and
    /// &lt;ID&gt; here belong to the added item and must be filled before insertion.
    /// </summary>
    public readonly string _JSON_NEW = "}," +
                                       "\r\n" +
                                       "            {\r\n" +
                                       "              \"$type\": \"localizationPersistenceOnScreenEntry\",\r\n" +
                                       "              \"femaleVariant\": \"<NAME>\",\r\n" +
                                       "              \"maleVariant\": \"\",\r\n" +
                                       "              \"primaryKey\": 0,\r\n" +
                                       "              \"secondaryKey\": \"<AUTHOR>_<ID>_name\"\r\n" +
                                       "            },\r\n" +
                                       "            {\r\n" +
                                       "              \"$type\": \"localizationPersistenceOnScreenEntry\",\r\n" +
                                       "              \"femaleVariant\": \"<DESC>\",\r\n" +
                                       "              \"maleVariant\": \"\",\r\n" +
                                       "              \"primaryKey\": 0,\r\n" +
                                       "              \"secondaryKey\": \"<AUTHOR>_<ID>_desc\"\r\n" +
                                       "            <NEW_LOC>";
    public readonly string _G_ENT = "{\r\n" +
                                    "  \"Header\": {\r\n" +
                                    "    \"WolvenKitVersion\": \"1.8.2\",\r\n" +
                                    "    \"WKitJsonVersion\": \"0.0.4\",\r\n" +
                                    "    \"GameVersion\": 1610,\r\n" +
                                    "    \"DataType\": \"CR2W\"\r\n" +
                                    "  },\r\n" +
                                    "  \"Data\": {\r\n" +
                                    "    \"Version\": 195,\r\n" +
                                    "    \"BuildVersion\": 0,\r\n" +
                                    "    \"RootChunk\": {\r\n" +
                                    "      \"$type\": \"entEntityTemplate\",\r\n" +
                                    "      \"appearances\": [\r\n" +
                                    "        {\r\n" +
                                    "          \"$type\": \"entTemplateAppearance\",\r\n" +
                                    "          \"appearanceName\": \"default\",\r\n" +
                                    "          \"appearanceResource\": {\r\n" +
                                    "            \"DepotPath\": \"base\\\\characters\\\\appearances\\\\player\\\\items\\\\empty_appearance.app\",\r\n" +
                                    "            \"Flags\": \"Soft\"\r\n" +
                                    "          },\r\n" +
                                    "          \"name\": \"empty_appearance_default\"\r\n" +
                                    "        },\r\n" +
                                    "        {\r\n" +
                                    "          \"$type\": \"entTemplateAppearance\",\r\n" +
                                    "          \"appearanceName\": \"<AUTHOR>_<ID>_f<SUFFIX>\",\r\n" +
                                    "          \"appearanceResource\": {\r\n" +
                                    "            \"DepotPath\": \"<G_APP_PATH><AUTHOR>_<P_ID>.app\",\r\n" +
                                    "            \"Flags\": \"Default\"\r\n" +
                                    "          },\r\n" +
                                    "          \"name\": \"<AUTHOR>_<ID>_\\u0026Female<SUFFIX_ID>\"\r\n" +
                                    "        },\r\n" +
                                    "        {\r\n" +
                                    "          \"$type\": \"entTemplateAppearance\",\r\n" +
                                    "          \"appearanceName\": \"<AUTHOR>_<ID>_m<SUFFIX>\",\r\n" +
                                    "          \"appearanceResource\": {\r\n" +
                                    "            \"DepotPath\": \"<G_APP_PATH><AUTHOR>_<P_ID>.app\",\r\n" +
                                    "            \"Flags\": \"Default\"\r\n" +
                                    "          },\r\n" +
                                    "          \"name\": \"<AUTHOR>_<ID>_\\u0026Male<SUFFIX_ID>\"\r\n" +
                                    "        <NEW_ENT>\r\n" +
                                    "      ],\r\n" +
                                    "      \"backendDataOverrides\": [],\r\n" +
                                    "      \"bindingOverrides\": [],\r\n" +
                                    "      \"compiledData\": {\r\n" +
                                    "        \"BufferId\": \"0\",\r\n" +
                                    "        \"Flags\": 917504,\r\n" +
                                    "        \"Type\": \"WolvenKit.RED4.Archive.Buffer.RedPackage, WolvenKit.RED4, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null\",\r\n" +
                                    "        \"Data\": {\r\n" +
                                    "          \"Version\": 4,\r\n" +
                                    "          \"Sections\": 7,\r\n" +
                                    "          \"CruidIndex\": 0,\r\n" +
                                    "          \"CruidDict\": {\r\n" +
                                    "            \"0\": 0,\r\n" +
                                    "            \"1\": 1741696130636722176,\r\n" +
                                    "            \"2\": 1813092926608519168,\r\n" +
                                    "            \"3\": 1741696137397940224,\r\n" +
                                    "            \"4\": 1741696137465049088,\r\n" +
                                    "            \"5\": 1741696137532157952,\r\n" +
                                    "            \"6\": 1786808606386257920,\r\n" +
                                    "            \"7\": 2137298428911562752,\r\n" +
                                    "            \"8\": 2243708309053874176,\r\n" +
                                    "            \"9\": 2243708309087428608\r\n" +
                                    "          },\r\n" +
                                    "          \"Chunks\": [\r\n" +
                                    "            {\r\n" +
                                    "              \"$type\": \"gameGarmentItemObject\",\r\n" +
                                    "              \"accumulatedTimePasssed\": 0,\r\n" +
                                    "              \"audioResourceName\": 0,\r\n" +
                                    "              \"customCameraTarget\": \"ECCTV_All\",\r\n" +
                                    "              \"displayDescription\": {\r\n" +
                                    "                \"unk1\": 0,\r\n" +
                                    "                \"value\": \"\"\r\n" +
                                    "              },\r\n" +
                                    "              \"displayName\": {\r\n" +
                                    "                \"unk1\": 0,\r\n" +
                                    "                \"value\": \"\"\r\n" +
                                    "              },\r\n" +
                                    "              \"e3ObjectRevealed\": 0,\r\n" +
                                    "              \"forceDefeatReward\": 0,\r\n" +
                                    "              \"forceRegisterInHudManager\": 0,\r\n" +
                                    "              \"hasVisibilityForcedInAnimSystem\": 0,\r\n" +
                                    "              \"hitInstigatorCooldownID\": {\r\n" +
                                    "                \"$type\": \"gameDelayID\"\r\n" +
                                    "              },\r\n" +
                                    "              \"isDead\": 0,\r\n" +
                                    "              \"isHighlightedInFocusMode\": 0,\r\n" +
                                    "              \"isIconic\": 0,\r\n" +
                                    "              \"isScannerDataDirty\": 0,\r\n" +
                                    "              \"killRewardDisabled\": 0,\r\n" +
                                    "              \"lastEngineTime\": 0,\r\n" +
                                    "              \"lastHitInstigatorID\": {\r\n" +
                                    "                \"$type\": \"entEntityID\",\r\n" +
                                    "                \"hash\": 0\r\n" +
                                    "              },\r\n" +
                                    "              \"lootQuality\": \"Common\",\r\n" +
                                    "              \"markAsQuest\": 0,\r\n" +
                                    "              \"persistentState\": null,\r\n" +
                                    "              \"playerSocket\": {\r\n" +
                                    "                \"$type\": \"gamePlayerSocket\"\r\n" +
                                    "              },\r\n" +
                                    "              \"prereqListeners\": [],\r\n" +
                                    "              \"receivedDamageHistory\": [],\r\n" +
                                    "              \"renderSceneLayerMask\": \"Default\",\r\n" +
                                    "              \"scanningComponent\": null,\r\n" +
                                    "              \"sourceShootComponent\": null,\r\n" +
                                    "              \"squadMemberComponent\": null,\r\n" +
                                    "              \"statusEffectComponent\": null,\r\n" +
                                    "              \"statusEffectListeners\": [],\r\n" +
                                    "              \"stimBroadcaster\": null,\r\n" +
                                    "              \"tags\": {\r\n" +
                                    "                \"$type\": \"redTagList\",\r\n" +
                                    "                \"tags\": []\r\n" +
                                    "              },\r\n" +
                                    "              \"targetShootComponent\": null,\r\n" +
                                    "              \"uiSlotComponent\": null,\r\n" +
                                    "              \"updateBucket\": \"AttachedObject\",\r\n" +
                                    "              \"visibilityCheckDistance\": 16000,\r\n" +
                                    "              \"visionComponent\": null,\r\n" +
                                    "              \"willDieSoon\": 0,\r\n" +
                                    "              \"workspotMapper\": null\r\n" +
                                    "            },\r\n" +
                                    "            {\r\n" +
                                    "              \"$type\": \"gameinteractionsComponent\",\r\n" +
                                    "              \"definitionResource\": {\r\n" +
                                    "                \"DepotPath\": 0,\r\n" +
                                    "                \"Flags\": \"Default\"\r\n" +
                                    "              },\r\n" +
                                    "              \"id\": 1741696130636722176,\r\n" +
                                    "              \"interactionRootOffset\": {\r\n" +
                                    "                \"$type\": \"Vector3\",\r\n" +
                                    "                \"X\": 0,\r\n" +
                                    "                \"Y\": 0,\r\n" +
                                    "                \"Z\": 0\r\n" +
                                    "              },\r\n" +
                                    "              \"isEnabled\": 1,\r\n" +
                                    "              \"isReplicable\": 0,\r\n" +
                                    "              \"layerOverrides\": [],\r\n" +
                                    "              \"layerOverridesTemp\": [],\r\n" +
                                    "              \"localTransform\": {\r\n" +
                                    "                \"$type\": \"WorldTransform\",\r\n" +
                                    "                \"Orientation\": {\r\n" +
                                    "                  \"$type\": \"Quaternion\",\r\n" +
                                    "                  \"i\": 0,\r\n" +
                                    "                  \"j\": 0,\r\n" +
                                    "                  \"k\": 0,\r\n" +
                                    "                  \"r\": 1\r\n" +
                                    "                },\r\n" +
                                    "                \"Position\": {\r\n" +
                                    "                  \"$type\": \"WorldPosition\",\r\n" +
                                    "                  \"x\": {\r\n" +
                                    "                    \"$type\": \"FixedPoint\",\r\n" +
                                    "                    \"Bits\": 0\r\n" +
                                    "                  },\r\n" +
                                    "                  \"y\": {\r\n" +
                                    "                    \"$type\": \"FixedPoint\",\r\n" +
                                    "                    \"Bits\": 0\r\n" +
                                    "                  },\r\n" +
                                    "                  \"z\": {\r\n" +
                                    "                    \"$type\": \"FixedPoint\",\r\n" +
                                    "                    \"Bits\": 0\r\n" +
                                    "                  }\r\n" +
                                    "                }\r\n" +
                                    "              },\r\n" +
                                    "              \"name\": \"component\",\r\n" +
                                    "              \"parentTransform\": null\r\n" +
                                    "            },\r\n" +
                                    "            {\r\n" +
                                    "              \"$type\": \"entExternalComponent\",\r\n" +
                                    "              \"externalComponentName\": 0,\r\n" +
                                    "              \"id\": 1813092926608519168,\r\n" +
                                    "              \"isReplicable\": 0,\r\n" +
                                    "              \"name\": \"root\"\r\n" +
                                    "            },\r\n" +
                                    "            {\r\n" +
                                    "              \"$type\": \"gameStatsComponent\",\r\n" +
                                    "              \"id\": 1741696137397940224,\r\n" +
                                    "              \"isReplicable\": 0,\r\n" +
                                    "              \"name\": \"StatsComponent\",\r\n" +
                                    "              \"persistentState\": {\r\n" +
                                    "                \"HandleId\": \"0\",\r\n" +
                                    "                \"Data\": {\r\n" +
                                    "                  \"$type\": \"gameStatsComponentPS\"\r\n" +
                                    "                }\r\n" +
                                    "              }\r\n" +
                                    "            },\r\n" +
                                    "            {\r\n" +
                                    "              \"$type\": \"gameScanningComponent\",\r\n" +
                                    "              \"autoGenerateBoundingSphere\": 1,\r\n" +
                                    "              \"boundingSphere\": {\r\n" +
                                    "                \"$type\": \"Sphere\",\r\n" +
                                    "                \"CenterRadius2\": {\r\n" +
                                    "                  \"$type\": \"Vector4\",\r\n" +
                                    "                  \"W\": -1,\r\n" +
                                    "                  \"X\": 0,\r\n" +
                                    "                  \"Y\": 0,\r\n" +
                                    "                  \"Z\": 0\r\n" +
                                    "                }\r\n" +
                                    "              },\r\n" +
                                    "              \"BraindanceLayer\": \"Default\",\r\n" +
                                    "              \"clues\": [],\r\n" +
                                    "              \"cpoEnableMultiplePlayersScanningModifier\": 1,\r\n" +
                                    "              \"currentBraindanceLayer\": 0,\r\n" +
                                    "              \"currentHighlight\": null,\r\n" +
                                    "              \"id\": 1741696137465049088,\r\n" +
                                    "              \"ignoresScanningDistanceLimit\": 0,\r\n" +
                                    "              \"isBeingScanned\": 0,\r\n" +
                                    "              \"isBraindanceActive\": 0,\r\n" +
                                    "              \"isBraindanceBlocked\": 0,\r\n" +
                                    "              \"isBraindanceClue\": 0,\r\n" +
                                    "              \"isBraindanceLayerUnlocked\": 0,\r\n" +
                                    "              \"isBraindanceTimelineUnlocked\": 0,\r\n" +
                                    "              \"isEntityVisible\": 1,\r\n" +
                                    "              \"isFocusModeActive\": 0,\r\n" +
                                    "              \"isHudManagerInitialized\": 0,\r\n" +
                                    "              \"isReplicable\": 0,\r\n" +
                                    "              \"isScanningCluesBlocked\": 0,\r\n" +
                                    "              \"name\": \"scanning\",\r\n" +
                                    "              \"objectDescription\": null,\r\n" +
                                    "              \"OnBraindanceFppChangeCallback\": null,\r\n" +
                                    "              \"OnBraindanceVisionModeChangeCallback\": null,\r\n" +
                                    "              \"persistentState\": {\r\n" +
                                    "                \"HandleId\": \"1\",\r\n" +
                                    "                \"Data\": {\r\n" +
                                    "                  \"$type\": \"gameScanningComponentPS\",\r\n" +
                                    "                  \"isBlocked\": 0,\r\n" +
                                    "                  \"isDecriptionEnabled\": 1,\r\n" +
                                    "                  \"isScanningDisabled\": 0,\r\n" +
                                    "                  \"objectDescriptionOverride\": null,\r\n" +
                                    "                  \"pctScanned\": 0,\r\n" +
                                    "                  \"scanningState\": \"Default\",\r\n" +
                                    "                  \"storedClues\": []\r\n" +
                                    "                }\r\n" +
                                    "              },\r\n" +
                                    "              \"scannableData\": [],\r\n" +
                                    "              \"scanningBarText\": 0,\r\n" +
                                    "              \"timeNeeded\": 0\r\n" +
                                    "            },\r\n" +
                                    "            {\r\n" +
                                    "              \"$type\": \"WorkspotMapperComponent\",\r\n" +
                                    "              \"id\": 1741696137532157952,\r\n" +
                                    "              \"isReplicable\": 0,\r\n" +
                                    "              \"name\": \"workspotMapper\",\r\n" +
                                    "              \"persistentState\": null,\r\n" +
                                    "              \"priority\": 0,\r\n" +
                                    "              \"workspotsMap\": []\r\n" +
                                    "            },\r\n" +
                                    "            {\r\n" +
                                    "              \"$type\": \"entEffectSpawnerComponent\",\r\n" +
                                    "              \"autoHideDistance\": 0,\r\n" +
                                    "              \"effectDescs\": [\r\n" +
                                    "                {\r\n" +
                                    "                  \"HandleId\": \"2\",\r\n" +
                                    "                  \"Data\": {\r\n" +
                                    "                    \"$type\": \"entEffectDesc\",\r\n" +
                                    "                    \"autoSpawnTag\": \"_autospawn\",\r\n" +
                                    "                    \"compiledEffectInfo\": {\r\n" +
                                    "                      \"$type\": \"worldCompiledEffectInfo\",\r\n" +
                                    "                      \"componentNames\": [],\r\n" +
                                    "                      \"eventsSortedByRUID\": [\r\n" +
                                    "                        {\r\n" +
                                    "                          \"$type\": \"worldCompiledEffectEventInfo\",\r\n" +
                                    "                          \"componentIndexMask\": 0,\r\n" +
                                    "                          \"eventRUID\": 2084236313686671360,\r\n" +
                                    "                          \"flags\": 1,\r\n" +
                                    "                          \"placementIndexMask\": 0\r\n" +
                                    "                        }\r\n" +
                                    "                      ],\r\n" +
                                    "                      \"placementInfos\": [],\r\n" +
                                    "                      \"placementTags\": [],\r\n" +
                                    "                      \"relativePositions\": [],\r\n" +
                                    "                      \"relativeRotations\": []\r\n" +
                                    "                    },\r\n" +
                                    "                    \"effect\": {\r\n" +
                                    "                      \"DepotPath\": \"base\\\\fx\\\\camera\\\\inventory_screen\\\\camera_inventory_screen_switch_glitch.effect\",\r\n" +
                                    "                      \"Flags\": \"Default\"\r\n" +
                                    "                    },\r\n" +
                                    "                    \"effectName\": \"paperdoll_item_switch_glitch\",\r\n" +
                                    "                    \"id\": 1786813244749611008,\r\n" +
                                    "                    \"isAutoSpawn\": 0,\r\n" +
                                    "                    \"randomWeight\": 1\r\n" +
                                    "                  }\r\n" +
                                    "                }\r\n" +
                                    "              ],\r\n" +
                                    "              \"forceLODLevel\": -1,\r\n" +
                                    "              \"id\": 1786808606386257920,\r\n" +
                                    "              \"isReplicable\": 0,\r\n" +
                                    "              \"localTransform\": {\r\n" +
                                    "                \"$type\": \"WorldTransform\",\r\n" +
                                    "                \"Orientation\": {\r\n" +
                                    "                  \"$type\": \"Quaternion\",\r\n" +
                                    "                  \"i\": 0,\r\n" +
                                    "                  \"j\": 0,\r\n" +
                                    "                  \"k\": 0,\r\n" +
                                    "                  \"r\": 1\r\n" +
                                    "                },\r\n" +
                                    "                \"Position\": {\r\n" +
                                    "                  \"$type\": \"WorldPosition\",\r\n" +
                                    "                  \"x\": {\r\n" +
                                    "                    \"$type\": \"FixedPoint\",\r\n" +
                                    "                    \"Bits\": 0\r\n" +
                                    "                  },\r\n" +
                                    "                  \"y\": {\r\n" +
                                    "                    \"$type\": \"FixedPoint\",\r\n" +
                                    "                    \"Bits\": 0\r\n" +
                                    "                  },\r\n" +
                                    "                  \"z\": {\r\n" +
                                    "                    \"$type\": \"FixedPoint\",\r\n" +
                                    "                    \"Bits\": 0\r\n" +
                                    "                  }\r\n" +
                                    "                }\r\n" +
                                    "              },\r\n" +
                                    "              \"name\": \"paperdoll_item_switch\",\r\n" +
                                    "              \"parentTransform\": null,\r\n" +
                                    "              \"renderSceneLayerMask\": \"Default\"\r\n" +
                                    "            },\r\n" +
                                    "            {\r\n" +
                                    "              \"$type\": \"gameVisionModeComponent\",\r\n" +
                                    "              \"activeForcedHighlight\": null,\r\n" +
                                    "              \"activeRevealRequests\": [],\r\n" +
                                    "              \"currentDefaultHighlight\": null,\r\n" +
                                    "              \"defaultHighlightData\": null,\r\n" +
                                    "              \"forcedHighlights\": [],\r\n" +
                                    "              \"id\": 2137298428911562752,\r\n" +
                                    "              \"isFocusModeActive\": 0,\r\n" +
                                    "              \"isReplicable\": 0,\r\n" +
                                    "              \"name\": \"vision\",\r\n" +
                                    "              \"persistentState\": {\r\n" +
                                    "                \"HandleId\": \"3\",\r\n" +
                                    "                \"Data\": {\r\n" +
                                    "                  \"$type\": \"gameVisionModeComponentPS\",\r\n" +
                                    "                  \"hideInDefaultMode\": 0,\r\n" +
                                    "                  \"hideInFocusMode\": 0,\r\n" +
                                    "                  \"inactive\": 0,\r\n" +
                                    "                  \"questForcedMeshes\": null,\r\n" +
                                    "                  \"questForcedModules\": null,\r\n" +
                                    "                  \"questInactive\": 0,\r\n" +
                                    "                  \"storedHighlightData\": null\r\n" +
                                    "                }\r\n" +
                                    "              },\r\n" +
                                    "              \"slaveObjectsToHighlight\": [],\r\n" +
                                    "              \"wasCleanedUp\": 0\r\n" +
                                    "            },\r\n" +
                                    "            {\r\n" +
                                    "              \"$type\": \"GameplayRoleComponent\",\r\n" +
                                    "              \"alwaysCreateMappinAsDynamic\": 1,\r\n" +
                                    "              \"autoDeterminGameplayRole\": 1,\r\n" +
                                    "              \"canHideMappinsByTask\": 0,\r\n" +
                                    "              \"canShowMappinsByTask\": 0,\r\n" +
                                    "              \"currentGameplayRole\": \"UnAssigned\",\r\n" +
                                    "              \"displayAllRolesAsGeneric\": 0,\r\n" +
                                    "              \"forcedMappinVisualState\": \"None\",\r\n" +
                                    "              \"gameplayRole\": \"UnAssigned\",\r\n" +
                                    "              \"id\": 2243708309053874176,\r\n" +
                                    "              \"isBeingScanned\": 0,\r\n" +
                                    "              \"isCurrentTarget\": 0,\r\n" +
                                    "              \"isForcedVisibleThroughWalls\": 0,\r\n" +
                                    "              \"isForceHidden\": 0,\r\n" +
                                    "              \"isGameplayRoleInitialized\": 0,\r\n" +
                                    "              \"isHighlightedInFocusMode\": 0,\r\n" +
                                    "              \"isReplicable\": 0,\r\n" +
                                    "              \"isShowingMappins\": 0,\r\n" +
                                    "              \"mappins\": [],\r\n" +
                                    "              \"mappinsDisplayMode\": \"MINIMALISTIC\",\r\n" +
                                    "              \"name\": \"GameplayRole\",\r\n" +
                                    "              \"offsetValue\": 0.04,\r\n" +
                                    "              \"persistentState\": null,\r\n" +
                                    "              \"priority\": 0\r\n" +
                                    "            },\r\n" +
                                    "            {\r\n" +
                                    "              \"$type\": \"entSlotComponent\",\r\n" +
                                    "              \"fallbackSlots\": [],\r\n" +
                                    "              \"id\": 2243708309087428608,\r\n" +
                                    "              \"isReplicable\": 0,\r\n" +
                                    "              \"localTransform\": {\r\n" +
                                    "                \"$type\": \"WorldTransform\",\r\n" +
                                    "                \"Orientation\": {\r\n" +
                                    "                  \"$type\": \"Quaternion\",\r\n" +
                                    "                  \"i\": 0,\r\n" +
                                    "                  \"j\": 0,\r\n" +
                                    "                  \"k\": 0,\r\n" +
                                    "                  \"r\": 1\r\n" +
                                    "                },\r\n" +
                                    "                \"Position\": {\r\n" +
                                    "                  \"$type\": \"WorldPosition\",\r\n" +
                                    "                  \"x\": {\r\n" +
                                    "                    \"$type\": \"FixedPoint\",\r\n" +
                                    "                    \"Bits\": 0\r\n" +
                                    "                  },\r\n" +
                                    "                  \"y\": {\r\n" +
                                    "                    \"$type\": \"FixedPoint\",\r\n" +
                                    "                    \"Bits\": 0\r\n" +
                                    "                  },\r\n" +
                                    "                  \"z\": {\r\n" +
                                    "                    \"$type\": \"FixedPoint\",\r\n" +
                                    "                    \"Bits\": 0\r\n" +
                                    "                  }\r\n" +
                                    "                }\r\n" +
                                    "              },\r\n" +
                                    "              \"name\": \"UI_Slots\",\r\n" +
                                    "              \"parentTransform\": {\r\n" +
                                    "                \"HandleId\": \"4\",\r\n" +
                                    "                \"Data\": {\r\n" +
                                    "                  \"$type\": \"entHardTransformBinding\",\r\n" +
                                    "                  \"bindName\": \"Collider\",\r\n" +
                                    "                  \"enabled\": 1,\r\n" +
                                    "                  \"enableMask\": {\r\n" +
                                    "                    \"$type\": \"entTagMask\",\r\n" +
                                    "                    \"excludedTags\": {\r\n" +
                                    "                      \"$type\": \"redTagList\",\r\n" +
                                    "                      \"tags\": [\r\n" +
                                    "                        \"NoBinding\"\r\n" +
                                    "                      ]\r\n" +
                                    "                    },\r\n" +
                                    "                    \"hardTags\": {\r\n" +
                                    "                      \"$type\": \"redTagList\",\r\n" +
                                    "                      \"tags\": []\r\n" +
                                    "                    },\r\n" +
                                    "                    \"softTags\": {\r\n" +
                                    "                      \"$type\": \"redTagList\",\r\n" +
                                    "                      \"tags\": []\r\n" +
                                    "                    }\r\n" +
                                    "                  },\r\n" +
                                    "                  \"slotName\": 0\r\n" +
                                    "                }\r\n" +
                                    "              },\r\n" +
                                    "              \"slots\": [\r\n" +
                                    "                {\r\n" +
                                    "                  \"$type\": \"entSlot\",\r\n" +
                                    "                  \"boneName\": 0,\r\n" +
                                    "                  \"relativePosition\": {\r\n" +
                                    "                    \"$type\": \"Vector3\",\r\n" +
                                    "                    \"X\": 0,\r\n" +
                                    "                    \"Y\": 0,\r\n" +
                                    "                    \"Z\": 0.05\r\n" +
                                    "                  },\r\n" +
                                    "                  \"relativeRotation\": {\r\n" +
                                    "                    \"$type\": \"Quaternion\",\r\n" +
                                    "                    \"i\": 0,\r\n" +
                                    "                    \"j\": 0,\r\n" +
                                    "                    \"k\": 0,\r\n" +
                                    "                    \"r\": 1\r\n" +
                                    "                  },\r\n" +
                                    "                  \"slotName\": \"roleMappin\"\r\n" +
                                    "                }\r\n" +
                                    "              ]\r\n" +
                                    "            }\r\n" +
                                    "          ]\r\n" +
                                    "        }\r\n" +
                                    "      },\r\n" +
                                    "      \"compiledEntityLODFlags\": 0,\r\n" +
                                    "      \"componentResolveSettings\": [],\r\n" +
                                    "      \"components\": [\r\n" +
                                    "        {\r\n" +
                                    "          \"$type\": \"gameinteractionsComponent\",\r\n" +
                                    "          \"definitionResource\": {\r\n" +
                                    "            \"DepotPath\": 0,\r\n" +
                                    "            \"Flags\": \"Default\"\r\n" +
                                    "          },\r\n" +
                                    "          \"id\": 1741696130636722176,\r\n" +
                                    "          \"interactionRootOffset\": {\r\n" +
                                    "            \"$type\": \"Vector3\",\r\n" +
                                    "            \"X\": 0,\r\n" +
                                    "            \"Y\": 0,\r\n" +
                                    "            \"Z\": 0\r\n" +
                                    "          },\r\n" +
                                    "          \"isEnabled\": 1,\r\n" +
                                    "          \"isReplicable\": 0,\r\n" +
                                    "          \"layerOverrides\": [],\r\n" +
                                    "          \"layerOverridesTemp\": [],\r\n" +
                                    "          \"localTransform\": {\r\n" +
                                    "            \"$type\": \"WorldTransform\",\r\n" +
                                    "            \"Orientation\": {\r\n" +
                                    "              \"$type\": \"Quaternion\",\r\n" +
                                    "              \"i\": 0,\r\n" +
                                    "              \"j\": 0,\r\n" +
                                    "              \"k\": 0,\r\n" +
                                    "              \"r\": 1\r\n" +
                                    "            },\r\n" +
                                    "            \"Position\": {\r\n" +
                                    "              \"$type\": \"WorldPosition\",\r\n" +
                                    "              \"x\": {\r\n" +
                                    "                \"$type\": \"FixedPoint\",\r\n" +
                                    "                \"Bits\": 0\r\n" +
                                    "              },\r\n" +
                                    "              \"y\": {\r\n" +
                                    "                \"$type\": \"FixedPoint\",\r\n" +
                                    "                \"Bits\": 0\r\n" +
                                    "              },\r\n" +
                                    "              \"z\": {\r\n" +
                                    "                \"$type\": \"FixedPoint\",\r\n" +
                                    "                \"Bits\": 0\r\n" +
                                    "              }\r\n" +
                                    "            }\r\n" +
                                    "          },\r\n" +
                                    "          \"name\": \"component\",\r\n" +
                                    "          \"parentTransform\": null\r\n" +
                                    "        },\r\n" +
                                    "        {\r\n" +
                                    "          \"$type\": \"entExternalComponent\",\r\n" +
                                    "          \"externalComponentName\": 0,\r\n" +
                                    "          \"id\": 1813092926608519168,\r\n" +
                                    "          \"isReplicable\": 0,\r\n" +
                                    "          \"name\": \"root\"\r\n" +
                                    "        },\r\n" +
                                    "        {\r\n" +
                                    "          \"$type\": \"gameStatsComponent\",\r\n" +
                                    "          \"id\": 1741696137397940224,\r\n" +
                                    "          \"isReplicable\": 0,\r\n" +
                                    "          \"name\": \"StatsComponent\",\r\n" +
                                    "          \"persistentState\": {\r\n" +
                                    "            \"HandleRefId\": \"0\"\r\n" +
                                    "          }\r\n" +
                                    "        },\r\n" +
                                    "        {\r\n" +
                                    "          \"$type\": \"gameScanningComponent\",\r\n" +
                                    "          \"autoGenerateBoundingSphere\": 1,\r\n" +
                                    "          \"boundingSphere\": {\r\n" +
                                    "            \"$type\": \"Sphere\",\r\n" +
                                    "            \"CenterRadius2\": {\r\n" +
                                    "              \"$type\": \"Vector4\",\r\n" +
                                    "              \"W\": -1,\r\n" +
                                    "              \"X\": 0,\r\n" +
                                    "              \"Y\": 0,\r\n" +
                                    "              \"Z\": 0\r\n" +
                                    "            }\r\n" +
                                    "          },\r\n" +
                                    "          \"BraindanceLayer\": \"Default\",\r\n" +
                                    "          \"clues\": [],\r\n" +
                                    "          \"cpoEnableMultiplePlayersScanningModifier\": 1,\r\n" +
                                    "          \"currentBraindanceLayer\": 0,\r\n" +
                                    "          \"currentHighlight\": null,\r\n" +
                                    "          \"id\": 1741696137465049088,\r\n" +
                                    "          \"ignoresScanningDistanceLimit\": 0,\r\n" +
                                    "          \"isBeingScanned\": 0,\r\n" +
                                    "          \"isBraindanceActive\": 0,\r\n" +
                                    "          \"isBraindanceBlocked\": 0,\r\n" +
                                    "          \"isBraindanceClue\": 0,\r\n" +
                                    "          \"isBraindanceLayerUnlocked\": 0,\r\n" +
                                    "          \"isBraindanceTimelineUnlocked\": 0,\r\n" +
                                    "          \"isEntityVisible\": 1,\r\n" +
                                    "          \"isFocusModeActive\": 0,\r\n" +
                                    "          \"isHudManagerInitialized\": 0,\r\n" +
                                    "          \"isReplicable\": 0,\r\n" +
                                    "          \"isScanningCluesBlocked\": 0,\r\n" +
                                    "          \"name\": \"scanning\",\r\n" +
                                    "          \"objectDescription\": null,\r\n" +
                                    "          \"OnBraindanceFppChangeCallback\": null,\r\n" +
                                    "          \"OnBraindanceVisionModeChangeCallback\": null,\r\n" +
                                    "          \"persistentState\": {\r\n" +
                                    "            \"HandleRefId\": \"1\"\r\n" +
                                    "          },\r\n" +
                                    "          \"scannableData\": [],\r\n" +
                                    "          \"scanningBarText\": 0,\r\n" +
                                    "          \"timeNeeded\": 0\r\n" +
                                    "        },\r\n" +
                                    "        {\r\n" +
                                    "          \"$type\": \"WorkspotMapperComponent\",\r\n" +
                                    "          \"id\": 1741696137532157952,\r\n" +
                                    "          \"isReplicable\": 0,\r\n" +
                                    "          \"name\": \"workspotMapper\",\r\n" +
                                    "          \"persistentState\": null,\r\n" +
                                    "          \"priority\": 0,\r\n" +
                                    "          \"workspotsMap\": []\r\n" +
                                    "        },\r\n" +
                                    "        {\r\n" +
                                    "          \"$type\": \"entEffectSpawnerComponent\",\r\n" +
                                    "          \"autoHideDistance\": 0,\r\n" +
                                    "          \"effectDescs\": [\r\n" +
                                    "            {\r\n" +
                                    "              \"HandleRefId\": \"2\"\r\n" +
                                    "            }\r\n" +
                                    "          ],\r\n" +
                                    "          \"forceLODLevel\": -1,\r\n" +
                                    "          \"id\": 1786808606386257920,\r\n" +
                                    "          \"isReplicable\": 0,\r\n" +
                                    "          \"localTransform\": {\r\n" +
                                    "            \"$type\": \"WorldTransform\",\r\n" +
                                    "            \"Orientation\": {\r\n" +
                                    "              \"$type\": \"Quaternion\",\r\n" +
                                    "              \"i\": 0,\r\n" +
                                    "              \"j\": 0,\r\n" +
                                    "              \"k\": 0,\r\n" +
                                    "              \"r\": 1\r\n" +
                                    "            },\r\n" +
                                    "            \"Position\": {\r\n" +
                                    "              \"$type\": \"WorldPosition\",\r\n" +
                                    "              \"x\": {\r\n" +
                                    "                \"$type\": \"FixedPoint\",\r\n" +
                                    "                \"Bits\": 0\r\n" +
                                    "              },\r\n" +
                                    "              \"y\": {\r\n" +
                                    "                \"$type\": \"FixedPoint\",\r\n" +
                                    "                \"Bits\": 0\r\n" +
                                    "              },\r\n" +
                                    "              \"z\": {\r\n" +
                                    "                \"$type\": \"FixedPoint\",\r\n" +
                                    "                \"Bits\": 0\r\n" +
                                    "              }\r\n" +
                                    "            }\r\n" +
                                    "          },\r\n" +
                                    "          \"name\": \"paperdoll_item_switch\",\r\n" +
                                    "          \"parentTransform\": null,\r\n" +
                                    "          \"renderSceneLayerMask\": \"Default\"\r\n" +
                                    "        },\r\n" +
                                    "        {\r\n" +
                                    "          \"$type\": \"gameVisionModeComponent\",\r\n" +
                                    "          \"activeForcedHighlight\": null,\r\n" +
                                    "          \"activeRevealRequests\": [],\r\n" +
                                    "          \"currentDefaultHighlight\": null,\r\n" +
                                    "          \"defaultHighlightData\": null,\r\n" +
                                    "          \"forcedHighlights\": [],\r\n" +
                                    "          \"id\": 2137298428911562752,\r\n" +
                                    "          \"isFocusModeActive\": 0,\r\n" +
                                    "          \"isReplicable\": 0,\r\n" +
                                    "          \"name\": \"vision\",\r\n" +
                                    "          \"persistentState\": {\r\n" +
                                    "            \"HandleRefId\": \"3\"\r\n" +
                                    "          },\r\n" +
                                    "          \"slaveObjectsToHighlight\": [],\r\n" +
                                    "          \"wasCleanedUp\": 0\r\n" +
                                    "        },\r\n" +
                                    "        {\r\n" +
                                    "          \"$type\": \"GameplayRoleComponent\",\r\n" +
                                    "          \"alwaysCreateMappinAsDynamic\": 1,\r\n" +
                                    "          \"autoDeterminGameplayRole\": 1,\r\n" +
                                    "          \"canHideMappinsByTask\": 0,\r\n" +
                                    "          \"canShowMappinsByTask\": 0,\r\n" +
                                    "          \"currentGameplayRole\": \"UnAssigned\",\r\n" +
                                    "          \"displayAllRolesAsGeneric\": 0,\r\n" +
                                    "          \"forcedMappinVisualState\": \"None\",\r\n" +
                                    "          \"gameplayRole\": \"UnAssigned\",\r\n" +
                                    "          \"id\": 2243708309053874176,\r\n" +
                                    "          \"isBeingScanned\": 0,\r\n" +
                                    "          \"isCurrentTarget\": 0,\r\n" +
                                    "          \"isForcedVisibleThroughWalls\": 0,\r\n" +
                                    "          \"isForceHidden\": 0,\r\n" +
                                    "          \"isGameplayRoleInitialized\": 0,\r\n" +
                                    "          \"isHighlightedInFocusMode\": 0,\r\n" +
                                    "          \"isReplicable\": 0,\r\n" +
                                    "          \"isShowingMappins\": 0,\r\n" +
                                    "          \"mappins\": [],\r\n" +
                                    "          \"mappinsDisplayMode\": \"MINIMALISTIC\",\r\n" +
                                    "          \"name\": \"GameplayRole\",\r\n" +
                                    "          \"offsetValue\": 0.04,\r\n" +
                                    "          \"persistentState\": null,\r\n" +
                                    "          \"priority\": 0\r\n" +
                                    "        },\r\n" +
                                    "        {\r\n" +
                                    "          \"$type\": \"entSlotComponent\",\r\n" +
                                    "          \"fallbackSlots\": [],\r\n" +
                                    "          \"id\": 2243708309087428608,\r\n" +
                                    "          \"isReplicable\": 0,\r\n" +
                                    "          \"localTransform\": {\r\n" +
                                    "            \"$type\": \"WorldTransform\",\r\n" +
                                    "            \"Orientation\": {\r\n" +
                                    "              \"$type\": \"Quaternion\",\r\n" +
                                    "              \"i\": 0,\r\n" +
                                    "              \"j\": 0,\r\n" +
                                    "              \"k\": 0,\r\n" +
                                    "              \"r\": 1\r\n" +
                                    "            },\r\n" +
                                    "            \"Position\": {\r\n" +
                                    "              \"$type\": \"WorldPosition\",\r\n" +
                                    "              \"x\": {\r\n" +
                                    "                \"$type\": \"FixedPoint\",\r\n" +
                                    "                \"Bits\": 0\r\n" +
                                    "              },\r\n" +
                                    "              \"y\": {\r\n" +
                                    "                \"$type\": \"FixedPoint\",\r\n" +
                                    "                \"Bits\": 0\r\n" +
                                    "              },\r\n" +
                                    "              \"z\": {\r\n" +
                                    "                \"$type\": \"FixedPoint\",\r\n" +
                                    "                \"Bits\": 0\r\n" +
                                    "              }\r\n" +
                                    "            }\r\n" +
                                    "          },\r\n" +
                                    "          \"name\": \"UI_Slots\",\r\n" +
                                    "          \"parentTransform\": {\r\n" +
                                    "            \"HandleRefId\": \"4\"\r\n" +
                                    "          },\r\n" +
                                    "          \"slots\": [\r\n" +
                                    "            {\r\n" +
                                    "              \"$type\": \"entSlot\",\r\n" +
                                    "              \"boneName\": 0,\r\n" +
                                    "              \"relativePosition\": {\r\n" +
                                    "                \"$type\": \"Vector3\",\r\n" +
                                    "                \"X\": 0,\r\n" +
                                    "                \"Y\": 0,\r\n" +
                                    "                \"Z\": 0.05\r\n" +
                                    "              },\r\n" +
                                    "              \"relativeRotation\": {\r\n" +
                                    "                \"$type\": \"Quaternion\",\r\n" +
                                    "                \"i\": 0,\r\n" +
                                    "                \"j\": 0,\r\n" +
                                    "                \"k\": 0,\r\n" +
                                    "                \"r\": 1\r\n" +
                                    "              },\r\n" +
                                    "              \"slotName\": \"roleMappin\"\r\n" +
                                    "            }\r\n" +
                                    "          ]\r\n" +
                                    "        }\r\n" +
                                    "      ],\r\n" +
                                    "      \"cookingPlatform\": \"PLATFORM_PC\",\r\n" +
                                    "      \"defaultAppearance\": \"default\",\r\n" +
                                    "      \"entity\": {\r\n" +
                                    "        \"HandleId\": \"5\",\r\n" +
                                    "        \"Data\": {\r\n" +
                                    "          \"$type\": \"gameGarmentItemObject\",\r\n" +
                                    "          \"accumulatedTimePasssed\": 0,\r\n" +
                                    "          \"audioResourceName\": 0,\r\n" +
                                    "          \"customCameraTarget\": \"ECCTV_All\",\r\n" +
                                    "          \"displayDescription\": {\r\n" +
                                    "            \"unk1\": 0,\r\n" +
                                    "            \"value\": \"\"\r\n" +
                                    "          },\r\n" +
                                    "          \"displayName\": {\r\n" +
                                    "            \"unk1\": 0,\r\n" +
                                    "            \"value\": \"\"\r\n" +
                                    "          },\r\n" +
                                    "          \"e3ObjectRevealed\": 0,\r\n" +
                                    "          \"forceDefeatReward\": 0,\r\n" +
                                    "          \"forceRegisterInHudManager\": 0,\r\n" +
                                    "          \"hasVisibilityForcedInAnimSystem\": 0,\r\n" +
                                    "          \"hitInstigatorCooldownID\": {\r\n" +
                                    "            \"$type\": \"gameDelayID\"\r\n" +
                                    "          },\r\n" +
                                    "          \"isDead\": 0,\r\n" +
                                    "          \"isHighlightedInFocusMode\": 0,\r\n" +
                                    "          \"isIconic\": 0,\r\n" +
                                    "          \"isScannerDataDirty\": 0,\r\n" +
                                    "          \"killRewardDisabled\": 0,\r\n" +
                                    "          \"lastEngineTime\": 0,\r\n" +
                                    "          \"lastHitInstigatorID\": {\r\n" +
                                    "            \"$type\": \"entEntityID\",\r\n" +
                                    "            \"hash\": 0\r\n" +
                                    "          },\r\n" +
                                    "          \"lootQuality\": \"Common\",\r\n" +
                                    "          \"markAsQuest\": 0,\r\n" +
                                    "          \"persistentState\": null,\r\n" +
                                    "          \"playerSocket\": {\r\n" +
                                    "            \"$type\": \"gamePlayerSocket\"\r\n" +
                                    "          },\r\n" +
                                    "          \"prereqListeners\": [],\r\n" +
                                    "          \"receivedDamageHistory\": [],\r\n" +
                                    "          \"renderSceneLayerMask\": \"Default\",\r\n" +
                                    "          \"scanningComponent\": null,\r\n" +
                                    "          \"sourceShootComponent\": null,\r\n" +
                                    "          \"squadMemberComponent\": null,\r\n" +
                                    "          \"statusEffectComponent\": null,\r\n" +
                                    "          \"statusEffectListeners\": [],\r\n" +
                                    "          \"stimBroadcaster\": null,\r\n" +
                                    "          \"tags\": {\r\n" +
                                    "            \"$type\": \"redTagList\",\r\n" +
                                    "            \"tags\": []\r\n" +
                                    "          },\r\n" +
                                    "          \"targetShootComponent\": null,\r\n" +
                                    "          \"uiSlotComponent\": null,\r\n" +
                                    "          \"updateBucket\": \"AttachedObject\",\r\n" +
                                    "          \"visibilityCheckDistance\": 16000,\r\n" +
                                    "          \"visionComponent\": null,\r\n" +
                                    "          \"willDieSoon\": 0,\r\n" +
                                    "          \"workspotMapper\": null\r\n" +
                                    "        }\r\n" +
                                    "      },\r\n" +
                                    "      \"includeInstanceBuffer\": null,\r\n" +
                                    "      \"includes\": [],\r\n" +
                                    "      \"inplaceResources\": [],\r\n" +
                                    "      \"localData\": null,\r\n" +
                                    "      \"resolvedDependencies\": [],\r\n" +
                                    "      \"visualTagsSchema\": null\r\n" +
                                    "    },\r\n" +
                                    "    \"EmbeddedFiles\": []\r\n" +
                                    "  }\r\n" +
                                    "}";
    /// <summary>
    /// Adds another female and male appearance pair to _G_ENT's list. It opens with "}," to close
    /// the entry left open at &lt;NEW_ENT&gt;, and leaves its own male entry open before a fresh
    /// &lt;NEW_ENT&gt;. appearanceName takes &lt;SUFFIX&gt;, while the name field takes
    /// &lt;SUFFIX_ID&gt;, so the two can carry different text. Both the suffixes and &lt;ID&gt;
    /// belong to this pair and must be filled before insertion. Both entries again point at the
    /// single .app file named from &lt;P_ID&gt;.
    /// </summary>
    public readonly string _G_ENT_NEW = "}," +
                                        "\r\n" +
                                        "        {\r\n" +
                                        "          \"$type\": \"entTemplateAppearance\",\r\n" +
                                        "          \"appearanceName\": \"<AUTHOR>_<ID>_f<SUFFIX>\",\r\n" +
                                        "          \"appearanceResource\": {\r\n" +
                                        "            \"DepotPath\": \"<G_APP_PATH><AUTHOR>_<P_ID>.app\",\r\n" +
                                        "            \"Flags\": \"Default\"\r\n" +
                                        "          },\r\n" +
                                        "          \"name\": \"<AUTHOR>_<ID>_\\u0026Female<SUFFIX_ID>\"\r\n" +
                                        "        },\r\n" +
                                        "        {\r\n" +
                                        "          \"$type\": \"entTemplateAppearance\",\r\n" +
                                        "          \"appearanceName\": \"<AUTHOR>_<ID>_m<SUFFIX>\",\r\n" +
                                        "          \"appearanceResource\": {\r\n" +
                                        "            \"DepotPath\": \"<G_APP_PATH><AUTHOR>_<P_ID>.app\",\r\n" +
                                        "            \"Flags\": \"Default\"\r\n" +
                                        "          },\r\n" +
                                        "          \"name\": \"<AUTHOR>_<ID>_\\u0026Male<SUFFIX_ID>\"\r\n" +
                                        "        <NEW_ENT>";
    /// <summary>
    /// Entity with no appearances that holds only the root external component, named "Component",
    /// with id 6. That id is also listed under key "1" in CruidDict. The text has no placeholders.
    /// It is exactly what _ENT produces with no mesh components: &lt;NUM_TYPE&gt;, &lt;NUM&gt; and
    /// &lt;CRUID&gt; empty, &lt;COMP_A&gt; and &lt;COMP_B&gt; both "}", and the entity and
    /// visualTagsSchema handles at 0 and 1. A change made to the shared parts of one should
    /// therefore be made to the other.
    /// </summary>
    public readonly string _ENT_HIDDEN = "{\r\n" +
                                           "  \"Header\": {\r\n" +
                                           "    \"WolvenKitVersion\": \"1.8.2\",\r\n" +
                                           "    \"WKitJsonVersion\": \"0.0.4\",\r\n" +
                                           "    \"GameVersion\": 1610,\r\n" +
                                           "    \"DataType\": \"CR2W\"\r\n" +
                                           "  },\r\n" +
                                           "  \"Data\": {\r\n" +
                                           "    \"Version\": 195,\r\n" +
                                           "    \"BuildVersion\": 0,\r\n" +
                                           "    \"RootChunk\": {\r\n" +
                                           "      \"$type\": \"entEntityTemplate\",\r\n" +
                                           "      \"appearances\": [],\r\n" +
                                           "      \"backendDataOverrides\": [],\r\n" +
                                           "      \"bindingOverrides\": [],\r\n" +
                                           "      \"compiledData\": {\r\n" +
                                           "        \"BufferId\": \"0\",\r\n" +
                                           "        \"Flags\": 4063232,\r\n" +
                                           "        \"Type\": \"WolvenKit.RED4.Archive.Buffer.RedPackage, WolvenKit.RED4, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null\",\r\n" +
                                           "        \"Data\": {\r\n" +
                                           "          \"Version\": 4,\r\n" +
                                           "          \"Sections\": 7,\r\n" +
                                           "          \"CruidIndex\": 0,\r\n" +
                                           "          \"CruidDict\": {\r\n" +
                                           "            \"0\": 0,\r\n" +
                                           "            \"1\": 6\r\n" +
                                           "          },\r\n" +
                                           "          \"Chunks\": [\r\n" +
                                           "            {\r\n" +
                                           "              \"$type\": \"entEntity\",\r\n" +
                                           "              \"customCameraTarget\": \"ECCTV_All\",\r\n" +
                                           "              \"renderSceneLayerMask\": \"Default\"\r\n" +
                                           "            },\r\n" +
                                           "            {\r\n" +
                                           "              \"$type\": \"entExternalComponent\",\r\n" +
                                           "              \"externalComponentName\": \"root\",\r\n" +
                                           "              \"id\": 6,\r\n" +
                                           "              \"isReplicable\": 0,\r\n" +
                                           "              \"name\": \"Component\"\r\n" +
                                           "            }\r\n" +
                                           "          ]\r\n" +
                                           "        }\r\n" +
                                           "      },\r\n" +
                                           "      \"compiledEntityLODFlags\": 0,\r\n" +
                                           "      \"componentResolveSettings\": [],\r\n" +
                                           "      \"components\": [\r\n" +
                                           "        {\r\n" +
                                           "          \"$type\": \"entExternalComponent\",\r\n" +
                                           "          \"externalComponentName\": \"root\",\r\n" +
                                           "          \"id\": 6,\r\n" +
                                           "          \"isReplicable\": 0,\r\n" +
                                           "          \"name\": \"Component\"\r\n" +
                                           "        }\r\n" +
                                           "      ],\r\n" +
                                           "      \"cookingPlatform\": \"PLATFORM_PC\",\r\n" +
                                           "      \"defaultAppearance\": \"default\",\r\n" +
                                           "      \"entity\": {\r\n" +
                                           "        \"HandleId\": \"0\",\r\n" +
                                           "        \"Data\": {\r\n" +
                                           "          \"$type\": \"entEntity\",\r\n" +
                                           "          \"customCameraTarget\": \"ECCTV_All\",\r\n" +
                                           "          \"renderSceneLayerMask\": \"Default\"\r\n" +
                                           "        }\r\n" +
                                           "      },\r\n" +
                                           "      \"includeInstanceBuffer\": null,\r\n" +
                                           "      \"includes\": [],\r\n" +
                                           "      \"inplaceResources\": [],\r\n" +
                                           "      \"localData\": null,\r\n" +
                                           "      \"resolvedDependencies\": [],\r\n" +
                                           "      \"visualTagsSchema\": {\r\n" +
                                           "        \"HandleId\": \"1\",\r\n" +
                                           "        \"Data\": {\r\n" +
                                           "          \"$type\": \"entVisualTagsSchema\",\r\n" +
                                           "          \"schema\": \"Character\",\r\n" +
                                           "          \"visualTags\": {\r\n" +
                                           "            \"$type\": \"redTagList\",\r\n" +
                                           "            \"tags\": [\r\n" +
                                           "              \"Normal\"\r\n" +
                                           "            ]\r\n" +
                                           "          }\r\n" +
                                           "        }\r\n" +
                                           "      }\r\n" +
                                           "    },\r\n" +
                                           "    \"EmbeddedFiles\": []\r\n" +
                                           "  }\r\n" +
                                           "}";
    /// <summary>
    /// Appearance resource with a female and a male definition, named &lt;AUTHOR&gt;_&lt;ID&gt;_f
    /// and _m with no suffix. Each one uses its &lt;APP_ID_*&gt; value as both HandleId and
    /// BufferId. Each pair added through &lt;NEW_APP&gt; needs its own values, for example 0 and 1
    /// here and 2 and 3 next. partsValues points at &lt;ENT_PATH&gt;&lt;AUTHOR&gt;_&lt;ID&gt;_f.ent
    /// or _m.ent. Three lists stay open: partsOverrides must get its "]," from the
    /// &lt;OVERRIDE_*&gt; fill, and the tags list must get its "]" from the &lt;TAG_*&gt; fill. The
    /// male definition is left open before &lt;NEW_APP&gt;. &lt;VALUE_*&gt; follows a complete
    /// part, so it may be emptied.
    /// </summary>
    public readonly string _G_APP = "{\r\n" +
                                        "  \"Header\": {\r\n" +
                                        "    \"WolvenKitVersion\": \"8.7.1\",\r\n" +
                                        "    \"WKitJsonVersion\": \"0.0.3\",\r\n" +
                                        "    \"GameVersion\": 1610,\r\n" +
                                        "    \"DataType\": \"CR2W\"\r\n" +
                                        "  },\r\n" +
                                        "  \"Data\": {\r\n" +
                                        "    \"Version\": 195,\r\n" +
                                        "    \"BuildVersion\": 0,\r\n" +
                                        "    \"RootChunk\": {\r\n" +
                                        "      \"$type\": \"appearanceAppearanceResource\",\r\n" +
                                        "      \"alternateAppearanceMapping\": [],\r\n" +
                                        "      \"alternateAppearanceSettingName\": 0,\r\n" +
                                        "      \"alternateAppearanceSuffixes\": [],\r\n" +
                                        "      \"appearances\": [\r\n" +
                                        "        {\r\n" +
                                        "          \"HandleId\": \"<APP_ID_F>\",\r\n" +
                                        "          \"Data\": {\r\n" +
                                        "            \"$type\": \"appearanceAppearanceDefinition\",\r\n" +
                                        "            \"censorFlags\": 0,\r\n" +
                                        "            \"compiledData\": {\r\n" +
                                        "              \"BufferId\": \"<APP_ID_F>\",\r\n" +
                                        "              \"Data\": {\r\n" +
                                        "                \"Version\": 4,\r\n" +
                                        "                \"Sections\": 7,\r\n" +
                                        "                \"CruidIndex\": -1,\r\n" +
                                        "                \"CruidDict\": {},\r\n" +
                                        "                \"Chunks\": []\r\n" +
                                        "              }\r\n" +
                                        "            },\r\n" +
                                        "            \"components\": [],\r\n" +
                                        "            \"cookedDataPathOverride\": {\r\n" +
                                        "              \"DepotPath\": 0,\r\n" +
                                        "              \"Flags\": \"Default\"\r\n" +
                                        "            },\r\n" +
                                        "            \"forcedLodDistance\": 0,\r\n" +
                                        "            \"hitRepresentationOverrides\": [],\r\n" +
                                        "            \"inheritedVisualTags\": {\r\n" +
                                        "              \"$type\": \"redTagList\",\r\n" +
                                        "              \"tags\": []\r\n" +
                                        "            },\r\n" +
                                        "            \"looseDependencies\": [],\r\n" +
                                        "            \"name\": \"<AUTHOR>_<ID>_f\",\r\n" +
                                        "            \"parametersBuffer\": {\r\n" +
                                        "              \"$type\": \"entEntityParametersBuffer\",\r\n" +
                                        "              \"parameterBuffers\": []\r\n" +
                                        "            },\r\n" +
                                        "            \"parentAppearance\": 0,\r\n" +
                                        "            \"partsMasks\": [],\r\n" +
                                        "            \"partsOverrides\": [<OVERRIDE_F>\r\n" +
                                        "            \"partsValues\": [\r\n" +
                                        "              {\r\n" +
                                        "                \"$type\": \"appearanceAppearancePart\",\r\n" +
                                        "                \"resource\": {\r\n" +
                                        "                  \"DepotPath\": \"<ENT_PATH><AUTHOR>_<ID>_f.ent\",\r\n" +
                                        "                  \"Flags\": \"Default\"\r\n" +
                                        "                }\r\n" +
                                        "              }<VALUE_F>\r\n" +
                                        "            ],\r\n" +
                                        "            \"proxyMesh\": {\r\n" +
                                        "              \"DepotPath\": 0,\r\n" +
                                        "              \"Flags\": \"Default\"\r\n" +
                                        "            },\r\n" +
                                        "            \"proxyMeshAppearance\": 0,\r\n" +
                                        "            \"resolvedDependencies\": [],\r\n" +
                                        "            \"visualTags\": {\r\n" +
                                        "              \"$type\": \"redTagList\",\r\n" +
                                        "              \"tags\": [<TAG_F>\r\n" +
                                        "            }\r\n" +
                                        "          }\r\n" +
                                        "        },\r\n" +
                                        "        {\r\n" +
                                        "          \"HandleId\": \"<APP_ID_M>\",\r\n" +
                                        "          \"Data\": {\r\n" +
                                        "            \"$type\": \"appearanceAppearanceDefinition\",\r\n" +
                                        "            \"censorFlags\": 0,\r\n" +
                                        "            \"compiledData\": {\r\n" +
                                        "              \"BufferId\": \"<APP_ID_M>\",\r\n" +
                                        "              \"Data\": {\r\n" +
                                        "                \"Version\": 4,\r\n" +
                                        "                \"Sections\": 7,\r\n" +
                                        "                \"CruidIndex\": -1,\r\n" +
                                        "                \"CruidDict\": {},\r\n" +
                                        "                \"Chunks\": []\r\n" +
                                        "              }\r\n" +
                                        "            },\r\n" +
                                        "            \"components\": [],\r\n" +
                                        "            \"cookedDataPathOverride\": {\r\n" +
                                        "              \"DepotPath\": 0,\r\n" +
                                        "              \"Flags\": \"Default\"\r\n" +
                                        "            },\r\n" +
                                        "            \"forcedLodDistance\": 0,\r\n" +
                                        "            \"hitRepresentationOverrides\": [],\r\n" +
                                        "            \"inheritedVisualTags\": {\r\n" +
                                        "              \"$type\": \"redTagList\",\r\n" +
                                        "              \"tags\": []\r\n" +
                                        "            },\r\n" +
                                        "            \"looseDependencies\": [],\r\n" +
                                        "            \"name\": \"<AUTHOR>_<ID>_m\",\r\n" +
                                        "            \"parametersBuffer\": {\r\n" +
                                        "              \"$type\": \"entEntityParametersBuffer\",\r\n" +
                                        "              \"parameterBuffers\": []\r\n" +
                                        "            },\r\n" +
                                        "            \"parentAppearance\": 0,\r\n" +
                                        "            \"partsMasks\": [],\r\n" +
                                        "            \"partsOverrides\": [<OVERRIDE_M>\r\n" +
                                        "            \"partsValues\": [\r\n" +
                                        "              {\r\n" +
                                        "                \"$type\": \"appearanceAppearancePart\",\r\n" +
                                        "                \"resource\": {\r\n" +
                                        "                  \"DepotPath\": \"<ENT_PATH><AUTHOR>_<ID>_m.ent\",\r\n" +
                                        "                  \"Flags\": \"Default\"\r\n" +
                                        "                }\r\n" +
                                        "              }<VALUE_M>\r\n" +
                                        "            ],\r\n" +
                                        "            \"proxyMesh\": {\r\n" +
                                        "              \"DepotPath\": 0,\r\n" +
                                        "              \"Flags\": \"Default\"\r\n" +
                                        "            },\r\n" +
                                        "            \"proxyMeshAppearance\": 0,\r\n" +
                                        "            \"resolvedDependencies\": [],\r\n" +
                                        "            \"visualTags\": {\r\n" +
                                        "              \"$type\": \"redTagList\",\r\n" +
                                        "              \"tags\": [<TAG_M>\r\n" +
                                        "            }\r\n" +
                                        "          }\r\n" +
                                        "        <NEW_APP>\r\n" +
                                        "      ],\r\n" +
                                        "      \"baseEntity\": {\r\n" +
                                        "        \"DepotPath\": 0,\r\n" +
                                        "        \"Flags\": \"Default\"\r\n" +
                                        "      },\r\n" +
                                        "      \"baseEntityType\": \"ManAverage\",\r\n" +
                                        "      \"baseType\": 0,\r\n" +
                                        "      \"censorshipMapping\": [],\r\n" +
                                        "      \"commonCookData\": {\r\n" +
                                        "        \"DepotPath\": 0,\r\n" +
                                        "        \"Flags\": \"Default\"\r\n" +
                                        "      },\r\n" +
                                        "      \"cookingPlatform\": \"PLATFORM_PC\",\r\n" +
                                        "      \"DismEffects\": [],\r\n" +
                                        "      \"DismWoundConfig\": {\r\n" +
                                        "        \"$type\": \"entdismembermentWoundsConfigSet\",\r\n" +
                                        "        \"Configs\": []\r\n" +
                                        "      },\r\n" +
                                        "      \"forceCompileProxy\": 0,\r\n" +
                                        "      \"generatePlayerBlockingCollisionForProxy\": 0,\r\n" +
                                        "      \"partType\": 0,\r\n" +
                                        "      \"preset\": 0,\r\n" +
                                        "      \"proxyPolyCount\": 1400,\r\n" +
                                        "      \"Wounds\": []\r\n" +
                                        "    },\r\n" +
                                        "    \"EmbeddedFiles\": []\r\n" +
                                        "  }\r\n" +
                                        "}";
    /// <summary>
    /// Same resource as _G_APP, except that each definition carries one fixed part override for the
    /// component named by &lt;HAIR&gt;. The override uses meshAppearance "default" and points at
    /// the same _f.ent or _m.ent that partsValues lists, with the Soft flag. The overrides and
    /// values lists close inside the template, so only the tags lists and &lt;NEW_APP&gt; stay
    /// open. Here &lt;HAIR&gt; is a component name, unlike _YAML's &lt;HAIR&gt; slot for a hair
    /// list; the same token means different things in the two templates. chunkMask is fixed here,
    /// not a placeholder.
    /// </summary>
    public readonly string _G_APP_HAIR = "{\r\n" +
                                             "  \"Header\": {\r\n" +
                                             "    \"WolvenKitVersion\": \"8.7.1\",\r\n" +
                                             "    \"WKitJsonVersion\": \"0.0.3\",\r\n" +
                                             "    \"GameVersion\": 1610,\r\n" +
                                             "    \"DataType\": \"CR2W\"\r\n" +
                                             "  },\r\n" +
                                             "  \"Data\": {\r\n" +
                                             "    \"Version\": 195,\r\n" +
                                             "    \"BuildVersion\": 0,\r\n" +
                                             "    \"RootChunk\": {\r\n" +
                                             "      \"$type\": \"appearanceAppearanceResource\",\r\n" +
                                             "      \"alternateAppearanceMapping\": [],\r\n" +
                                             "      \"alternateAppearanceSettingName\": 0,\r\n" +
                                             "      \"alternateAppearanceSuffixes\": [],\r\n" +
                                             "      \"appearances\": [\r\n" +
                                             "        {\r\n" +
                                             "          \"HandleId\": \"<APP_ID_F>\",\r\n" +
                                             "          \"Data\": {\r\n" +
                                             "            \"$type\": \"appearanceAppearanceDefinition\",\r\n" +
                                             "            \"censorFlags\": 0,\r\n" +
                                             "            \"compiledData\": {\r\n" +
                                             "              \"BufferId\": \"<APP_ID_F>\",\r\n" +
                                             "              \"Data\": {\r\n" +
                                             "                \"Version\": 4,\r\n" +
                                             "                \"Sections\": 7,\r\n" +
                                             "                \"CruidIndex\": -1,\r\n" +
                                             "                \"CruidDict\": {},\r\n" +
                                             "                \"Chunks\": []\r\n" +
                                             "              }\r\n" +
                                             "            },\r\n" +
                                             "            \"components\": [],\r\n" +
                                             "            \"cookedDataPathOverride\": {\r\n" +
                                             "              \"DepotPath\": 0,\r\n" +
                                             "              \"Flags\": \"Default\"\r\n" +
                                             "            },\r\n" +
                                             "            \"forcedLodDistance\": 0,\r\n" +
                                             "            \"hitRepresentationOverrides\": [],\r\n" +
                                             "            \"inheritedVisualTags\": {\r\n" +
                                             "              \"$type\": \"redTagList\",\r\n" +
                                             "              \"tags\": []\r\n" +
                                             "            },\r\n" +
                                             "            \"looseDependencies\": [],\r\n" +
                                             "            \"name\": \"<AUTHOR>_<ID>_f\",\r\n" +
                                             "            \"parametersBuffer\": {\r\n" +
                                             "              \"$type\": \"entEntityParametersBuffer\",\r\n" +
                                             "              \"parameterBuffers\": []\r\n" +
                                             "            },\r\n" +
                                             "            \"parentAppearance\": 0,\r\n" +
                                             "            \"partsMasks\": [],\r\n" +
                                             "            \"partsOverrides\": [\r\n" +
                                             "              {\r\n" +
                                             "                \"$type\": \"appearanceAppearancePartOverrides\",\r\n" +
                                             "                \"componentsOverrides\": [\r\n" +
                                             "                  {\r\n" +
                                             "                    \"$type\": \"appearancePartComponentOverrides\",\r\n" +
                                             "                    \"acceptDismemberment\": 0,\r\n" +
                                             "                    \"chunkMask\": 18446744073709551615,\r\n" +
                                             "                    \"componentName\": \"<HAIR>\",\r\n" +
                                             "                    \"initialTransform\": {\r\n" +
                                             "                      \"$type\": \"Transform\",\r\n" +
                                             "                      \"orientation\": {\r\n" +
                                             "                        \"$type\": \"Quaternion\",\r\n" +
                                             "                        \"i\": 0,\r\n" +
                                             "                        \"j\": 0,\r\n" +
                                             "                        \"k\": 0,\r\n" +
                                             "                        \"r\": 1\r\n" +
                                             "                      },\r\n" +
                                             "                      \"position\": {\r\n" +
                                             "                        \"$type\": \"Vector4\",\r\n" +
                                             "                        \"W\": 0,\r\n" +
                                             "                        \"X\": 0,\r\n" +
                                             "                        \"Y\": 0,\r\n" +
                                             "                        \"Z\": 0\r\n" +
                                             "                      }\r\n" +
                                             "                    },\r\n" +
                                             "                    \"meshAppearance\": \"default\",\r\n" +
                                             "                    \"useCustomTransform\": 0,\r\n" +
                                             "                    \"visualScale\": {\r\n" +
                                             "                      \"$type\": \"Vector3\",\r\n" +
                                             "                      \"X\": 0,\r\n" +
                                             "                      \"Y\": 0,\r\n" +
                                             "                      \"Z\": 0\r\n" +
                                             "                    }\r\n" +
                                             "                  }\r\n" +
                                             "                ],\r\n" +
                                             "                \"partResource\": {\r\n" +
                                             "                  \"DepotPath\": \"<ENT_PATH><AUTHOR>_<ID>_f.ent\",\r\n" +
                                             "                  \"Flags\": \"Soft\"\r\n" +
                                             "                }\r\n" +
                                             "              }\r\n" +
                                             "            ],\r\n" +
                                             "            \"partsValues\": [\r\n" +
                                             "              {\r\n" +
                                             "                \"$type\": \"appearanceAppearancePart\",\r\n" +
                                             "                \"resource\": {\r\n" +
                                             "                  \"DepotPath\": \"<ENT_PATH><AUTHOR>_<ID>_f.ent\",\r\n" +
                                             "                  \"Flags\": \"Soft\"\r\n" +
                                             "                }\r\n" +
                                             "              }\r\n" +
                                             "            ],\r\n" +
                                             "            \"proxyMesh\": {\r\n" +
                                             "              \"DepotPath\": 0,\r\n" +
                                             "              \"Flags\": \"Default\"\r\n" +
                                             "            },\r\n" +
                                             "            \"proxyMeshAppearance\": 0,\r\n" +
                                             "            \"resolvedDependencies\": [],\r\n" +
                                             "            \"visualTags\": {\r\n" +
                                             "              \"$type\": \"redTagList\",\r\n" +
                                             "              \"tags\": [<TAG_F>\r\n" +
                                             "            }\r\n" +
                                             "          }\r\n" +
                                             "        },\r\n" +
                                             "        {\r\n" +
                                             "          \"HandleId\": \"<APP_ID_M>\",\r\n" +
                                             "          \"Data\": {\r\n" +
                                             "            \"$type\": \"appearanceAppearanceDefinition\",\r\n" +
                                             "            \"censorFlags\": 0,\r\n" +
                                             "            \"compiledData\": {\r\n" +
                                             "              \"BufferId\": \"<APP_ID_M>\",\r\n" +
                                             "              \"Data\": {\r\n" +
                                             "                \"Version\": 4,\r\n" +
                                             "                \"Sections\": 7,\r\n" +
                                             "                \"CruidIndex\": -1,\r\n" +
                                             "                \"CruidDict\": {},\r\n" +
                                             "                \"Chunks\": []\r\n" +
                                             "              }\r\n" +
                                             "            },\r\n" +
                                             "            \"components\": [],\r\n" +
                                             "            \"cookedDataPathOverride\": {\r\n" +
                                             "              \"DepotPath\": 0,\r\n" +
                                             "              \"Flags\": \"Default\"\r\n" +
                                             "            },\r\n" +
                                             "            \"forcedLodDistance\": 0,\r\n" +
                                             "            \"hitRepresentationOverrides\": [],\r\n" +
                                             "            \"inheritedVisualTags\": {\r\n" +
                                             "              \"$type\": \"redTagList\",\r\n" +
                                             "              \"tags\": []\r\n" +
                                             "            },\r\n" +
                                             "            \"looseDependencies\": [],\r\n" +
                                             "            \"name\": \"<AUTHOR>_<ID>_m\",\r\n" +
                                             "            \"parametersBuffer\": {\r\n" +
                                             "              \"$type\": \"entEntityParametersBuffer\",\r\n" +
                                             "              \"parameterBuffers\": []\r\n" +
                                             "            },\r\n" +
                                             "            \"parentAppearance\": 0,\r\n" +
                                             "            \"partsMasks\": [],\r\n" +
                                             "            \"partsOverrides\": [\r\n" +
                                             "              {\r\n" +
                                             "                \"$type\": \"appearanceAppearancePartOverrides\",\r\n" +
                                             "                \"componentsOverrides\": [\r\n" +
                                             "                  {\r\n" +
                                             "                    \"$type\": \"appearancePartComponentOverrides\",\r\n" +
                                             "                    \"acceptDismemberment\": 0,\r\n" +
                                             "                    \"chunkMask\": 18446744073709551615,\r\n" +
                                             "                    \"componentName\": \"<HAIR>\",\r\n" +
                                             "                    \"initialTransform\": {\r\n" +
                                             "                      \"$type\": \"Transform\",\r\n" +
                                             "                      \"orientation\": {\r\n" +
                                             "                        \"$type\": \"Quaternion\",\r\n" +
                                             "                        \"i\": 0,\r\n" +
                                             "                        \"j\": 0,\r\n" +
                                             "                        \"k\": 0,\r\n" +
                                             "                        \"r\": 1\r\n" +
                                             "                      },\r\n" +
                                             "                      \"position\": {\r\n" +
                                             "                        \"$type\": \"Vector4\",\r\n" +
                                             "                        \"W\": 0,\r\n" +
                                             "                        \"X\": 0,\r\n" +
                                             "                        \"Y\": 0,\r\n" +
                                             "                        \"Z\": 0\r\n" +
                                             "                      }\r\n" +
                                             "                    },\r\n" +
                                             "                    \"meshAppearance\": \"default\",\r\n" +
                                             "                    \"useCustomTransform\": 0,\r\n" +
                                             "                    \"visualScale\": {\r\n" +
                                             "                      \"$type\": \"Vector3\",\r\n" +
                                             "                      \"X\": 0,\r\n" +
                                             "                      \"Y\": 0,\r\n" +
                                             "                      \"Z\": 0\r\n" +
                                             "                    }\r\n" +
                                             "                  }\r\n" +
                                             "                ],\r\n" +
                                             "                \"partResource\": {\r\n" +
                                             "                  \"DepotPath\": \"<ENT_PATH><AUTHOR>_<ID>_m.ent\",\r\n" +
                                             "                  \"Flags\": \"Soft\"\r\n" +
                                             "                }\r\n" +
                                             "              }\r\n" +
                                             "            ],\r\n" +
                                             "            \"partsValues\": [\r\n" +
                                             "              {\r\n" +
                                             "                \"$type\": \"appearanceAppearancePart\",\r\n" +
                                             "                \"resource\": {\r\n" +
                                             "                  \"DepotPath\": \"<ENT_PATH><AUTHOR>_<ID>_m.ent\",\r\n" +
                                             "                  \"Flags\": \"Soft\"\r\n" +
                                             "                }\r\n" +
                                             "              }\r\n" +
                                             "            ],\r\n" +
                                             "            \"proxyMesh\": {\r\n" +
                                             "              \"DepotPath\": 0,\r\n" +
                                             "              \"Flags\": \"Default\"\r\n" +
                                             "            },\r\n" +
                                             "            \"proxyMeshAppearance\": 0,\r\n" +
                                             "            \"resolvedDependencies\": [],\r\n" +
                                             "            \"visualTags\": {\r\n" +
                                             "              \"$type\": \"redTagList\",\r\n" +
                                             "              \"tags\": [<TAG_M>\r\n" +
                                             "            }\r\n" +
                                             "          }\r\n" +
                                             "        <NEW_APP>\r\n" +
                                             "      ],\r\n" +
                                             "      \"baseEntity\": {\r\n" +
                                             "        \"DepotPath\": 0,\r\n" +
                                             "        \"Flags\": \"Default\"\r\n" +
                                             "      },\r\n" +
                                             "      \"baseEntityType\": \"ManAverage\",\r\n" +
                                             "      \"baseType\": 0,\r\n" +
                                             "      \"censorshipMapping\": [],\r\n" +
                                             "      \"commonCookData\": {\r\n" +
                                             "        \"DepotPath\": 0,\r\n" +
                                             "        \"Flags\": \"Default\"\r\n" +
                                             "      },\r\n" +
                                             "      \"cookingPlatform\": \"PLATFORM_PC\",\r\n" +
                                             "      \"DismEffects\": [],\r\n" +
                                             "      \"DismWoundConfig\": {\r\n" +
                                             "        \"$type\": \"entdismembermentWoundsConfigSet\",\r\n" +
                                             "        \"Configs\": []\r\n" +
                                             "      },\r\n" +
                                             "      \"forceCompileProxy\": 0,\r\n" +
                                             "      \"generatePlayerBlockingCollisionForProxy\": 0,\r\n" +
                                             "      \"partType\": 0,\r\n" +
                                             "      \"preset\": 0,\r\n" +
                                             "      \"proxyPolyCount\": 1400,\r\n" +
                                             "      \"Wounds\": []\r\n" +
                                             "    },\r\n" +
                                             "    \"EmbeddedFiles\": []\r\n" +
                                             "  }\r\n" +
                                             "}";
    /// <summary>
    /// Adds another female and male definition pair. It opens with "}," to close the definition
    /// left open at &lt;NEW_APP&gt;. Names and .ent paths carry &lt;SUFFIX&gt;: AUTHOR ab, ID hat
    /// and SUFFIX 2 give the name ab_hat_f2 and the part &lt;ENT_PATH&gt;ab_hat_f2.ent. The
    /// open-list rules of _G_APP apply here too: partsOverrides needs "]," from the
    /// &lt;OVERRIDE_*&gt; fill, and tags needs "]" from the &lt;TAG_*&gt; fill. Override and value
    /// fragments placed inside this pair have to use the same &lt;SUFFIX&gt; to point at this
    /// pair's files.
    /// </summary>
    public readonly string _G_APP_NEW = "}," +
                                          "\r\n" +
                                          "        {\r\n" +
                                          "          \"HandleId\": \"<APP_ID_F>\",\r\n" +
                                          "          \"Data\": {\r\n" +
                                          "            \"$type\": \"appearanceAppearanceDefinition\",\r\n" +
                                          "            \"censorFlags\": 0,\r\n" +
                                          "            \"compiledData\": {\r\n" +
                                          "              \"BufferId\": \"<APP_ID_F>\",\r\n" +
                                          "              \"Data\": {\r\n" +
                                          "                \"Version\": 4,\r\n" +
                                          "                \"Sections\": 7,\r\n" +
                                          "                \"CruidIndex\": -1,\r\n" +
                                          "                \"CruidDict\": {},\r\n" +
                                          "                \"Chunks\": []\r\n" +
                                          "              }\r\n" +
                                          "            },\r\n" +
                                          "            \"components\": [],\r\n" +
                                          "            \"cookedDataPathOverride\": {\r\n" +
                                          "              \"DepotPath\": 0,\r\n" +
                                          "              \"Flags\": \"Default\"\r\n" +
                                          "            },\r\n" +
                                          "            \"forcedLodDistance\": 0,\r\n" +
                                          "            \"hitRepresentationOverrides\": [],\r\n" +
                                          "            \"inheritedVisualTags\": {\r\n" +
                                          "              \"$type\": \"redTagList\",\r\n" +
                                          "              \"tags\": []\r\n" +
                                          "            },\r\n" +
                                          "            \"looseDependencies\": [],\r\n" +
                                          "            \"name\": \"<AUTHOR>_<ID>_f<SUFFIX>\",\r\n" +
                                          "            \"parametersBuffer\": {\r\n" +
                                          "              \"$type\": \"entEntityParametersBuffer\",\r\n" +
                                          "              \"parameterBuffers\": []\r\n" +
                                          "            },\r\n" +
                                          "            \"parentAppearance\": 0,\r\n" +
                                          "            \"partsMasks\": [],\r\n" +
                                          "            \"partsOverrides\": [<OVERRIDE_F>\r\n" +
                                          "            \"partsValues\": [\r\n" +
                                          "              {\r\n" +
                                          "                \"$type\": \"appearanceAppearancePart\",\r\n" +
                                          "                \"resource\": {\r\n" +
                                          "                  \"DepotPath\": \"<ENT_PATH><AUTHOR>_<ID>_f<SUFFIX>.ent\",\r\n" +
                                          "                  \"Flags\": \"Default\"\r\n" +
                                          "                }\r\n" +
                                          "              }<VALUE_F>\r\n" +
                                          "            ],\r\n" +
                                          "            \"proxyMesh\": {\r\n" +
                                          "              \"DepotPath\": 0,\r\n" +
                                          "              \"Flags\": \"Default\"\r\n" +
                                          "            },\r\n" +
                                          "            \"proxyMeshAppearance\": 0,\r\n" +
                                          "            \"resolvedDependencies\": [],\r\n" +
                                          "            \"visualTags\": {\r\n" +
                                          "              \"$type\": \"redTagList\",\r\n" +
                                          "              \"tags\": [<TAG_F>\r\n" +
                                          "            }\r\n" +
                                          "          }\r\n" +
                                          "        },\r\n" +
                                          "        {\r\n" +
                                          "          \"HandleId\": \"<APP_ID_M>\",\r\n" +
                                          "          \"Data\": {\r\n" +
                                          "            \"$type\": \"appearanceAppearanceDefinition\",\r\n" +
                                          "            \"censorFlags\": 0,\r\n" +
                                          "            \"compiledData\": {\r\n" +
                                          "              \"BufferId\": \"<APP_ID_M>\",\r\n" +
                                          "              \"Data\": {\r\n" +
                                          "                \"Version\": 4,\r\n" +
                                          "                \"Sections\": 7,\r\n" +
                                          "                \"CruidIndex\": -1,\r\n" +
                                          "                \"CruidDict\": {},\r\n" +
                                          "                \"Chunks\": []\r\n" +
                                          "              }\r\n" +
                                          "            },\r\n" +
                                          "            \"components\": [],\r\n" +
                                          "            \"cookedDataPathOverride\": {\r\n" +
                                          "              \"DepotPath\": 0,\r\n" +
                                          "              \"Flags\": \"Default\"\r\n" +
                                          "            },\r\n" +
                                          "            \"forcedLodDistance\": 0,\r\n" +
                                          "            \"hitRepresentationOverrides\": [],\r\n" +
                                          "            \"inheritedVisualTags\": {\r\n" +
                                          "              \"$type\": \"redTagList\",\r\n" +
                                          "              \"tags\": []\r\n" +
                                          "            },\r\n" +
                                          "            \"looseDependencies\": [],\r\n" +
                                          "            \"name\": \"<AUTHOR>_<ID>_m<SUFFIX>\",\r\n" +
                                          "            \"parametersBuffer\": {\r\n" +
                                          "              \"$type\": \"entEntityParametersBuffer\",\r\n" +
                                          "              \"parameterBuffers\": []\r\n" +
                                          "            },\r\n" +
                                          "            \"parentAppearance\": 0,\r\n" +
                                          "            \"partsMasks\": [],\r\n" +
                                          "            \"partsOverrides\": [<OVERRIDE_M>\r\n" +
                                          "            \"partsValues\": [\r\n" +
                                          "              {\r\n" +
                                          "                \"$type\": \"appearanceAppearancePart\",\r\n" +
                                          "                \"resource\": {\r\n" +
                                          "                  \"DepotPath\": \"<ENT_PATH><AUTHOR>_<ID>_m<SUFFIX>.ent\",\r\n" +
                                          "                  \"Flags\": \"Default\"\r\n" +
                                          "                }\r\n" +
                                          "              }<VALUE_M>\r\n" +
                                          "            ],\r\n" +
                                          "            \"proxyMesh\": {\r\n" +
                                          "              \"DepotPath\": 0,\r\n" +
                                          "              \"Flags\": \"Default\"\r\n" +
                                          "            },\r\n" +
                                          "            \"proxyMeshAppearance\": 0,\r\n" +
                                          "            \"resolvedDependencies\": [],\r\n" +
                                          "            \"visualTags\": {\r\n" +
                                          "              \"$type\": \"redTagList\",\r\n" +
                                          "              \"tags\": [<TAG_M>\r\n" +
                                          "            }\r\n" +
                                          "          }\r\n" +
                                          "        <NEW_APP>";
    /// <summary>
    /// Adds a female and male definition pair that references no entity file. partsOverrides is
    /// written as an empty list, and the single part has DepotPath 0. Only the names (with
    /// &lt;SUFFIX&gt;), the handle ids, the tags and &lt;NEW_APP&gt; are left open. The opening
    /// "}," and the open male definition follow the same chaining rule as _G_APP_NEW.
    /// </summary>
    public readonly string _G_APP_NEW_HIDDEN = "}," +
                                                 "\r\n" +
                                                 "        {\r\n" +
                                                 "          \"HandleId\": \"<APP_ID_F>\",\r\n" +
                                                 "          \"Data\": {\r\n" +
                                                 "            \"$type\": \"appearanceAppearanceDefinition\",\r\n" +
                                                 "            \"censorFlags\": 0,\r\n" +
                                                 "            \"compiledData\": {\r\n" +
                                                 "              \"BufferId\": \"<APP_ID_F>\",\r\n" +
                                                 "              \"Data\": {\r\n" +
                                                 "                \"Version\": 4,\r\n" +
                                                 "                \"Sections\": 7,\r\n" +
                                                 "                \"CruidIndex\": -1,\r\n" +
                                                 "                \"CruidDict\": {},\r\n" +
                                                 "                \"Chunks\": []\r\n" +
                                                 "              }\r\n" +
                                                 "            },\r\n" +
                                                 "            \"components\": [],\r\n" +
                                                 "            \"cookedDataPathOverride\": {\r\n" +
                                                 "              \"DepotPath\": 0,\r\n" +
                                                 "              \"Flags\": \"Default\"\r\n" +
                                                 "            },\r\n" +
                                                 "            \"forcedLodDistance\": 0,\r\n" +
                                                 "            \"hitRepresentationOverrides\": [],\r\n" +
                                                 "            \"inheritedVisualTags\": {\r\n" +
                                                 "              \"$type\": \"redTagList\",\r\n" +
                                                 "              \"tags\": []\r\n" +
                                                 "            },\r\n" +
                                                 "            \"looseDependencies\": [],\r\n" +
                                                 "            \"name\": \"<AUTHOR>_<ID>_f<SUFFIX>\",\r\n" +
                                                 "            \"parametersBuffer\": {\r\n" +
                                                 "              \"$type\": \"entEntityParametersBuffer\",\r\n" +
                                                 "              \"parameterBuffers\": []\r\n" +
                                                 "            },\r\n" +
                                                 "            \"parentAppearance\": 0,\r\n" +
                                                 "            \"partsMasks\": [],\r\n" +
                                                 "            \"partsOverrides\": [],\r\n" +
                                                 "            \"partsValues\": [\r\n" +
                                                 "              {\r\n" +
                                                 "                \"$type\": \"appearanceAppearancePart\",\r\n" +
                                                 "                \"resource\": {\r\n" +
                                                 "                  \"DepotPath\": 0,\r\n" +
                                                 "                  \"Flags\": \"Default\"\r\n" +
                                                 "                }\r\n" +
                                                 "              }\r\n" +
                                                 "            ],\r\n" +
                                                 "            \"proxyMesh\": {\r\n" +
                                                 "              \"DepotPath\": 0,\r\n" +
                                                 "              \"Flags\": \"Default\"\r\n" +
                                                 "            },\r\n" +
                                                 "            \"proxyMeshAppearance\": 0,\r\n" +
                                                 "            \"resolvedDependencies\": [],\r\n" +
                                                 "            \"visualTags\": {\r\n" +
                                                 "              \"$type\": \"redTagList\",\r\n" +
                                                 "              \"tags\": [<TAG_F>\r\n" +
                                                 "            }\r\n" +
                                                 "          }\r\n" +
                                                 "        },\r\n" +
                                                 "        {\r\n" +
                                                 "          \"HandleId\": \"<APP_ID_M>\",\r\n" +
                                                 "          \"Data\": {\r\n" +
                                                 "            \"$type\": \"appearanceAppearanceDefinition\",\r\n" +
                                                 "            \"censorFlags\": 0,\r\n" +
                                                 "            \"compiledData\": {\r\n" +
                                                 "              \"BufferId\": \"<APP_ID_M>\",\r\n" +
                                                 "              \"Data\": {\r\n" +
                                                 "                \"Version\": 4,\r\n" +
                                                 "                \"Sections\": 7,\r\n" +
                                                 "                \"CruidIndex\": -1,\r\n" +
                                                 "                \"CruidDict\": {},\r\n" +
                                                 "                \"Chunks\": []\r\n" +
                                                 "              }\r\n" +
                                                 "            },\r\n" +
                                                 "            \"components\": [],\r\n" +
                                                 "            \"cookedDataPathOverride\": {\r\n" +
                                                 "              \"DepotPath\": 0,\r\n" +
                                                 "              \"Flags\": \"Default\"\r\n" +
                                                 "            },\r\n" +
                                                 "            \"forcedLodDistance\": 0,\r\n" +
                                                 "            \"hitRepresentationOverrides\": [],\r\n" +
                                                 "            \"inheritedVisualTags\": {\r\n" +
                                                 "              \"$type\": \"redTagList\",\r\n" +
                                                 "              \"tags\": []\r\n" +
                                                 "            },\r\n" +
                                                 "            \"looseDependencies\": [],\r\n" +
                                                 "            \"name\": \"<AUTHOR>_<ID>_m<SUFFIX>\",\r\n" +
                                                 "            \"parametersBuffer\": {\r\n" +
                                                 "              \"$type\": \"entEntityParametersBuffer\",\r\n" +
                                                 "              \"parameterBuffers\": []\r\n" +
                                                 "            },\r\n" +
                                                 "            \"parentAppearance\": 0,\r\n" +
                                                 "            \"partsMasks\": [],\r\n" +
                                                 "            \"partsOverrides\": [],\r\n" +
                                                 "            \"partsValues\": [\r\n" +
                                                 "              {\r\n" +
                                                 "                \"$type\": \"appearanceAppearancePart\",\r\n" +
                                                 "                \"resource\": {\r\n" +
                                                 "                  \"DepotPath\": 0,\r\n" +
                                                 "                  \"Flags\": \"Default\"\r\n" +
                                                 "                }\r\n" +
                                                 "              }\r\n" +
                                                 "            ],\r\n" +
                                                 "            \"proxyMesh\": {\r\n" +
                                                 "              \"DepotPath\": 0,\r\n" +
                                                 "              \"Flags\": \"Default\"\r\n" +
                                                 "            },\r\n" +
                                                 "            \"proxyMeshAppearance\": 0,\r\n" +
                                                 "            \"resolvedDependencies\": [],\r\n" +
                                                 "            \"visualTags\": {\r\n" +
                                                 "              \"$type\": \"redTagList\",\r\n" +
                                                 "              \"tags\": [<TAG_M>\r\n" +
                                                 "            }\r\n" +
                                                 "          }\r\n" +
                                                 "        <NEW_APP>";
    /// <summary>
    /// Adds a pair whose definitions each carry a fixed override for the &lt;HAIR&gt; component on
    /// &lt;ENT_PATH&gt;&lt;AUTHOR&gt;_&lt;ID&gt;_f_hair&lt;SUFFIX&gt;.ent. partsValues lists that
    /// hair .ent first and the main _f&lt;SUFFIX&gt;.ent second. Names take &lt;HAIR_SUFFIX&gt;
    /// while paths take &lt;SUFFIX&gt;, so a definition name and its file names can differ. Unlike
    /// _G_APP, partsOverrides closes itself after &lt;NEW_OVERRIDE_*&gt;, so that slot can be
    /// emptied. Further overrides go there, because _G_APP_OVERRIDE_* re-emits the same slot.
    /// </summary>
    public readonly string _G_APP_NEW_HAIR = "}," +
                                           "\r\n" +
                                           "        {\r\n" +
                                           "          \"HandleId\": \"<APP_ID_F>\",\r\n" +
                                           "          \"Data\": {\r\n" +
                                           "            \"$type\": \"appearanceAppearanceDefinition\",\r\n" +
                                           "            \"censorFlags\": 0,\r\n" +
                                           "            \"compiledData\": {\r\n" +
                                           "              \"BufferId\": \"<APP_ID_F>\",\r\n" +
                                           "              \"Data\": {\r\n" +
                                           "                \"Version\": 4,\r\n" +
                                           "                \"Sections\": 7,\r\n" +
                                           "                \"CruidIndex\": -1,\r\n" +
                                           "                \"CruidDict\": {},\r\n" +
                                           "                \"Chunks\": []\r\n" +
                                           "              }\r\n" +
                                           "            },\r\n" +
                                           "            \"components\": [],\r\n" +
                                           "            \"cookedDataPathOverride\": {\r\n" +
                                           "              \"DepotPath\": 0,\r\n" +
                                           "              \"Flags\": \"Default\"\r\n" +
                                           "            },\r\n" +
                                           "            \"forcedLodDistance\": 0,\r\n" +
                                           "            \"hitRepresentationOverrides\": [],\r\n" +
                                           "            \"inheritedVisualTags\": {\r\n" +
                                           "              \"$type\": \"redTagList\",\r\n" +
                                           "              \"tags\": []\r\n" +
                                           "            },\r\n" +
                                           "            \"looseDependencies\": [],\r\n" +
                                           "            \"name\": \"<AUTHOR>_<ID>_f<HAIR_SUFFIX>\",\r\n" +
                                           "            \"parametersBuffer\": {\r\n" +
                                           "              \"$type\": \"entEntityParametersBuffer\",\r\n" +
                                           "              \"parameterBuffers\": []\r\n" +
                                           "            },\r\n" +
                                           "            \"parentAppearance\": 0,\r\n" +
                                           "            \"partsMasks\": [],\r\n" +
                                           "            \"partsOverrides\": [\r\n" +
                                           "              {\r\n" +
                                           "                \"$type\": \"appearanceAppearancePartOverrides\",\r\n" +
                                           "                \"componentsOverrides\": [\r\n" +
                                           "                  {\r\n" +
                                           "                    \"$type\": \"appearancePartComponentOverrides\",\r\n" +
                                           "                    \"acceptDismemberment\": 0,\r\n" +
                                           "                    \"chunkMask\": 18446744073709551615,\r\n" +
                                           "                    \"componentName\": \"<HAIR>\",\r\n" +
                                           "                    \"initialTransform\": {\r\n" +
                                           "                      \"$type\": \"Transform\",\r\n" +
                                           "                      \"orientation\": {\r\n" +
                                           "                        \"$type\": \"Quaternion\",\r\n" +
                                           "                        \"i\": 0,\r\n" +
                                           "                        \"j\": 0,\r\n" +
                                           "                        \"k\": 0,\r\n" +
                                           "                        \"r\": 1\r\n" +
                                           "                      },\r\n" +
                                           "                      \"position\": {\r\n" +
                                           "                        \"$type\": \"Vector4\",\r\n" +
                                           "                        \"W\": 0,\r\n" +
                                           "                        \"X\": 0,\r\n" +
                                           "                        \"Y\": 0,\r\n" +
                                           "                        \"Z\": 0\r\n" +
                                           "                      }\r\n" +
                                           "                    },\r\n" +
                                           "                    \"meshAppearance\": \"default\",\r\n" +
                                           "                    \"useCustomTransform\": 0,\r\n" +
                                           "                    \"visualScale\": {\r\n" +
                                           "                      \"$type\": \"Vector3\",\r\n" +
                                           "                      \"X\": 0,\r\n" +
                                           "                      \"Y\": 0,\r\n" +
                                           "                      \"Z\": 0\r\n" +
                                           "                    }\r\n" +
                                           "                  }\r\n" +
                                           "                ],\r\n" +
                                           "                \"partResource\": {\r\n" +
                                           "                  \"DepotPath\": \"<ENT_PATH><AUTHOR>_<ID>_f_hair<SUFFIX>.ent\",\r\n" +
                                           "                  \"Flags\": \"Soft\"\r\n" +
                                           "                }\r\n" +
                                           "              }<NEW_OVERRIDE_F>\r\n" +
                                           "            ],\r\n" +
                                           "            \"partsValues\": [\r\n" +
                                           "              {\r\n" +
                                           "                \"$type\": \"appearanceAppearancePart\",\r\n" +
                                           "                \"resource\": {\r\n" +
                                           "                  \"DepotPath\": \"<ENT_PATH><AUTHOR>_<ID>_f_hair<SUFFIX>.ent\",\r\n" +
                                           "                  \"Flags\": \"Soft\"\r\n" +
                                           "                }\r\n" +
                                           "              },\r\n" +
                                           "              {\r\n" +
                                           "                \"$type\": \"appearanceAppearancePart\",\r\n" +
                                           "                \"resource\": {\r\n" +
                                           "                  \"DepotPath\": \"<ENT_PATH><AUTHOR>_<ID>_f<SUFFIX>.ent\",\r\n" +
                                           "                  \"Flags\": \"Soft\"\r\n" +
                                           "                }\r\n" +
                                           "              }<VALUE_F>\r\n" +
                                           "            ],\r\n" +
                                           "            \"proxyMesh\": {\r\n" +
                                           "              \"DepotPath\": 0,\r\n" +
                                           "              \"Flags\": \"Default\"\r\n" +
                                           "            },\r\n" +
                                           "            \"proxyMeshAppearance\": 0,\r\n" +
                                           "            \"resolvedDependencies\": [],\r\n" +
                                           "            \"visualTags\": {\r\n" +
                                           "              \"$type\": \"redTagList\",\r\n" +
                                           "              \"tags\": [<TAG_F>\r\n" +
                                           "            }\r\n" +
                                           "          }\r\n" +
                                           "        },\r\n" +
                                           "        {\r\n" +
                                           "          \"HandleId\": \"<APP_ID_M>\",\r\n" +
                                           "          \"Data\": {\r\n" +
                                           "            \"$type\": \"appearanceAppearanceDefinition\",\r\n" +
                                           "            \"censorFlags\": 0,\r\n" +
                                           "            \"compiledData\": {\r\n" +
                                           "              \"BufferId\": \"<APP_ID_M>\",\r\n" +
                                           "              \"Data\": {\r\n" +
                                           "                \"Version\": 4,\r\n" +
                                           "                \"Sections\": 7,\r\n" +
                                           "                \"CruidIndex\": -1,\r\n" +
                                           "                \"CruidDict\": {},\r\n" +
                                           "                \"Chunks\": []\r\n" +
                                           "              }\r\n" +
                                           "            },\r\n" +
                                           "            \"components\": [],\r\n" +
                                           "            \"cookedDataPathOverride\": {\r\n" +
                                           "              \"DepotPath\": 0,\r\n" +
                                           "              \"Flags\": \"Default\"\r\n" +
                                           "            },\r\n" +
                                           "            \"forcedLodDistance\": 0,\r\n" +
                                           "            \"hitRepresentationOverrides\": [],\r\n" +
                                           "            \"inheritedVisualTags\": {\r\n" +
                                           "              \"$type\": \"redTagList\",\r\n" +
                                           "              \"tags\": []\r\n" +
                                           "            },\r\n" +
                                           "            \"looseDependencies\": [],\r\n" +
                                           "            \"name\": \"<AUTHOR>_<ID>_m<HAIR_SUFFIX>\",\r\n" +
                                           "            \"parametersBuffer\": {\r\n" +
                                           "              \"$type\": \"entEntityParametersBuffer\",\r\n" +
                                           "              \"parameterBuffers\": []\r\n" +
                                           "            },\r\n" +
                                           "            \"parentAppearance\": 0,\r\n" +
                                           "            \"partsMasks\": [],\r\n" +
                                           "            \"partsOverrides\": [\r\n" +
                                           "              {\r\n" +
                                           "                \"$type\": \"appearanceAppearancePartOverrides\",\r\n" +
                                           "                \"componentsOverrides\": [\r\n" +
                                           "                  {\r\n" +
                                           "                    \"$type\": \"appearancePartComponentOverrides\",\r\n" +
                                           "                    \"acceptDismemberment\": 0,\r\n" +
                                           "                    \"chunkMask\": 18446744073709551615,\r\n" +
                                           "                    \"componentName\": \"<HAIR>\",\r\n" +
                                           "                    \"initialTransform\": {\r\n" +
                                           "                      \"$type\": \"Transform\",\r\n" +
                                           "                      \"orientation\": {\r\n" +
                                           "                        \"$type\": \"Quaternion\",\r\n" +
                                           "                        \"i\": 0,\r\n" +
                                           "                        \"j\": 0,\r\n" +
                                           "                        \"k\": 0,\r\n" +
                                           "                        \"r\": 1\r\n" +
                                           "                      },\r\n" +
                                           "                      \"position\": {\r\n" +
                                           "                        \"$type\": \"Vector4\",\r\n" +
                                           "                        \"W\": 0,\r\n" +
                                           "                        \"X\": 0,\r\n" +
                                           "                        \"Y\": 0,\r\n" +
                                           "                        \"Z\": 0\r\n" +
                                           "                      }\r\n" +
                                           "                    },\r\n" +
                                           "                    \"meshAppearance\": \"default\",\r\n" +
                                           "                    \"useCustomTransform\": 0,\r\n" +
                                           "                    \"visualScale\": {\r\n" +
                                           "                      \"$type\": \"Vector3\",\r\n" +
                                           "                      \"X\": 0,\r\n" +
                                           "                      \"Y\": 0,\r\n" +
                                           "                      \"Z\": 0\r\n" +
                                           "                    }\r\n" +
                                           "                  }\r\n" +
                                           "                ],\r\n" +
                                           "                \"partResource\": {\r\n" +
                                           "                  \"DepotPath\": \"<ENT_PATH><AUTHOR>_<ID>_m_hair<SUFFIX>.ent\",\r\n" +
                                           "                  \"Flags\": \"Soft\"\r\n" +
                                           "                }\r\n" +
                                           "              }<NEW_OVERRIDE_M>\r\n" +
                                           "            ],\r\n" +
                                           "            \"partsValues\": [\r\n" +
                                           "              {\r\n" +
                                           "                \"$type\": \"appearanceAppearancePart\",\r\n" +
                                           "                \"resource\": {\r\n" +
                                           "                  \"DepotPath\": \"<ENT_PATH><AUTHOR>_<ID>_m_hair<SUFFIX>.ent\",\r\n" +
                                           "                  \"Flags\": \"Soft\"\r\n" +
                                           "                }\r\n" +
                                           "              },\r\n" +
                                           "              {\r\n" +
                                           "                \"$type\": \"appearanceAppearancePart\",\r\n" +
                                           "                \"resource\": {\r\n" +
                                           "                  \"DepotPath\": \"<ENT_PATH><AUTHOR>_<ID>_m<SUFFIX>.ent\",\r\n" +
                                           "                  \"Flags\": \"Soft\"\r\n" +
                                           "                }\r\n" +
                                           "              }<VALUE_M>\r\n" +
                                           "            ],\r\n" +
                                           "            \"proxyMesh\": {\r\n" +
                                           "              \"DepotPath\": 0,\r\n" +
                                           "              \"Flags\": \"Default\"\r\n" +
                                           "            },\r\n" +
                                           "            \"proxyMeshAppearance\": 0,\r\n" +
                                           "            \"resolvedDependencies\": [],\r\n" +
                                           "            \"visualTags\": {\r\n" +
                                           "              \"$type\": \"redTagList\",\r\n" +
                                           "              \"tags\": [<TAG_M>\r\n" +
                                           "            }\r\n" +
                                           "          }\r\n" +
                                           "        <NEW_APP>";
    /// <summary>
    /// One part override on the female side. It sets the chunk mask &lt;CHUNK&gt; and mesh
    /// appearance &lt;APP_NAME&gt; for component &lt;MESH_NAME&gt; in
    /// &lt;ENT_PATH&gt;&lt;AUTHOR&gt;_&lt;ID&gt;_f&lt;SUFFIX&gt;.ent. &lt;CHUNK&gt; is written
    /// without quotes, so it must be a JSON number. The mesh components built from _ENT_A are named
    /// &lt;AUTHOR&gt;_&lt;ID&gt;_&lt;GENDER&gt;_&lt;MESH_NUM&gt;. The fragment starts with a line
    /// break and no comma, and ends with &lt;NEW_OVERRIDE_F&gt;. A second override placed after it
    /// needs a separating comma that this text does not contain. In _G_APP's &lt;OVERRIDE_F&gt;
    /// slot, the "]," that closes the list must follow the last override.
    /// </summary>
    public readonly string _G_APP_OVERRIDE_F = "\r\n" +
                                               "              {\r\n" +
                                               "                \"$type\": \"appearanceAppearancePartOverrides\",\r\n" +
                                               "                \"componentsOverrides\": [\r\n" +
                                               "                  {\r\n" +
                                               "                    \"$type\": \"appearancePartComponentOverrides\",\r\n" +
                                               "                    \"acceptDismemberment\": 0,\r\n" +
                                               "                    \"chunkMask\": <CHUNK>,\r\n" +
                                               "                    \"componentName\": \"<MESH_NAME>\",\r\n" +
                                               "                    \"initialTransform\": {\r\n" +
                                               "                      \"$type\": \"Transform\",\r\n" +
                                               "                      \"orientation\": {\r\n" +
                                               "                        \"$type\": \"Quaternion\",\r\n" +
                                               "                        \"i\": 0,\r\n" +
                                               "                        \"j\": 0,\r\n" +
                                               "                        \"k\": 0,\r\n" +
                                               "                        \"r\": 1\r\n" +
                                               "                      },\r\n" +
                                               "                      \"position\": {\r\n" +
                                               "                        \"$type\": \"Vector4\",\r\n" +
                                               "                        \"W\": 0,\r\n" +
                                               "                        \"X\": 0,\r\n" +
                                               "                        \"Y\": 0,\r\n" +
                                               "                        \"Z\": 0\r\n" +
                                               "                      }\r\n" +
                                               "                    },\r\n" +
                                               "                    \"meshAppearance\": \"<APP_NAME>\",\r\n" +
                                               "                    \"useCustomTransform\": 0,\r\n" +
                                               "                    \"visualScale\": {\r\n" +
                                               "                      \"$type\": \"Vector3\",\r\n" +
                                               "                      \"X\": 0,\r\n" +
                                               "                      \"Y\": 0,\r\n" +
                                               "                      \"Z\": 0\r\n" +
                                               "                    }\r\n" +
                                               "                  }\r\n" +
                                               "                ],\r\n" +
                                               "                \"partResource\": {\r\n" +
                                               "                  \"DepotPath\": \"<ENT_PATH><AUTHOR>_<ID>_f<SUFFIX>.ent\",\r\n" +
                                               "                  \"Flags\": \"Soft\"\r\n" +
                                               "                }\r\n" +
                                               "              }<NEW_OVERRIDE_F>";
    /// <summary>
    /// Male twin of _G_APP_OVERRIDE_F. It differs only in the _m&lt;SUFFIX&gt;.ent path and the
    /// &lt;NEW_OVERRIDE_M&gt; slot it re-emits, so an edit to one should be made to the other. The
    /// same rules hold: &lt;CHUNK&gt; is an unquoted number, there is no leading comma between
    /// consecutive overrides, and in _G_APP the list's closing "]," has to come after the last one.
    /// </summary>
    public readonly string _G_APP_OVERRIDE_M = "\r\n" +
                                               "              {\r\n" +
                                               "                \"$type\": \"appearanceAppearancePartOverrides\",\r\n" +
                                               "                \"componentsOverrides\": [\r\n" +
                                               "                  {\r\n" +
                                               "                    \"$type\": \"appearancePartComponentOverrides\",\r\n" +
                                               "                    \"acceptDismemberment\": 0,\r\n" +
                                               "                    \"chunkMask\": <CHUNK>,\r\n" +
                                               "                    \"componentName\": \"<MESH_NAME>\",\r\n" +
                                               "                    \"initialTransform\": {\r\n" +
                                               "                      \"$type\": \"Transform\",\r\n" +
                                               "                      \"orientation\": {\r\n" +
                                               "                        \"$type\": \"Quaternion\",\r\n" +
                                               "                        \"i\": 0,\r\n" +
                                               "                        \"j\": 0,\r\n" +
                                               "                        \"k\": 0,\r\n" +
                                               "                        \"r\": 1\r\n" +
                                               "                      },\r\n" +
                                               "                      \"position\": {\r\n" +
                                               "                        \"$type\": \"Vector4\",\r\n" +
                                               "                        \"W\": 0,\r\n" +
                                               "                        \"X\": 0,\r\n" +
                                               "                        \"Y\": 0,\r\n" +
                                               "                        \"Z\": 0\r\n" +
                                               "                      }\r\n" +
                                               "                    },\r\n" +
                                               "                    \"meshAppearance\": \"<APP_NAME>\",\r\n" +
                                               "                    \"useCustomTransform\": 0,\r\n" +
                                               "                    \"visualScale\": {\r\n" +
                                               "                      \"$type\": \"Vector3\",\r\n" +
                                               "                      \"X\": 0,\r\n" +
                                               "                      \"Y\": 0,\r\n" +
                                               "                      \"Z\": 0\r\n" +
                                               "                    }\r\n" +
                                               "                  }\r\n" +
                                               "                ],\r\n" +
                                               "                \"partResource\": {\r\n" +
                                               "                  \"DepotPath\": \"<ENT_PATH><AUTHOR>_<ID>_m<SUFFIX>.ent\",\r\n" +
                                               "                  \"Flags\": \"Soft\"\r\n" +
                                               "                }\r\n" +
                                               "              }<NEW_OVERRIDE_M>";
    /// <summary>
    /// Adds one more part to a female definition's partsValues, pointing at
    /// &lt;ENT_PATH&gt;&lt;AUTHOR&gt;_&lt;ID&gt;_f&lt;SUFFIX&gt;.ent with the Soft flag. Its
    /// leading ",\r\n" fits straight after the "}" of the previous part, where &lt;VALUE_F&gt;
    /// sits. The list's "]" is already in the base text, so replacing the final &lt;VALUE_F&gt;
    /// with empty text leaves valid JSON. Example: SUFFIX _hood adds a part that loads
    /// ab_hat_f_hood.ent beside the main one.
    /// </summary>
    public readonly string _G_APP_VALUE_F = ",\r\n" +
                                              "              {\r\n" +
                                              "                \"$type\": \"appearanceAppearancePart\",\r\n" +
                                              "                \"resource\": {\r\n" +
                                              "                  \"DepotPath\": \"<ENT_PATH><AUTHOR>_<ID>_f<SUFFIX>.ent\",\r\n" +
                                              "                  \"Flags\": \"Soft\"\r\n" +
                                              "                }\r\n" +
                                              "              }<VALUE_F>";
    /// <summary>
    /// Male twin of _G_APP_VALUE_F. It adds a Soft part for
    /// &lt;ENT_PATH&gt;&lt;AUTHOR&gt;_&lt;ID&gt;_m&lt;SUFFIX&gt;.ent after the previous male part
    /// and passes &lt;VALUE_M&gt; on. When no more parts remain, &lt;VALUE_M&gt; must be replaced
    /// with empty text.
    /// </summary>
    public readonly string _G_APP_VALUE_M = ",\r\n" +
                                              "              {\r\n" +
                                              "                \"$type\": \"appearanceAppearancePart\",\r\n" +
                                              "                \"resource\": {\r\n" +
                                              "                  \"DepotPath\": \"<ENT_PATH><AUTHOR>_<ID>_m<SUFFIX>.ent\",\r\n" +
                                              "                  \"Flags\": \"Soft\"\r\n" +
                                              "                }\r\n" +
                                              "              }<VALUE_M>";
    /// <summary>
    /// Adds one quoted tag, &lt;NEW_TAG&gt;, to a female definition's visualTags list, preceded by
    /// a comma and a line break. It re-emits &lt;TAG_F&gt;, so tags chain one after another. The
    /// base templates never write the "]" that closes the tags list, so whatever finally replaces
    /// &lt;TAG_F&gt; has to provide it, along with the line break before the closing brace that
    /// follows. &lt;NEW_TAG&gt; sits between JSON quotes, so it must not contain an unescaped
    /// quote.
    /// </summary>
    public readonly string _G_APP_TAG_F = ",\r\n" +
                                            "                \"<NEW_TAG>\"<TAG_F>";
    /// <summary>
    /// Male twin of _G_APP_TAG_F. It adds one quoted tag to the male definition's list and passes
    /// &lt;TAG_M&gt; on. The closing "]" for that list must again come from the final replacement
    /// of &lt;TAG_M&gt;.
    /// </summary>
    public readonly string _G_APP_TAG_M = ",\r\n" +
                                            "                \"<NEW_TAG>\"<TAG_M>";
    /// <summary>
    /// Entity that holds the item's mesh components under a root external component named
    /// "Component". Its id, 6&lt;NUM_TYPE&gt;&lt;NUM&gt;, is built by joining text, not by
    /// arithmetic: NUM_TYPE 12 and NUM 345 give 612345. The same expression appears as CruidDict
    /// key "1", the chunk id and the component id, so they always match. Components chain at
    /// &lt;COMP_A&gt; in Chunks and at &lt;COMP_B&gt; in components, with the root left open before
    /// each. CruidDict entries chain at &lt;CRUID&gt;. &lt;HANDLE_END_1&gt; and
    /// &lt;HANDLE_END_2&gt; need ids beyond every component handle; with no components, _ENT_HIDDEN
    /// uses 0 and 1.
    /// </summary>
    public readonly string _ENT = "{\r\n" +
                                  "  \"Header\": {\r\n" +
                                  "    \"WolvenKitVersion\": \"1.8.2\",\r\n" +
                                  "    \"WKitJsonVersion\": \"0.0.4\",\r\n" +
                                  "    \"GameVersion\": 1610,\r\n" +
                                  "    \"DataType\": \"CR2W\"\r\n" +
                                  "  },\r\n" +
                                  "  \"Data\": {\r\n" +
                                  "    \"Version\": 195,\r\n" +
                                  "    \"BuildVersion\": 0,\r\n" +
                                  "    \"RootChunk\": {\r\n" +
                                  "      \"$type\": \"entEntityTemplate\",\r\n" +
                                  "      \"appearances\": [],\r\n" +
                                  "      \"backendDataOverrides\": [],\r\n" +
                                  "      \"bindingOverrides\": [],\r\n" +
                                  "      \"compiledData\": {\r\n" +
                                  "        \"BufferId\": \"0\",\r\n" +
                                  "        \"Flags\": 4063232,\r\n" +
                                  "        \"Type\": \"WolvenKit.RED4.Archive.Buffer.RedPackage, WolvenKit.RED4, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null\",\r\n" +
                                  "        \"Data\": {\r\n" +
                                  "          \"Version\": 4,\r\n" +
                                  "          \"Sections\": 7,\r\n" +
                                  "          \"CruidIndex\": 0,\r\n" +
                                  "          \"CruidDict\": {\r\n" +
                                  "            \"0\": 0,\r\n" +
                                  "            \"1\": 6<NUM_TYPE><NUM><CRUID>\r\n" +
                                  "          },\r\n" +
                                  "          \"Chunks\": [\r\n" +
                                  "            {\r\n" +
                                  "              \"$type\": \"entEntity\",\r\n" +
                                  "              \"customCameraTarget\": \"ECCTV_All\",\r\n" +
                                  "              \"renderSceneLayerMask\": \"Default\"\r\n" +
                                  "            },\r\n" +
                                  "            {\r\n" +
                                  "              \"$type\": \"entExternalComponent\",\r\n" +
                                  "              \"externalComponentName\": \"root\",\r\n" +
                                  "              \"id\": 6<NUM_TYPE><NUM>,\r\n" +
                                  "              \"isReplicable\": 0,\r\n" +
                                  "              \"name\": \"Component\"\r\n" +
                                  "            <COMP_A>\r\n" +
                                  "          ]\r\n" +
                                  "        }\r\n" +
                                  "      },\r\n" +
                                  "      \"compiledEntityLODFlags\": 0,\r\n" +
                                  "      \"componentResolveSettings\": [],\r\n" +
                                  "      \"components\": [\r\n" +
                                  "        {\r\n" +
                                  "          \"$type\": \"entExternalComponent\",\r\n" +
                                  "          \"externalComponentName\": \"root\",\r\n" +
                                  "          \"id\": 6<NUM_TYPE><NUM>,\r\n" +
                                  "          \"isReplicable\": 0,\r\n" +
                                  "          \"name\": \"Component\"\r\n" +
                                  "        <COMP_B>\r\n" +
                                  "      ],\r\n" +
                                  "      \"cookingPlatform\": \"PLATFORM_PC\",\r\n" +
                                  "      \"defaultAppearance\": \"default\",\r\n" +
                                  "      \"entity\": {\r\n" +
                                  "        \"HandleId\": \"<HANDLE_END_1>\",\r\n" +
                                  "        \"Data\": {\r\n" +
                                  "          \"$type\": \"entEntity\",\r\n" +
                                  "          \"customCameraTarget\": \"ECCTV_All\",\r\n" +
                                  "          \"renderSceneLayerMask\": \"Default\"\r\n" +
                                  "        }\r\n" +
                                  "      },\r\n" +
                                  "      \"includeInstanceBuffer\": null,\r\n" +
                                  "      \"includes\": [],\r\n" +
                                  "      \"inplaceResources\": [],\r\n" +
                                  "      \"localData\": null,\r\n" +
                                  "      \"resolvedDependencies\": [],\r\n" +
                                  "      \"visualTagsSchema\": {\r\n" +
                                  "        \"HandleId\": \"<HANDLE_END_2>\",\r\n" +
                                  "        \"Data\": {\r\n" +
                                  "          \"$type\": \"entVisualTagsSchema\",\r\n" +
                                  "          \"schema\": \"Character\",\r\n" +
                                  "          \"visualTags\": {\r\n" +
                                  "            \"$type\": \"redTagList\",\r\n" +
                                  "            \"tags\": [\r\n" +
                                  "              \"Normal\"\r\n" +
                                  "            ]\r\n" +
                                  "          }\r\n" +
                                  "        }\r\n" +
                                  "      }\r\n" +
                                  "    },\r\n" +
                                  "    \"EmbeddedFiles\": []\r\n" +
                                  "  }\r\n" +
                                  "}";
    /// <summary>
    /// Adds one CruidDict entry: key &lt;ITEM_NUM&gt;, value 6&lt;NUM_TYPE&gt;&lt;NUM&gt;, then a
    /// fresh &lt;CRUID&gt;. The leading comma fits after the "1" entry or after a previous added
    /// entry. JSON object keys should be distinct, so &lt;ITEM_NUM&gt; must avoid "0", "1" and
    /// every earlier key. The value is built the same way as the component ids in _ENT_A and
    /// _ENT_B, just as the root's id is listed here under "1". &lt;NUM_TYPE&gt; and &lt;NUM&gt;
    /// must be filled in this copy before insertion.
    /// </summary>
    public readonly string _ENT_ID = ",\r\n" +
                                    "            \"<ITEM_NUM>\": 6<NUM_TYPE><NUM><CRUID>";
    /// <summary>
    /// Skinned mesh component for the compiledData Chunks list. It opens with "}," to close the
    /// previous chunk and leaves itself open before &lt;COMP_A&gt;. It declares two binding objects
    /// in full: &lt;HANDLE_1&gt; for parentTransform and &lt;HANDLE_2&gt; for skinning. Both bind
    /// to "Component", the name of _ENT's root, so renaming the root means renaming these too.
    /// Handle ids must be distinct: for example 0 and 1 for the first mesh and 2 and 3 for the
    /// second. &lt;SHADOW&gt;, &lt;CHUNK&gt; and &lt;RENDER&gt; go in unquoted. &lt;MESH&gt; needs
    /// doubled backslashes, like the fixed paths in _G_ENT.
    /// </summary>
    public readonly string _ENT_A = "}," +
                                    "\r\n" +
                                    "            {\r\n" +
                                    "              \"$type\": \"entSkinnedMeshComponent\",\r\n" +
                                    "              \"acceptDismemberment\": 0,\r\n" +
                                    "              \"autoHideDistance\": 0,\r\n" +
                                    "              \"castLocalShadows\": 1,\r\n" +
                                    "              \"castShadows\": <SHADOW>,\r\n" +
                                    "              \"chunkMask\": <CHUNK>,\r\n" +
                                    "              \"forcedLodDistance\": \"Default\",\r\n" +
                                    "              \"forceLODLevel\": -1,\r\n" +
                                    "              \"id\": 6<NUM_TYPE><NUM>,\r\n" +
                                    "              \"isEnabled\": 1,\r\n" +
                                    "              \"isReplicable\": 0,\r\n" +
                                    "              \"localTransform\": {\r\n" +
                                    "                \"$type\": \"WorldTransform\",\r\n" +
                                    "                \"Orientation\": {\r\n" +
                                    "                  \"$type\": \"Quaternion\",\r\n" +
                                    "                  \"i\": 0,\r\n" +
                                    "                  \"j\": 0,\r\n" +
                                    "                  \"k\": 0,\r\n" +
                                    "                  \"r\": 1\r\n" +
                                    "                },\r\n" +
                                    "                \"Position\": {\r\n" +
                                    "                  \"$type\": \"WorldPosition\",\r\n" +
                                    "                  \"x\": {\r\n" +
                                    "                    \"$type\": \"FixedPoint\",\r\n" +
                                    "                    \"Bits\": 0\r\n" +
                                    "                  },\r\n" +
                                    "                  \"y\": {\r\n" +
                                    "                    \"$type\": \"FixedPoint\",\r\n" +
                                    "                    \"Bits\": 0\r\n" +
                                    "                  },\r\n" +
                                    "                  \"z\": {\r\n" +
                                    "                    \"$type\": \"FixedPoint\",\r\n" +
                                    "                    \"Bits\": 0\r\n" +
                                    "                  }\r\n" +
                                    "                }\r\n" +
                                    "              },\r\n" +
                                    "              \"LODMode\": \"AlwaysVisible\",\r\n" +
                                    "              \"mesh\": {\r\n" +
                                    "                \"DepotPath\": \"<MESH>\",\r\n" +
                                    "                \"Flags\": \"Default\"\r\n" +
                                    "              },\r\n" +
                                    "              \"meshAppearance\": \"<APP>\",\r\n" +
                                    "              \"name\": \"<AUTHOR>_<ID>_<GENDER>_<MESH_NUM>\",\r\n" +
                                    "              \"navigationImpact\": {\r\n" +
                                    "                \"$type\": \"NavGenNavigationSetting\",\r\n" +
                                    "                \"navmeshImpact\": \"Ignored\"\r\n" +
                                    "              },\r\n" +
                                    "              \"order\": 0,\r\n" +
                                    "              \"overrideMeshNavigationImpact\": 1,\r\n" +
                                    "              \"parentTransform\": {\r\n" +
                                    "                \"HandleId\": \"<HANDLE_1>\",\r\n" +
                                    "                \"Data\": {\r\n" +
                                    "                  \"$type\": \"entHardTransformBinding\",\r\n" +
                                    "                  \"bindName\": \"Component\",\r\n" +
                                    "                  \"enabled\": 1,\r\n" +
                                    "                  \"enableMask\": {\r\n" +
                                    "                    \"$type\": \"entTagMask\",\r\n" +
                                    "                    \"excludedTags\": {\r\n" +
                                    "                      \"$type\": \"redTagList\",\r\n" +
                                    "                      \"tags\": [\r\n" +
                                    "                        \"NoBinding\"\r\n" +
                                    "                      ]\r\n" +
                                    "                    },\r\n" +
                                    "                    \"hardTags\": {\r\n" +
                                    "                      \"$type\": \"redTagList\",\r\n" +
                                    "                      \"tags\": []\r\n" +
                                    "                    },\r\n" +
                                    "                    \"softTags\": {\r\n" +
                                    "                      \"$type\": \"redTagList\",\r\n" +
                                    "                      \"tags\": []\r\n" +
                                    "                    }\r\n" +
                                    "                  },\r\n" +
                                    "                  \"slotName\": 0\r\n" +
                                    "                }\r\n" +
                                    "              },\r\n" +
                                    "              \"renderingPlaneAnimationParam\": <RENDER>,\r\n" +
                                    "              \"renderSceneLayerMask\": \"Default\",\r\n" +
                                    "              \"skinning\": {\r\n" +
                                    "                \"HandleId\": \"<HANDLE_2>\",\r\n" +
                                    "                \"Data\": {\r\n" +
                                    "                  \"$type\": \"entSkinningBinding\",\r\n" +
                                    "                  \"bindName\": \"Component\",\r\n" +
                                    "                  \"enabled\": 1,\r\n" +
                                    "                  \"enableMask\": {\r\n" +
                                    "                    \"$type\": \"entTagMask\",\r\n" +
                                    "                    \"excludedTags\": {\r\n" +
                                    "                      \"$type\": \"redTagList\",\r\n" +
                                    "                      \"tags\": [\r\n" +
                                    "                        \"NoBinding\"\r\n" +
                                    "                      ]\r\n" +
                                    "                    },\r\n" +
                                    "                    \"hardTags\": {\r\n" +
                                    "                      \"$type\": \"redTagList\",\r\n" +
                                    "                      \"tags\": []\r\n" +
                                    "                    },\r\n" +
                                    "                    \"softTags\": {\r\n" +
                                    "                      \"$type\": \"redTagList\",\r\n" +
                                    "                      \"tags\": []\r\n" +
                                    "                    }\r\n" +
                                    "                  }\r\n" +
                                    "                }\r\n" +
                                    "              },\r\n" +
                                    "              \"useProxyMeshAsShadowMesh\": 0,\r\n" +
                                    "              \"useSkinningLOD\": 0,\r\n" +
                                    "              \"visibilityAnimationParam\": 0\r\n" +
                                    "            <COMP_A>";
    /// <summary>
    /// Components-list copy of the skinned mesh from _ENT_A, at the shallower indent. It has the
    /// same "}," opening and the same &lt;COMP_B&gt; chaining. Its bindings appear only as
    /// HandleRefId values that point back to handles declared in the Chunks list, the same way
    /// _G_ENT's components name chunk handles 0 to 4. &lt;HANDLE_REF_1&gt; must equal the matching
    /// _ENT_A copy's &lt;HANDLE_1&gt; (parentTransform), and &lt;HANDLE_REF_2&gt; must equal its
    /// &lt;HANDLE_2&gt; (skinning). id, name, mesh, appearance, chunk mask, shadow and render
    /// values must also repeat that copy's values.
    /// </summary>
    public readonly string _ENT_B = "}," +
                                    "\r\n" +
                                    "        {\r\n" +
                                    "          \"$type\": \"entSkinnedMeshComponent\",\r\n" +
                                    "          \"acceptDismemberment\": 0,\r\n" +
                                    "          \"autoHideDistance\": 0,\r\n" +
                                    "          \"castLocalShadows\": 1,\r\n" +
                                    "          \"castShadows\": <SHADOW>,\r\n" +
                                    "          \"chunkMask\": <CHUNK>,\r\n" +
                                    "          \"forcedLodDistance\": \"Default\",\r\n" +
                                    "          \"forceLODLevel\": -1,\r\n" +
                                    "          \"id\": 6<NUM_TYPE><NUM>,\r\n" +
                                    "          \"isEnabled\": 1,\r\n" +
                                    "          \"isReplicable\": 0,\r\n" +
                                    "          \"localTransform\": {\r\n" +
                                    "            \"$type\": \"WorldTransform\",\r\n" +
                                    "            \"Orientation\": {\r\n" +
                                    "              \"$type\": \"Quaternion\",\r\n" +
                                    "              \"i\": 0,\r\n" +
                                    "              \"j\": 0,\r\n" +
                                    "              \"k\": 0,\r\n" +
                                    "              \"r\": 1\r\n" +
                                    "            },\r\n" +
                                    "            \"Position\": {\r\n" +
                                    "              \"$type\": \"WorldPosition\",\r\n" +
                                    "              \"x\": {\r\n" +
                                    "                \"$type\": \"FixedPoint\",\r\n" +
                                    "                \"Bits\": 0\r\n" +
                                    "              },\r\n" +
                                    "              \"y\": {\r\n" +
                                    "                \"$type\": \"FixedPoint\",\r\n" +
                                    "                \"Bits\": 0\r\n" +
                                    "              },\r\n" +
                                    "              \"z\": {\r\n" +
                                    "                \"$type\": \"FixedPoint\",\r\n" +
                                    "                \"Bits\": 0\r\n" +
                                    "              }\r\n" +
                                    "            }\r\n" +
                                    "          },\r\n" +
                                    "          \"LODMode\": \"AlwaysVisible\",\r\n" +
                                    "          \"mesh\": {\r\n" +
                                    "            \"DepotPath\": \"<MESH>\",\r\n" +
                                    "            \"Flags\": \"Default\"\r\n" +
                                    "          },\r\n" +
                                    "          \"meshAppearance\": \"<APP>\",\r\n" +
                                    "          \"name\": \"<AUTHOR>_<ID>_<GENDER>_<MESH_NUM>\",\r\n" +
                                    "          \"navigationImpact\": {\r\n" +
                                    "            \"$type\": \"NavGenNavigationSetting\",\r\n" +
                                    "            \"navmeshImpact\": \"Ignored\"\r\n" +
                                    "          },\r\n" +
                                    "          \"order\": 0,\r\n" +
                                    "          \"overrideMeshNavigationImpact\": 1,\r\n" +
                                    "          \"parentTransform\": {\r\n" +
                                    "            \"HandleRefId\": \"<HANDLE_REF_1>\"\r\n" +
                                    "          },\r\n" +
                                    "          \"renderingPlaneAnimationParam\": <RENDER>,\r\n" +
                                    "          \"renderSceneLayerMask\": \"Default\",\r\n" +
                                    "          \"skinning\": {\r\n" +
                                    "            \"HandleRefId\": \"<HANDLE_REF_2>\"\r\n" +
                                    "          },\r\n" +
                                    "          \"useProxyMeshAsShadowMesh\": 0,\r\n" +
                                    "          \"useSkinningLOD\": 0,\r\n" +
                                    "          \"visibilityAnimationParam\": 0\r\n" +
                                    "        <COMP_B>";
    /// <summary>
    /// Animated component for the Chunks list, named hair_&lt;RIG_NUM&gt;_rig, that loads the rig
    /// &lt;RIG&gt; and the animation graph &lt;ANIMGRAPH&gt;, both with the Obligatory flag. It
    /// uses the same "}," opening and &lt;COMP_A&gt; chaining as _ENT_A. Its handle order differs:
    /// &lt;HANDLE_1&gt; declares controlBinding and &lt;HANDLE_2&gt; declares parentTransform,
    /// where in _ENT_A the first handle is the parent transform. Its id is also
    /// 6&lt;NUM_TYPE&gt;&lt;NUM&gt;, so it needs its own &lt;NUM&gt;, distinct from every mesh
    /// component's.
    /// </summary>
    public readonly string _ENT_A_ANIM = "}," +
                                         "\r\n" +
                                         "            {\r\n" +
                                         "              \"$type\": \"entAnimatedComponent\",\r\n" +
                                         "              \"animations\": {\r\n" +
                                         "                \"$type\": \"animAnimSetup\",\r\n" +
                                         "                \"cinematics\": [],\r\n" +
                                         "                \"gameplay\": [],\r\n" +
                                         "                \"hash\": 0\r\n" +
                                         "              },\r\n" +
                                         "              \"animParameters\": [],\r\n" +
                                         "              \"animTags\": {\r\n" +
                                         "                \"$type\": \"redTagList\",\r\n" +
                                         "                \"tags\": []\r\n" +
                                         "              },\r\n" +
                                         "              \"audioAltName\": 0,\r\n" +
                                         "              \"calculateAccelerationWs\": 0,\r\n" +
                                         "              \"clientForcedLod\": -1,\r\n" +
                                         "              \"clientForcedVisibility\": 0,\r\n" +
                                         "              \"controlBinding\": {\r\n" +
                                         "                \"HandleId\": \"<HANDLE_1>\",\r\n" +
                                         "                \"Data\": {\r\n" +
                                         "                  \"$type\": \"entAnimationControlBinding\",\r\n" +
                                         "                  \"bindName\": \"Component\",\r\n" +
                                         "                  \"enabled\": 1,\r\n" +
                                         "                  \"enableMask\": {\r\n" +
                                         "                    \"$type\": \"entTagMask\",\r\n" +
                                         "                    \"excludedTags\": {\r\n" +
                                         "                      \"$type\": \"redTagList\",\r\n" +
                                         "                      \"tags\": [\r\n" +
                                         "                        \"NoBinding\"\r\n" +
                                         "                      ]\r\n" +
                                         "                    },\r\n" +
                                         "                    \"hardTags\": {\r\n" +
                                         "                      \"$type\": \"redTagList\",\r\n" +
                                         "                      \"tags\": []\r\n" +
                                         "                    },\r\n" +
                                         "                    \"softTags\": {\r\n" +
                                         "                      \"$type\": \"redTagList\",\r\n" +
                                         "                      \"tags\": []\r\n" +
                                         "                    }\r\n" +
                                         "                  }\r\n" +
                                         "                }\r\n" +
                                         "              },\r\n" +
                                         "              \"facialSetup\": {\r\n" +
                                         "                \"DepotPath\": 0,\r\n" +
                                         "                \"Flags\": \"Default\"\r\n" +
                                         "              },\r\n" +
                                         "              \"graph\": {\r\n" +
                                         "                \"DepotPath\": \"<ANIMGRAPH>\",\r\n" +
                                         "                \"Flags\": \"Obligatory\"\r\n" +
                                         "              },\r\n" +
                                         "              \"id\": 6<NUM_TYPE><NUM>,\r\n" +
                                         "              \"isReplicable\": 0,\r\n" +
                                         "              \"localTransform\": {\r\n" +
                                         "                \"$type\": \"WorldTransform\",\r\n" +
                                         "                \"Orientation\": {\r\n" +
                                         "                  \"$type\": \"Quaternion\",\r\n" +
                                         "                  \"i\": 0,\r\n" +
                                         "                  \"j\": 0,\r\n" +
                                         "                  \"k\": 0,\r\n" +
                                         "                  \"r\": 1\r\n" +
                                         "                },\r\n" +
                                         "                \"Position\": {\r\n" +
                                         "                  \"$type\": \"WorldPosition\",\r\n" +
                                         "                  \"x\": {\r\n" +
                                         "                    \"$type\": \"FixedPoint\",\r\n" +
                                         "                    \"Bits\": 0\r\n" +
                                         "                  },\r\n" +
                                         "                  \"y\": {\r\n" +
                                         "                    \"$type\": \"FixedPoint\",\r\n" +
                                         "                    \"Bits\": 0\r\n" +
                                         "                  },\r\n" +
                                         "                  \"z\": {\r\n" +
                                         "                    \"$type\": \"FixedPoint\",\r\n" +
                                         "                    \"Bits\": 0\r\n" +
                                         "                  }\r\n" +
                                         "                }\r\n" +
                                         "              },\r\n" +
                                         "              \"name\": \"hair_<RIG_NUM>_rig\",\r\n" +
                                         "              \"parentTransform\": {\r\n" +
                                         "                \"HandleId\": \"<HANDLE_2>\",\r\n" +
                                         "                \"Data\": {\r\n" +
                                         "                  \"$type\": \"entHardTransformBinding\",\r\n" +
                                         "                  \"bindName\": \"Component\",\r\n" +
                                         "                  \"enabled\": 1,\r\n" +
                                         "                  \"enableMask\": {\r\n" +
                                         "                    \"$type\": \"entTagMask\",\r\n" +
                                         "                    \"excludedTags\": {\r\n" +
                                         "                      \"$type\": \"redTagList\",\r\n" +
                                         "                      \"tags\": [\r\n" +
                                         "                        \"NoBinding\"\r\n" +
                                         "                      ]\r\n" +
                                         "                    },\r\n" +
                                         "                    \"hardTags\": {\r\n" +
                                         "                      \"$type\": \"redTagList\",\r\n" +
                                         "                      \"tags\": []\r\n" +
                                         "                    },\r\n" +
                                         "                    \"softTags\": {\r\n" +
                                         "                      \"$type\": \"redTagList\",\r\n" +
                                         "                      \"tags\": []\r\n" +
                                         "                    }\r\n" +
                                         "                  },\r\n" +
                                         "                  \"slotName\": 0\r\n" +
                                         "                }\r\n" +
                                         "              },\r\n" +
                                         "              \"rig\": {\r\n" +
                                         "                \"DepotPath\": \"<RIG>\",\r\n" +
                                         "                \"Flags\": \"Obligatory\"\r\n" +
                                         "              },\r\n" +
                                         "              \"serverForcedLod\": -1,\r\n" +
                                         "              \"serverForcedVisibility\": 0,\r\n" +
                                         "              \"useLongRangeVisibility\": 0\r\n" +
                                         "            <COMP_A>";
    /// <summary>
    /// Components-list copy of _ENT_A_ANIM. &lt;HANDLE_REF_1&gt; refers to the controlBinding
    /// handle and &lt;HANDLE_REF_2&gt; to the parentTransform handle, following the animated
    /// fragment's order, not the mesh fragment's. The rig, graph, name and id have to repeat the
    /// values written in the matching _ENT_A_ANIM copy. The text ends at &lt;COMP_B&gt; like the
    /// other components-list fragments.
    /// </summary>
    public readonly string _ENT_B_ANIM = "}," +
                                           "\r\n" +
                                           "        {\r\n" +
                                           "          \"$type\": \"entAnimatedComponent\",\r\n" +
                                           "          \"animations\": {\r\n" +
                                           "            \"$type\": \"animAnimSetup\",\r\n" +
                                           "            \"cinematics\": [],\r\n" +
                                           "            \"gameplay\": [],\r\n" +
                                           "            \"hash\": 0\r\n" +
                                           "          },\r\n" +
                                           "          \"animParameters\": [],\r\n" +
                                           "          \"animTags\": {\r\n" +
                                           "            \"$type\": \"redTagList\",\r\n" +
                                           "            \"tags\": []\r\n" +
                                           "          },\r\n" +
                                           "          \"audioAltName\": 0,\r\n" +
                                           "          \"calculateAccelerationWs\": 0,\r\n" +
                                           "          \"clientForcedLod\": -1,\r\n" +
                                           "          \"clientForcedVisibility\": 0,\r\n" +
                                           "          \"controlBinding\": {\r\n" +
                                           "            \"HandleRefId\": \"<HANDLE_REF_1>\"\r\n" +
                                           "          },\r\n" +
                                           "          \"facialSetup\": {\r\n" +
                                           "            \"DepotPath\": 0,\r\n" +
                                           "            \"Flags\": \"Default\"\r\n" +
                                           "          },\r\n" +
                                           "          \"graph\": {\r\n" +
                                           "            \"DepotPath\": \"<ANIMGRAPH>\",\r\n" +
                                           "            \"Flags\": \"Obligatory\"\r\n" +
                                           "          },\r\n" +
                                           "          \"id\": 6<NUM_TYPE><NUM>,\r\n" +
                                           "          \"isReplicable\": 0,\r\n" +
                                           "          \"localTransform\": {\r\n" +
                                           "            \"$type\": \"WorldTransform\",\r\n" +
                                           "            \"Orientation\": {\r\n" +
                                           "              \"$type\": \"Quaternion\",\r\n" +
                                           "              \"i\": 0,\r\n" +
                                           "              \"j\": 0,\r\n" +
                                           "              \"k\": 0,\r\n" +
                                           "              \"r\": 1\r\n" +
                                           "            },\r\n" +
                                           "            \"Position\": {\r\n" +
                                           "              \"$type\": \"WorldPosition\",\r\n" +
                                           "              \"x\": {\r\n" +
                                           "                \"$type\": \"FixedPoint\",\r\n" +
                                           "                \"Bits\": 0\r\n" +
                                           "              },\r\n" +
                                           "              \"y\": {\r\n" +
                                           "                \"$type\": \"FixedPoint\",\r\n" +
                                           "                \"Bits\": 0\r\n" +
                                           "              },\r\n" +
                                           "              \"z\": {\r\n" +
                                           "                \"$type\": \"FixedPoint\",\r\n" +
                                           "                \"Bits\": 0\r\n" +
                                           "              }\r\n" +
                                           "            }\r\n" +
                                           "          },\r\n" +
                                           "          \"name\": \"hair_<RIG_NUM>_rig\",\r\n" +
                                           "          \"parentTransform\": {\r\n" +
                                           "            \"HandleRefId\": \"<HANDLE_REF_2>\"\r\n" +
                                           "          },\r\n" +
                                           "          \"rig\": {\r\n" +
                                           "            \"DepotPath\": \"<RIG>\",\r\n" +
                                           "            \"Flags\": \"Obligatory\"\r\n" +
                                           "          },\r\n" +
                                           "          \"serverForcedLod\": -1,\r\n" +
                                           "          \"serverForcedVisibility\": 0,\r\n" +
                                           "          \"useLongRangeVisibility\": 0\r\n" +
                                           "        <COMP_B>";
    /// <summary>
    /// Icon texture atlas. Its slots object declares Size 3 and holds three elements, so adding or
    /// removing a slot means changing Size as well. The first two slots both use the texture
    /// &lt;ICON&gt; and define one part named "icon". That part covers the whole texture through a
    /// UV rectangle from 0 to 1, with the pixel rectangle left at zero. The third slot is empty.
    /// &lt;ICON&gt; appears twice and sits inside JSON quotes, so both copies take the same value
    /// with doubled backslashes. The only part name this atlas defines is "icon".
    /// </summary>
    public readonly string _INKATLAS = "{\r\n" +
                                       "  \"Header\": {\r\n" +
                                       "    \"WolvenKitVersion\": \"8.7.1\",\r\n" +
                                       "    \"WKitJsonVersion\": \"0.0.3\",\r\n" +
                                       "    \"GameVersion\": 1610,\r\n" +
                                       "    \"DataType\": \"CR2W\"\r\n" +
                                       "  },\r\n" +
                                       "  \"Data\": {\r\n" +
                                       "    \"Version\": 195,\r\n" +
                                       "    \"BuildVersion\": 0,\r\n" +
                                       "    \"RootChunk\": {\r\n" +
                                       "      \"$type\": \"inkTextureAtlas\",\r\n" +
                                       "      \"activeTexture\": \"StaticTexture\",\r\n" +
                                       "      \"cookingPlatform\": \"PLATFORM_PC\",\r\n" +
                                       "      \"dynamicTexture\": {\r\n" +
                                       "        \"DepotPath\": 0,\r\n" +
                                       "        \"Flags\": \"Default\"\r\n" +
                                       "      },\r\n" +
                                       "      \"dynamicTextureSlot\": {\r\n" +
                                       "        \"$type\": \"inkDynamicTextureSlot\",\r\n" +
                                       "        \"parts\": [],\r\n" +
                                       "        \"texture\": {\r\n" +
                                       "          \"DepotPath\": 0,\r\n" +
                                       "          \"Flags\": \"Default\"\r\n" +
                                       "        }\r\n" +
                                       "      },\r\n" +
                                       "      \"isSingleTextureMode\": 1,\r\n" +
                                       "      \"parts\": [],\r\n" +
                                       "      \"slices\": [],\r\n" +
                                       "      \"slots\": {\r\n" +
                                       "        \"Size\": 3,\r\n" +
                                       "        \"Elements\": [\r\n" +
                                       "          {\r\n" +
                                       "            \"$type\": \"inkTextureSlot\",\r\n" +
                                       "            \"parts\": [\r\n" +
                                       "              {\r\n" +
                                       "                \"$type\": \"inkTextureAtlasMapper\",\r\n" +
                                       "                \"clippingRectInPixels\": {\r\n" +
                                       "                  \"$type\": \"Rect\",\r\n" +
                                       "                  \"bottom\": 0,\r\n" +
                                       "                  \"left\": 0,\r\n" +
                                       "                  \"right\": 0,\r\n" +
                                       "                  \"top\": 0\r\n" +
                                       "                },\r\n" +
                                       "                \"clippingRectInUVCoords\": {\r\n" +
                                       "                  \"$type\": \"RectF\",\r\n" +
                                       "                  \"Bottom\": 1,\r\n" +
                                       "                  \"Left\": 0,\r\n" +
                                       "                  \"Right\": 1,\r\n" +
                                       "                  \"Top\": 0\r\n" +
                                       "                },\r\n" +
                                       "                \"partName\": \"icon\"\r\n" +
                                       "              }\r\n" +
                                       "            ],\r\n" +
                                       "            \"slices\": [],\r\n" +
                                       "            \"texture\": {\r\n" +
                                       "              \"DepotPath\": \"<ICON>\",\r\n" +
                                       "              \"Flags\": \"Soft\"\r\n" +
                                       "            }\r\n" +
                                       "          },\r\n" +
                                       "          {\r\n" +
                                       "            \"$type\": \"inkTextureSlot\",\r\n" +
                                       "            \"parts\": [\r\n" +
                                       "              {\r\n" +
                                       "                \"$type\": \"inkTextureAtlasMapper\",\r\n" +
                                       "                \"clippingRectInPixels\": {\r\n" +
                                       "                  \"$type\": \"Rect\",\r\n" +
                                       "                  \"bottom\": 0,\r\n" +
                                       "                  \"left\": 0,\r\n" +
                                       "                  \"right\": 0,\r\n" +
                                       "                  \"top\": 0\r\n" +
                                       "                },\r\n" +
                                       "                \"clippingRectInUVCoords\": {\r\n" +
                                       "                  \"$type\": \"RectF\",\r\n" +
                                       "                  \"Bottom\": 1,\r\n" +
                                       "                  \"Left\": 0,\r\n" +
                                       "                  \"Right\": 1,\r\n" +
                                       "                  \"Top\": 0\r\n" +
                                       "                },\r\n" +
                                       "                \"partName\": \"icon\"\r\n" +
                                       "              }\r\n" +
                                       "            ],\r\n" +
                                       "            \"slices\": [],\r\n" +
                                       "            \"texture\": {\r\n" +
                                       "              \"DepotPath\": \"<ICON>\",\r\n" +
                                       "              \"Flags\": \"Soft\"\r\n" +
                                       "            }\r\n" +
                                       "          },\r\n" +
                                       "          {\r\n" +
                                       "            \"$type\": \"inkTextureSlot\",\r\n" +
                                       "            \"parts\": [],\r\n" +
                                       "            \"slices\": [],\r\n" +
                                       "            \"texture\": {\r\n" +
                                       "              \"DepotPath\": 0,\r\n" +
                                       "              \"Flags\": \"Default\"\r\n" +
                                       "            }\r\n" +
                                       "          }\r\n" +
                                       "        ]\r\n" +
                                       "      },\r\n" +
                                       "      \"texture\": {\r\n" +
                                       "        \"DepotPath\": 0,\r\n" +
                                       "        \"Flags\": \"Default\"\r\n" +
                                       "      },\r\n" +
                                       "      \"textureResolution\": \"UltraHD_3840_2160\"\r\n" +
                                       "    },\r\n" +
                                       "    \"EmbeddedFiles\": []\r\n" +
                                       "  }\r\n" +
                                       "}";
    /// <summary>
    /// Lua script that, on init, observes the player's OnGameAttached and, unless IsReplacer() is
    /// true, reads the resolved gender name as a string. A value of exactly "Male" takes the first
    /// branch; any other value takes the female branch. Each branch rewrites atlasResourcePath and
    /// atlasPartName on UIIcon.&lt;AUTHOR&gt;_&lt;ID&gt;, the same icon record _YAML creates, so
    /// the icon follows the player's body. More items chain at &lt;NEW_ITEM_M&gt; and
    /// &lt;NEW_ITEM_F&gt;, which must be emptied at the end. Backslashes inside these Lua strings
    /// must be escaped.
    /// </summary>
    public readonly string _CET = "registerForEvent(\"onInit\", function()\r\n" +
                                    "    Observe(\"PlayerPuppet\", \"OnGameAttached\", function(this)\r\n" +
                                    "        if not this:IsReplacer() then\r\n" +
                                    "            local gender = NameToString(this:GetResolvedGenderName())\r\n" +
                                    "            if gender == \"Male\" then\r\n" +
                                    "                TweakDB:SetFlat(\"UIIcon.<AUTHOR>_<ID>.atlasResourcePath\", \"<ICON_PATH_M>\")\r\n" +
                                    "                TweakDB:SetFlat(\"UIIcon.<AUTHOR>_<ID>.atlasPartName\", \"<ICON_SLOT_M>\")<NEW_ITEM_M>\r\n" +
                                    "            else\r\n" +
                                    "                TweakDB:SetFlat(\"UIIcon.<AUTHOR>_<ID>.atlasResourcePath\", \"<ICON_PATH_F>\")\r\n" +
                                    "                TweakDB:SetFlat(\"UIIcon.<AUTHOR>_<ID>.atlasPartName\", \"<ICON_SLOT_F>\")<NEW_ITEM_F>\r\n" +
                                    "            end\r\n" +
                                    "        end\r\n" +
                                    "    end)\r\n" +
                                    "end)";
    /// <summary>
    /// Adds the two female-branch SetFlat lines for another item, at the 16-space indent of the
    /// branch body, and passes &lt;NEW_ITEM_F&gt; on. &lt;AUTHOR&gt; and &lt;ID&gt; here name the
    /// added item's icon record, so they must be filled in this copy first. Example: ID coat gives
    /// lines that set UIIcon.ab_coat.atlasResourcePath and atlasPartName. Left for a whole-text
    /// replace, these lines would just repeat the first item's lines.
    /// </summary>
    public readonly string _CET_ITEM_F = "\r\n" +
                                           "                TweakDB:SetFlat(\"UIIcon.<AUTHOR>_<ID>.atlasResourcePath\", \"<ICON_PATH_F>\")\r\n" +
                                           "                TweakDB:SetFlat(\"UIIcon.<AUTHOR>_<ID>.atlasPartName\", \"<ICON_SLOT_F>\")<NEW_ITEM_F>";
    /// <summary>
    /// Male-branch twin of _CET_ITEM_F. It writes &lt;ICON_PATH_M&gt; and &lt;ICON_SLOT_M&gt; for
    /// the added item's icon record and passes &lt;NEW_ITEM_M&gt; on. For a script to cover the
    /// same items in both branches, each added item needs a copy of this and a copy of the female
    /// fragment.
    /// </summary>
    public readonly string _CET_ITEM_M = "\r\n" +
                                           "                TweakDB:SetFlat(\"UIIcon.<AUTHOR>_<ID>.atlasResourcePath\", \"<ICON_PATH_M>\")\r\n" +
                                           "                TweakDB:SetFlat(\"UIIcon.<AUTHOR>_<ID>.atlasPartName\", \"<ICON_SLOT_M>\")<NEW_ITEM_M>";
    #endregion

    #region Private fields

    /// <summary>
    /// Every copy of the program builds the same name here, and that is the only way copies find
    /// each other, so a copy built with a different name never detects this one. The name has no
    /// "Global\" prefix, so Windows keeps it in the current session's namespace. Copies started in
    /// different user sessions therefore each run as if they were first.
    /// </summary>
    private const string UniqueEventName = "Easy Item Additions"; //Update this with your app name so that it is unique.
    /// <summary>
    /// In the first copy, this is the event it created and waits on for the rest of its life. In a
    /// later copy, it is the opened handle used to signal the first one. The background loop keeps
    /// using this field, which is never closed, so it lasts until the process exits.
    /// </summary>
    private EventWaitHandle eventWaitHandle;

    #endregion
    #region Constructor

    /// <summary>
    /// Runs the single-copy check as the application object is built, before any window code in the
    /// class runs.
    /// </summary>
    public App()
    {
      // Called once per process. In the first copy each call starts its own endless waiting loop
      // on the shared handle, so calling it again would add a second loop.
      SingleInstanceWatcher();
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Tells first and later launches apart by trying to open the named event. Trace: on the first
    /// launch, opening fails, the event is created unsignaled, and the loop below blocks. On a
    /// second launch, opening succeeds and Set signals the event. The first copy's WaitOne returns,
    /// the auto-reset event returns to unsignaled, and the first copy posts its restore work to its
    /// UI thread while the second copy shuts down.
    /// </summary>
    private void SingleInstanceWatcher()
    {
      //See if this app is already open. If it is we will send a signal to it to be shown and close this one. Only 1 instance of the app is allowed.
      try
      {
        // Throws WaitHandleCannotBeOpenedException when no event has this name, which is the
        // no-other-copy path caught below. Other exceptions, such as UnauthorizedAccessException
        // when the event exists but cannot be opened with the needed rights, are not caught here
        // and leave the constructor.
        eventWaitHandle = EventWaitHandle.OpenExisting(UniqueEventName);
        // Signals the running copy. With AutoReset, the event releases one waiting thread and then
        // resets itself. If no thread is waiting yet, the event stays signaled until the next
        // WaitOne, so the signal is not lost.
        eventWaitHandle.Set();
        // Asks this copy to end, leaving the copy that was already running as the one in use.
        Shutdown();
        return;
      }
      catch (WaitHandleCannotBeOpenedException)
      {
        // Creates the event unsignaled (false), so the loop below blocks until a later launch
        // calls Set. AutoReset lets each Set wake exactly one wait. The shared name lets later
        // OpenExisting calls find it. Windows removes a named event once its last handle closes,
        // so after this copy exits, the next launch becomes the first copy again.
        eventWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset, UniqueEventName);
      }

      // new Task(...).Start() runs the loop on a thread-pool thread. Pool threads are background
      // threads, so this endless loop does not keep the process alive after the application shuts
      // down. The task is not stored or awaited anywhere, so an exception inside it is not
      // observed by any caller.
      new Task(() => {
        // WaitOne with no timeout blocks until the event is signaled and then returns true; it
        // never returns false here, so the loop ends only with the process. Each later launch
        // produces one iteration: three extra launches restore the window three times.
        while (eventWaitHandle.WaitOne()) {
          // Window properties may only be changed on the thread that owns the window, so the work
          // is posted to the UI dispatcher. BeginInvoke returns at once, so the loop goes straight
          // back to waiting. The cast to Action gives the lambda a concrete delegate type, which
          // BeginInvoke's Delegate parameter needs.
          Current.Dispatcher.BeginInvoke((Action)(() => {
            // MainWindow is null until the first window exists. A signal that arrives earlier is
            // simply dropped, because the auto-reset event has already been consumed.
            if (Current.MainWindow != null) {
              var window = Current.MainWindow;
              // Hidden or collapsed windows and minimized ones both count as needing a restore. A
              // visible window that is normal or maximized skips this block, so a maximized window
              // keeps its size.
              if (window.WindowState == WindowState.Minimized || window.Visibility != Visibility.Visible)
              {
                // Makes a hidden window visible again; a window that is already visible is
                // unaffected.
                window.Show();
                // Undoes minimizing. A window that was maximized before it was minimized comes
                // back at normal size, not maximized.
                window.WindowState = WindowState.Normal;
              }

              // Tries to make the window the active foreground window of the desktop.
              window.Activate();
              // Setting Topmost lifts the window above all ordinary windows in the z-order.
              window.Topmost = true;
              // Clearing it at once keeps the window in front for now without leaving it pinned
              // above other programs afterwards.
              window.Topmost = false;
              // Gives keyboard focus to the window element, so typing goes to this copy right
              // after it is brought back.
              window.Focus();
            }
          }));
        }
      }).Start();
    }

    #endregion
  }
}
