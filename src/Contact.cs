/*
 * Holds a contact's integer key, name and telephone for Telerik OpenAccess, which stores the
 * private fields; the properties just read and write them.
 */
using Telerik.OpenAccess;

namespace OpenAccessProvider
{
    /// <summary>
    /// IdentityField must name the key field below exactly.
    /// </summary>
    [Persistent(IdentityField = "idContact")]
    public class Contact
    {
        int idContact;
        string name;
        string telephone;

        /// <summary>
        /// Each alias maps the property to its stored field, so the strings must match the field
        /// names.
        /// </summary>
        [FieldAlias( "idContact" )]
        public int IdContact
        {
            get
            {
                return idContact;
            }
            set
            {
                idContact = value;
            }
        }

        [FieldAlias( "name" )]
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        [FieldAlias( "telephone" )]
        public string Telephone
        {
            get
            {
                return telephone;
            }
            set
            {
                telephone = value;
            }
        }
    }
}
