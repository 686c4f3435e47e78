/*
 * Pairs a stored value with its display text, as used for the gender option list.
 */
namespace PelvaVel.MvcApp {
    public class TextValue {
        public string ItemValue { get; set; }
        public string ItemText { get; set; }

        public TextValue(string val, string txt) {
            ItemValue = val;
            ItemText = txt;
        }
    }
}
