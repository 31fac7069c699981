// Stand-in for the Mindscape LightSpeed ORM, written for this project: see README.md.
using System;

namespace Mindscape.LightSpeed
{
    /// <summary>The table an entity class is stored in, and the name of its id column.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class TableAttribute : Attribute
    {
        public TableAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public string IdColumnName { get; set; }
    }

    /// <summary>The column a field is stored in; fields without it use the UPPER_SNAKE form of their name.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class ColumnAttribute : Attribute
    {
        public ColumnAttribute()
        {
        }

        public ColumnAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }

    /// <summary>
    /// On a collection: the property of the child's holder that points back here. On a holder: the
    /// parent's collection property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class ReverseAssociationAttribute : Attribute
    {
        public ReverseAssociationAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>A field that is not stored.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class TransientAttribute : Attribute
    {
    }
}

namespace Mindscape.LightSpeed.Validation
{
    /// <summary>The string's length must lie between the two bounds; null passes when the minimum is 0.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class ValidateLengthAttribute : Attribute
    {
        public ValidateLengthAttribute(int minimum, int maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        public int Minimum { get; private set; }

        public int Maximum { get; private set; }
    }

    /// <summary>The field must hold a value (a string must not be blank).</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class ValidatePresenceAttribute : Attribute
    {
    }

    /// <summary>Thrown by SaveChanges when an entity is not valid; nothing is written then.</summary>
    public class ValidationException : Exception
    {
        public ValidationException(string message)
            : base(message)
        {
        }
    }
}

namespace Mindscape.LightSpeed.Querying
{
    /// <summary>A query object; the project passes it through and never builds one.</summary>
    public class Query
    {
    }
}

namespace Mindscape.LightSpeed.Logging
{
    public interface ILogger
    {
        void LogDebug(object text);

        void LogSql(object sql);
    }
}
