/*
 * Pairs an eTrigType code with a display label, both set by the constructor and replaceable
 * through the Name and Code properties.
 */
using galsaren.lgr5300;

namespace galsaren
{
    public class TriggerType
    {
        private string _label;
        private eTrigType _tt;


        /// <summary>
        /// Neither argument is checked, so a null n gives a null Name.
        /// </summary>
        public TriggerType(eTrigType tt, string n)
        {
            _tt = tt;
            _label = n;
        }

        public string Name
        {
            get
            {
                string Name = _label;
                return Name;
            }
            set { _label = value; }
        }

        public eTrigType Code
        {
            get
            {
                eTrigType Code = _tt;
                return Code;
            }
            set { _tt = value; }
        }
    }
}
