/*
 * A pair of strings naming a menu entry and its icon.
 */
namespace IxteNo.Model.Entity
{
    public class MenuProperties
    {
        public string Name { get; set; }
        public string Icon { get; set; }
    }
}
