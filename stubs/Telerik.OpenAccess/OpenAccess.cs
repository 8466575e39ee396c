// A plain stand-in for the Telerik OpenAccess ORM, which no registry here serves: only the members
// that src/ calls. It reads the named connection string from a config file; it opens no connection.
using System;
using System.Configuration;
using System.Reflection;
using System.Xml;

namespace Telerik.OpenAccess
{
    [AttributeUsage(AttributeTargets.Class)]
    public class PersistentAttribute : Attribute
    {
        public string IdentityField { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class FieldAliasAttribute : Attribute
    {
        public FieldAliasAttribute(string fieldName)
        {
            FieldName = fieldName;
        }

        public string FieldName { get; }
    }

    public interface IObjectScope
    {
    }

    public class Database
    {
        private readonly string connectionString;

        private Database(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>
        /// Takes the named connection from the running program's own config file.
        /// </summary>
        public static Database Get(string connectionId)
        {
            return Create(connectionId, ConfigurationManager.ConnectionStrings);
        }

        /// <summary>
        /// Takes the named connection from the config file of the assembly that a reference element
        /// of config names.
        /// </summary>
        public static Database Get(string connectionId, XmlElement config, Assembly[] assemblies)
        {
            foreach (XmlElement reference in config.GetElementsByTagName("reference"))
            {
                foreach (Assembly assembly in assemblies)
                {
                    if (assembly.GetName().Name == reference.GetAttribute("assemblyname"))
                    {
                        Configuration file = ConfigurationManager.OpenExeConfiguration(assembly.Location);
                        return Create(connectionId, file.ConnectionStrings.ConnectionStrings);
                    }
                }
            }
            return Create(connectionId, new ConnectionStringSettingsCollection());
        }

        private static Database Create(string connectionId, ConnectionStringSettingsCollection settings)
        {
            ConnectionStringSettings setting = settings[connectionId];
            if (setting == null)
                throw new ConfigurationErrorsException("No connection string named '" + connectionId + "' is configured.");
            return new Database(setting.ConnectionString);
        }

        public IObjectScope GetObjectScope()
        {
            return new ObjectScope(this);
        }
    }

    internal class ObjectScope : IObjectScope
    {
        private readonly Database database;

        public ObjectScope(Database database)
        {
            this.database = database;
        }
    }
}

namespace Telerik.OpenAccess.Util
{
    public interface IObjectScopeProvider
    {
    }

    public interface IObjectContextProvider
    {
    }
}
