using System;

/// <summary>
/// Base of the client's managers: <c>class X : Singleton&lt;X&gt;</c>. The one instance of X is made
/// on first use (GetInstance, Instance, instance, Singleton or CreateInstance) with X's parameterless
/// constructor, public or not, and lives for the rest of the run.
/// FenteDex.Singleton&lt;T&gt; derives from this class, so both names reach the same instance.
/// </summary>
public abstract class Singleton<T> : SingletonBase<T> where T : class
{
}

/// <summary>
/// Holds what Singleton&lt;T&gt; offers. It is a separate class only because callers also write
/// X.Singleton, and a class named Singleton cannot declare a member of that name.
/// </summary>
public abstract class SingletonBase<T> where T : class
{
    private static T s_Instance = null;

    public static T GetInstance()
    {
        if (s_Instance == null)
        {
            // Set only after the constructor has returned: a constructor that asks for its own
            // instance would build a second one and recurse.
            s_Instance = (T)Activator.CreateInstance(typeof(T), true);
        }
        return s_Instance;
    }

    /// <summary>
    /// Same as GetInstance; repeated calls return the existing instance.
    /// </summary>
    public static T CreateInstance()
    {
        return GetInstance();
    }

    public static T Instance
    {
        get { return GetInstance(); }
    }

    public static T instance
    {
        get { return GetInstance(); }
    }

    public static T Singleton
    {
        get { return GetInstance(); }
    }
}

namespace FenteDex
{
    /// <summary>
    /// The name the FenteDex files use; the instance is the one of the global Singleton&lt;T&gt;.
    /// </summary>
    public abstract class Singleton<T> : global::Singleton<T> where T : class
    {
    }
}
