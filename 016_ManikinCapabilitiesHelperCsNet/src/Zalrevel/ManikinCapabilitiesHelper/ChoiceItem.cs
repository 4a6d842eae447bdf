/*
 * Pairs a name fixed at construction with a display name that stays writable; EnumMap lists these.
 */
namespace Zalrevel.ManikinCapabilitiesHelper
{
    public class ChoiceItem
    {
        public string Name { get; private set; }
        public string DisplayName { get; set; }

        public ChoiceItem(string name, string displayName)
        {
            Name = name;
            DisplayName = displayName;
        }
    }
}
