/*
 * Shows the host side of the scope provider. AdjustForDynamicLoad runs first, so the database
 * comes from the library's own config file. The program then prints that database and checks that
 * ObjectScope returns one shared scope while GetNewObjectScope returns another. Last, it builds
 * and prints a recurring appointment and a single moved occurrence that points back to it.
 */
using System;
using OpenAccessProvider;

namespace Example
{
    /// <summary>
    /// A host with no DatabaseConnection1 of its own: the library's config file supplies it.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // Must come before the first Database or ObjectScope call, because the tests show the
            // call changes nothing once a database has been obtained.
            ObjectScopeProvider1.AdjustForDynamicLoad();
            Console.WriteLine("Database: " + ObjectScopeProvider1.Database());
            Telerik.OpenAccess.IObjectScope shared = ObjectScopeProvider1.ObjectScope();
            Console.WriteLine("Shared scope reused: " + (shared == ObjectScopeProvider1.ObjectScope()));
            Console.WriteLine("New scope separate: " + (shared != ObjectScopeProvider1.GetNewObjectScope()));

            MyAppointment weekly = new MyAppointment();
            weekly.IdAppointment = 1;
            weekly.Contact = new Contact { IdContact = 1, Name = "Ann Lee", Telephone = "555-0100" };
            weekly.Address = new Address { IdAddress = 1, City = "Sofia", Country = "Bulgaria", LocationAddress = "1 Main St" };
            weekly.Description = "Team review";
            weekly.StartDate = new DateTime(2026, 12, 14, 10, 0, 0);
            weekly.EndDate = weekly.StartDate.AddHours(1);
            weekly.ReccurenceRule = "FREQ=WEEKLY;BYDAY=MO";

            MyAppointment moved = new MyAppointment();
            moved.IdAppointment = 2;
            // Both appointments hold the same Contact and Address objects, so a change made
            // through one shows through the other.
            moved.Contact = weekly.Contact;
            moved.Address = weekly.Address;
            moved.Description = "Team review, moved";
            moved.StartDate = weekly.StartDate.AddDays(8);
            moved.EndDate = moved.StartDate.AddHours(1);
            // Links this occurrence to the recurring appointment by id; it keeps no recurrence
            // rule of its own.
            moved.ParrentId = weekly.IdAppointment;

            Print(weekly);
            Print(moved);
        }

        private static void Print(MyAppointment appointment)
        {
            // A null rule or parent prints as "none", but Contact and Address are read without
            // checks, so an appointment missing either throws NullReferenceException.
            Console.WriteLine("#" + appointment.IdAppointment + " " + appointment.Description + ", " + appointment.StartDate + " - " + appointment.EndDate
                + ", with " + appointment.Contact.Name + " at " + appointment.Address.LocationAddress + ", " + appointment.Address.City
                + ", rule: " + (appointment.ReccurenceRule ?? "none") + ", parent: " + (appointment.ParrentId?.ToString() ?? "none"));
        }
    }
}
