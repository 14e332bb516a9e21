using System;

/// <summary>
/// Marks the fields of a UI controller that the controller fills from its own object when it
/// starts (the button, its label, its background).
/// </summary>
[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
public class InitPropertyAttribute : Attribute
{
}
