/*
 * Keeps one lazily created shared instance holding the "DatabaseConnection1" Database and one
 * cached object scope. AdjustForDynamicLoad and Database fill the database only while it is null,
 * so AdjustForDynamicLoad takes effect only if called before Database. ObjectScope caches its
 * first scope, while GetNewObjectScope opens a new one on each call.
 */
using System;
using Telerik.OpenAccess.Util;

namespace OpenAccessProvider
{
    public class ObjectScopeProvider1 : IObjectScopeProvider, IObjectContextProvider
    {
        private Telerik.OpenAccess.Database myDatabase;
        private Telerik.OpenAccess.IObjectScope myScope;

        private static ObjectScopeProvider1 theObjectScopeProvider1;

        public ObjectScopeProvider1()
        {
        }

        public static void AdjustForDynamicLoad()
        {
			//Adjust the database access mode for a dynamically loaded adapter.
            if (theObjectScopeProvider1 == null) theObjectScopeProvider1 = new ObjectScopeProvider1();
            if (theObjectScopeProvider1.myDatabase == null)
            {
                string metadata = @"<openaccess><references><reference assemblyname='PLACEHOLDER' configrequired='True'/></references></openaccess>";
                System.Reflection.Assembly selfAssembly = theObjectScopeProvider1.GetType().Assembly;
                // Swaps the placeholder for this assembly's simple name, so the references block
                // points the configuration at the running assembly.
                metadata = metadata.Replace("PLACEHOLDER", selfAssembly.GetName().Name);
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.LoadXml(metadata);
                theObjectScopeProvider1.myDatabase = Telerik.OpenAccess.Database.Get("DatabaseConnection1", doc.DocumentElement, new System.Reflection.Assembly[] { selfAssembly });
            }
        }

        public static Telerik.OpenAccess.Database Database()
        {
            if (theObjectScopeProvider1 == null) theObjectScopeProvider1 = new ObjectScopeProvider1();
            if (theObjectScopeProvider1.myDatabase == null) theObjectScopeProvider1.myDatabase = Telerik.OpenAccess.Database.Get("DatabaseConnection1");
			return theObjectScopeProvider1.myDatabase;
        }

        public static Telerik.OpenAccess.IObjectScope ObjectScope()
        {
			// Called for its side effect: it guarantees theObjectScopeProvider1 exists before its
			// myScope is read below.
			Database();
			if (theObjectScopeProvider1.myScope == null) theObjectScopeProvider1.myScope = GetNewObjectScope();
			return theObjectScopeProvider1.myScope;
        }

        public static Telerik.OpenAccess.IObjectScope GetNewObjectScope()
        {
			// Not cached; each call returns a separate scope.
			return Database().GetObjectScope();
		}
	}
}
