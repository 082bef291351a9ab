namespace CydeTo.DataTools
{
    /// <summary>
    /// A glass design of a glass type, stored as "id" or "id|factory type" in the type's design_id list.
    /// </summary>
    public class GlassDesignDataRelationGlassType
    {
        public enum Factory_Type
        {
            生产 = 1
        }

        public int id { get; set; }

        public Factory_Type FactoryType { get; set; }

        public void SetContent(string content)
        {
            var parts = (content ?? string.Empty).Split('|');
            int value;
            id = int.TryParse(parts[0], out value) ? value : 0;
            FactoryType = parts.Length > 1 && int.TryParse(parts[1], out value) ? (Factory_Type)value : 0;
        }

        public string Serialize()
        {
            return FactoryType == 0 ? id.ToString() : id + "|" + (int)FactoryType;
        }
    }
}
