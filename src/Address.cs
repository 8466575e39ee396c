/*
 * Maps an address record, with city, country, location text and linked MyAppointment objects, for
 * Telerik OpenAccess persistence. Each private field is marked by FieldAlias as the source of its
 * public property, and idAddress is the identity field.
 */
using Telerik.OpenAccess;
using System.Collections.Generic;

namespace OpenAccessProvider
{
    [Persistent(IdentityField="idAddress")]
    public class Address
    {
        private int idAddress;
        private string city;
        private string country;
        private string locationAddress;
        /// <summary>
        /// The constructor leaves this unset, so it stays null until assigned through Appointments.
        /// </summary>
        private IList<MyAppointment> appointments;

        public Address()
        {
        }

        [FieldAlias("idAddress")]
        public int IdAddress {get { return idAddress; } set { idAddress = value; }}
    
        [FieldAlias("city")]
        public string City {get { return city; } set { city = value; }}
    
        [FieldAlias("country")]
        public string Country {get { return country; } set { country = value; }}
    
        [FieldAlias("locationAddress")]
        public string LocationAddress {get { return locationAddress; } set { locationAddress = value; }}
    
        [FieldAlias("appointments")]
        public IList<MyAppointment> Appointments {get { return appointments; } set { appointments = value; }}
    
    }
}
