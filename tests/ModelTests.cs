/*
 * Checks the model classes in two ways: as plain objects, and through the reflection metadata that
 * maps their properties onto private fields.
 */
using System;
using System.Linq;
using System.Reflection;
using OpenAccessProvider;
using Telerik.OpenAccess;
using Xunit;

public class ModelTests
{
    [Fact]
    public void AppointmentHoldsItsPartsAndLeavesUnsetValuesNull()
    {
        Address address = new Address { City = "Sofia" };
        MyAppointment appointment = new MyAppointment { Contact = new Contact { Name = "Ann" }, Address = address, Description = "Review" };
        Assert.Equal("Ann", appointment.Contact.Name);
        Assert.Same(address, appointment.Address);
        Assert.Null(appointment.ReccurenceRule);
        Assert.Null(appointment.ParrentId);
        // A new Address creates no Appointments collection, so callers must not assume one exists.
        Assert.Null(address.Appointments);
    }

    [Fact]
    public void EveryIdentityFieldAndAliasNamesAPrivateFieldOfItsClass()
    {
        foreach (Type type in typeof(MyAppointment).Assembly.GetTypes().Where(t => t.IsDefined(typeof(PersistentAttribute))))
        {
            Assert.True(IsPrivateField(type, type.GetCustomAttribute<PersistentAttribute>().IdentityField), type.Name);
            foreach (PropertyInfo property in type.GetProperties())
            {
                // Every public property of a persistent type must carry FieldAlias; without it
                // GetCustomAttribute returns null and this line throws.
                Assert.True(IsPrivateField(type, property.GetCustomAttribute<FieldAliasAttribute>().FieldName), type.Name + "." + property.Name);
            }
        }
    }

    private static bool IsPrivateField(Type type, string name)
    {
        // DeclaredOnly ignores fields inherited from a base class. NonPublic also matches internal
        // and protected fields, hence the separate IsPrivate check.
        FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        return field != null && field.IsPrivate;
    }
}
