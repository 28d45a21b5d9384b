namespace EasyItemAdditions
{
    /// <summary>
    /// One row of the item list (listItems) or of a mesh or override list.
    /// </summary>
    public class Item
    {
        public string? ItemNum { get; set; }
        public string? ItemID { get; set; }
        public string? ItemName { get; set; }
        public string? ItemType { get; set; }
        public string? ItemQuality { get; set; }
        public string? ItemVendor { get; set; }
        public string? MeshPath_F { get; set; }
        public string? AppName_F { get; set; }
        public string? MeshPath_M { get; set; }
        public string? AppName_M { get; set; }
    }
}
