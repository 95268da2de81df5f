using System.Collections.Generic;
using Devart.Shell;

namespace Devart.DbForge.DbObjects
{
    public interface IDbColumnType
    {
        /// <summary>
        /// The type's name without sizes, as "TIMESTAMP WITH TIME ZONE".
        /// </summary>
        string Name { get; }
        bool IsNumeric { get; }
        bool IsBinary { get; }
        bool IsText { get; }
        bool IsString { get; }
        bool IsBlob { get; }
    }

    public interface IDbColumn
    {
        string Name { get; }
        IDbColumnType DataType { get; }
    }

    public interface IDbTable
    {
        string Schema { get; }
        string Name { get; }
        /// <summary>
        /// "SCHEMA"."NAME"; throws for a name that can't be written.
        /// </summary>
        string FullName { get; }
        IList<IDbColumn> Columns { get; }
        /// <summary>
        /// A copy owned by the given schema, or by the same one for null, whose constraints
        /// change without touching this table's.
        /// </summary>
        IDbTable CloneTo(string owner);
        /// <summary>
        /// The statements that take the source table to this one.
        /// </summary>
        string GetAlterText(IDbTable source, IOptionGroup options);
        string GetCreateText(IOptionGroup options);
        string GetForeignKeysText(IOptionGroup options);
    }
}
