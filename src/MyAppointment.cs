/*
 * Defines an appointment record stored through the Telerik OpenAccess object-relational mapper.
 * The private fields hold the stored state, and each public property reads and writes one field
 * with no checks. Each FieldAlias attribute links a property to its field by name, so queries
 * written against the properties resolve to the stored fields.
 */
using System;
using Telerik.OpenAccess;

namespace OpenAccessProvider
{
    /// <summary>
    /// The identity is named by the private field, not the property, so this string must change
    /// along with any rename of that field.
    /// </summary>
    [Persistent(IdentityField="idAppointment")]
    public class MyAppointment
    {
        private int idAppointment;
        private Contact contact;
        private Address address;
        private string description;
        private DateTime startDate;
        private DateTime endDate;
        private string reccurenceRule;
        /// <summary>
        /// Nullable, so this can hold no value at all, which stays distinct from 0.
        /// </summary>
        private Int32? parrentId;

        public MyAppointment()
        {

        }

        /// <summary>
        /// Each alias string has to equal its field's name exactly, or the property no longer links
        /// to that field.
        /// </summary>
        [FieldAlias("idAppointment")]
        public int IdAppointment
        {
            get { return idAppointment; }
            set { idAppointment = value; }
        }

        [FieldAlias("contact")]
        public Contact Contact
        {
            get { return contact; }
            set { contact = value; }
        }

        [FieldAlias("address")]
        public Address Address
        {
            get { return address; }
            set { address = value; }
        }

        [FieldAlias("description")]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        [FieldAlias("startDate")]
        public DateTime StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }

        [FieldAlias("endDate")]
        public DateTime EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }

        [FieldAlias("reccurenceRule")]
        public string ReccurenceRule
        {
            get { return reccurenceRule; }
            set { reccurenceRule = value; }
        }

        [FieldAlias("parrentId")]
        public Int32? ParrentId
        {
            get { return parrentId; }
            set { parrentId = value; }
        }
    }
}
