/*
 * Holds one macro of a document type: its key, its display name, its MacroType and an optional
 * value.
 */
namespace CrystalWrapper
{
    public class Macro
    {
        public string Name;
        public string DisplayName;
        public MacroType Type;
        public object Value;

        public Macro(string name, string displayName, MacroType type)
        {
            Name = name;
            DisplayName = displayName;
            Type = type;
        }
    }
}
