/*
 * Tests the provider's caching, once in this process and once through fresh copies of the library
 * in separate load contexts. A fresh copy starts with empty static state, which lets each
 * dynamic-load test begin before any database has been obtained.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Loader;
using OpenAccessProvider;
using Xunit;

public class ObjectScopeProvider1Tests
{
    [Fact]
    public void DatabaseIsObtainedOnceFromTheProgramsConfig()
    {
        Assert.NotNull(ObjectScopeProvider1.Database());
        Assert.Same(ObjectScopeProvider1.Database(), ObjectScopeProvider1.Database());
    }

    [Fact]
    public void SharedScopeIsTheSameOnEveryCall()
    {
        Assert.NotNull(ObjectScopeProvider1.ObjectScope());
        Assert.Same(ObjectScopeProvider1.ObjectScope(), ObjectScopeProvider1.ObjectScope());
    }

    [Fact]
    public void NewScopeIsNewOnEveryCallAndNeverTheShared()
    {
        Telerik.OpenAccess.IObjectScope scope = ObjectScopeProvider1.GetNewObjectScope();
        Assert.NotSame(scope, ObjectScopeProvider1.GetNewObjectScope());
        Assert.NotSame(ObjectScopeProvider1.ObjectScope(), scope);
    }

    [Fact]
    public void DynamicLoadTakesTheDatabaseFromTheAssemblysOwnConfig()
    {
        Type provider = LoadCopy(true);
        Call(provider, "AdjustForDynamicLoad");
        object database = Call(provider, "Database");
        Assert.NotNull(database);
        Assert.Same(database, Call(provider, "Database"));
        Assert.Same(Call(provider, "ObjectScope"), Call(provider, "ObjectScope"));
        Assert.NotSame(Call(provider, "ObjectScope"), Call(provider, "GetNewObjectScope"));
    }

    [Fact]
    public void DynamicLoadWithoutTheConnectionNamesIt()
    {
        // Reflection wraps the thrown exception, so the message naming the missing connection is
        // on InnerException.
        TargetInvocationException error = Assert.Throws<TargetInvocationException>(() => Call(LoadCopy(false), "AdjustForDynamicLoad"));
        Assert.Contains("DatabaseConnection1", error.InnerException.Message);
    }

    [Fact]
    public void DynamicLoadChangesNothingOnceADatabaseIsObtained()
    {
        // With no config next to the copy, Database still succeeds from the test host's own
        // config. AdjustForDynamicLoad must then leave that instance in place.
        Type provider = LoadCopy(false);
        object database = Call(provider, "Database");
        Call(provider, "AdjustForDynamicLoad");
        Assert.Same(database, Call(provider, "Database"));
    }

    /// <summary>
    /// Loads a fresh copy of this library, with or without its config file, as a host loads an adapter.
    /// </summary>
    private static Type LoadCopy(bool withConfig)
    {
        string built = typeof(ObjectScopeProvider1).Assembly.Location;
        // A new temporary directory gives each copy its own path, so ".config" can sit beside it
        // under the same name.
        string copy = Path.Combine(Directory.CreateTempSubdirectory().FullName, Path.GetFileName(built));
        File.Copy(built, copy);
        if (withConfig) File.Copy(built + ".config", copy + ".config");
        // The type is looked up by name because the copy's type is distinct from
        // typeof(ObjectScopeProvider1) in this context.
        return new AssemblyLoadContext(null).LoadFromAssemblyPath(copy).GetType(typeof(ObjectScopeProvider1).FullName);
    }

    private static object Call(Type provider, string method)
    {
        // Every method called this way is static and takes no arguments.
        return provider.GetMethod(method).Invoke(null, null);
    }
}
