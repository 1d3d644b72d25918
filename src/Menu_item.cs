/*
 * Defines one settings menu entry as a value: scale factor, text value, allowed range and
 * visibility flag.
 */
namespace service_ValviNex
{
//-------------Класс описывающий пункты меню------------------------------        
    //пункт меню настоек
    public struct Menu_item
    {
        public float koeff;
        public string value;
        public float min_range;
        public float max_range;
        public bool visible;

        /// <summary>
        /// Because this is a struct, assigning a Menu_item copies all five fields, so editing a
        /// copy leaves the stored item unchanged.
        /// </summary>
        public Menu_item(float kfc, string vl, float min, float max, bool vsbl)
        {
            this.koeff = kfc;
            this.value = vl;
            this.min_range = min;
            this.max_range = max;
            this.visible = vsbl;
        }
    }
}
