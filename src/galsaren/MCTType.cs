/*
 * Pairs an eMCTType code with a text label; both can be changed after construction through the
 * Code and Name properties.
 */
namespace galsaren
{
    public class MCTType
    {
        eMCTType _type;
        string _label;

        public MCTType(eMCTType t, string n)
        {
            _type = t;
            _label = n;
        }

        public string Name
        {
            get { return _label; }
            set { _label = value; }
        }
        public eMCTType Code
        {
            get { return _type; }
            set { _type = value; }
        }
    }
}
