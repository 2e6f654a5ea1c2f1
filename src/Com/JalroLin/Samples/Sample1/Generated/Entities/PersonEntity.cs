/*
 * A person record holding a name and an address, both starting as empty strings; its title is the
 * name, and it can produce a fresh empty instance of its own kind.
 */
using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;

namespace Com.JalroLin.Samples.Sample1.Generated.Entities
{
    public class PersonEntity : Entity
    {
        private string attrAddress;
        private string attrName;
        
        /// <summary>
        /// Follows the current name, so the title is empty until a name is set.
        /// </summary>
        public override string Title
        {
            get { return AttrName; }
        }
        
        public string AttrAddress
        {
            get
            {
                return attrAddress;
            }
            set
            {
                attrAddress = value;
            }
        }
        public string AttrName
        {
            get
            {
                return attrName;
            }
            set
            {
                attrName = value;
            }
        }
        
        public PersonEntity()
        {
             Init();
        }

        /// <summary>
        /// Being public, calling it later resets both fields to empty strings rather than null.
        /// </summary>
        public void Init()
        {
            attrAddress = "";
            attrName = "";
        }

        /// <summary>
        /// Left empty because this entity holds no references to other entities.
        /// </summary>
        public override void Link()
        {

        }
        /// <summary>
        /// Carries none of this instance's values over.
        /// </summary>
        public override Entity ProduceNewInstance()
        {
            return new PersonEntity();
        }
    }

}
